namespace Autodesk.iLogic.RuleEditor
{
	/// <summary>How the rule editor handles its find keys.</summary>
	internal static class ControlKeyHandler
	{
		internal static bool InOldFindMode { get; set; }
	}
}
