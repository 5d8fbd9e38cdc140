using iLogic.RuleStorage;

namespace iLogic
{
	/// <summary>A rule: its name, its VB text and its options, wherever it is stored.</summary>
	internal interface ILmiRule
	{
		string Name { get; }

		string RuleText { get; set; }

		RuleOptions RuleOptions { get; }

		/// <summary>Keeps the options of this object with the rule.</summary>
		void SaveOptions();
	}
}
