using Inventor;

namespace Autodesk.iLogic.Core
{
	/// <summary>Helpers on host documents.</summary>
	internal static class CadDocUtil
	{
		/// <summary>
		/// The document's file name with extension, without folder; the display name while unsaved.
		/// </summary>
		internal static string DisplayNameExt(Document doc)
		{
			return string.IsNullOrEmpty(doc.FullFileName) ? doc.DisplayName : System.IO.Path.GetFileName(doc.FullFileName);
		}

		/// <summary>The document that holds the parameter.</summary>
		internal static Document ParamGetDoc(Parameter param)
		{
			return param.Parent is ComponentDefinition definition ? (Document)definition.Document : (Document)param.Parent;
		}
	}
}
