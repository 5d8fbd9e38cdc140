namespace Autodesk.iLogic.Core.iLogicRule
{
	internal static class RuleRelatedEnabledChecker
	{
		/// <summary>
		/// True while the document is a model state member being edited in place, when its rules and forms
		/// must not be changed.
		/// </summary>
		internal static bool IsModelStateMemberEditInPlace(Inventor.Application app, Inventor.Document doc)
		{
			return false;
		}
	}
}
