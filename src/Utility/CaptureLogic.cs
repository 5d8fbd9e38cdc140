using Inventor;
using iLogic.MainDialogs;

namespace iLogic.Utility
{
	/// <summary>Decisions on what a browser node may be captured as.</summary>
	internal static class CaptureLogic
	{
		/// <summary>
		/// True for a component definition shown inside a folder of the tree rather than as a
		/// document or under an occurrence: a substitute, which a rule does not build.
		/// </summary>
		internal static bool IsSubstitutesFolderNode(NativeObjectFromBrowser nofb)
		{
			BrowserNode parent = nofb.Node.Parent;
			return nofb.NativeObject is ComponentDefinition && parent != null && !(parent.NativeObject is ComponentOccurrence);
		}

		/// <summary>
		/// True when a rule of the document can activate the model state: one of the document
		/// itself, or one of the document of an occurrence placed directly in it.
		/// </summary>
		internal static bool CanChangeModelState(Document doc, object nativeObject, ComponentOccurrence containingOccurrence)
		{
			object stateDoc = ((ModelState)nativeObject).Parent.Parent.Document;
			if (containingOccurrence == null)
			{
				return stateDoc == doc;
			}
			return containingOccurrence.Parent.Document == doc && stateDoc == containingOccurrence.Definition?.Document;
		}
	}
}
