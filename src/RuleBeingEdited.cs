using iLogic.RuleStorage;

namespace iLogic
{
	/// <summary>A rule open in the Edit Rule dialog, with the text the dialog holds for it.</summary>
	internal class RuleBeingEdited
	{
		internal RuleBeingEdited(ILmiRule rule)
		{
			Rule = rule;
			RuleText = rule.RuleText;
		}

		internal ILmiRule Rule { get; }

		internal string RuleText { get; set; }

		internal RuleOptions RuleOptions
		{
			get { return Rule.RuleOptions; }
		}

		internal bool IsChanged
		{
			get { return RuleText != Rule.RuleText; }
		}

		internal bool IsExternal
		{
			get { return Rule is LmiRuleInFile; }
		}

		internal bool CanHaveRibbonIcons
		{
			get { return IsExternal; }
		}

		internal string Filename
		{
			get { return (Rule as LmiRuleInFile)?.FileName; }
		}
	}
}
