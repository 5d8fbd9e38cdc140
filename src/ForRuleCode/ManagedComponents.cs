namespace iLogic.ForRuleCode
{
	/// <summary>The rule object that adds and changes the components of an assembly.</summary>
	internal static class ManagedComponents
	{
		internal const string ThisObjectName = "Components";
	}

	/// <summary>The rule object that adds and changes the component patterns of an assembly.</summary>
	internal static class ManagedPatterns
	{
		internal const string ThisObjectName = "Patterns";
	}
}
