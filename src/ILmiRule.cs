using iLogic.RuleStorage;

namespace iLogic
{
	/// <summary>A rule: its name, its VB text and its options, wherever it is stored.</summary>
	internal interface ILmiRule
	{
		string Name { get; }

		string RuleText { get; set; }

		/// <summary>
		/// The options of this rule object; changes to them are kept when the rule is saved.
		/// </summary>
		RuleOptions RuleOptions { get; }
	}
}
