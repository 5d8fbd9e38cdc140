namespace Autodesk.iLogic.Core.Security
{
	/// <summary>
	/// How far the user's trust reaches: Rule trusts the rule's document, Project the active
	/// project, ExternalRule the rule file, ExternalFolder the rule file's folder.
	/// </summary>
	internal enum AcceptedScope
	{
		Unaccepted,
		Rule,
		Project,
		ExternalRule,
		ExternalFolder,
	}
}
