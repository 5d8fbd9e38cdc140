using Autodesk.iLogic.Core.UiBuilderStorage;
using iLogic.RuleStorage;
using Inventor;

namespace Autodesk.iLogic.Core
{
	/// <summary>
	/// Ties documents to the add-in: a document that holds rules or forms tells the host, by its
	/// interest under ClientId, that it needs the add-in.
	/// </summary>
	internal class EventsConnector
	{
		internal const string ClientId = "{3BDD8D79-2179-4B11-8A5A-257B1C0263AC}";

		/// <summary>
		/// Removes the document's interest in the add-in once it holds no rules and no forms.
		/// </summary>
		internal void VerifyDocHasiLogicObjects(Document doc)
		{
			if (RuleInDocument.GetRules(doc).Count == 0 && !new UiAttributeStorage(doc).ContainsForms)
				doc.DocumentInterests.Remove(ClientId);
		}
	}
}
