namespace Autodesk.iLogic.Core.ForRuleCode
{
	/// <summary>The rule object that adds and changes the constraints of an assembly.</summary>
	internal static class ManagedConstraints
	{
		internal const string ThisObjectName = "Constraints";
	}
}
