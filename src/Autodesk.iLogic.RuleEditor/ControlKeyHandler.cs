namespace Autodesk.iLogic.RuleEditor
{
	/// <summary>How the rule editor handles its find keys.</summary>
	internal static class ControlKeyHandler
	{
		/// <summary>
		/// True once a search of the Search tab was made: F3 in the editor then repeats it. Before
		/// that, F3 asks for the text to find, as Ctrl+F does.
		/// </summary>
		internal static bool InOldFindMode { get; set; }
	}
}
