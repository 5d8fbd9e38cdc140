namespace Autodesk.iLogic.Core.Security
{
	/// <summary>A rule stored in a document, by name.</summary>
	internal class RuleReference
	{
		internal RuleReference(string name)
		{
			Name = name;
		}

		internal string Name { get; }
	}

	/// <summary>A rule in a file of the external rule folder.</summary>
	internal class ExternalRuleReference : RuleReference
	{
		internal ExternalRuleReference(string name, string filePath) : base(name)
		{
			FilePath = filePath;
		}

		internal string FilePath { get; }
	}
}
