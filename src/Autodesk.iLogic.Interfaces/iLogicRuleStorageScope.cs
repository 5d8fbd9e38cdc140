namespace Autodesk.iLogic.Interfaces
{
	/// <summary>What a trusted location of the safe lists stands for.</summary>
	public enum iLogicRuleStorageScope
	{
		CurrentDocument,
		CurrentProject,
		ExternalRule,
		ExternalRuleFolder,
	}
}
