// Stand-in for the CAD host's documents (namespace Inventor): in-memory part, assembly and drawing
// documents. Not a CAD model; later parts of the plug-in add what they call.
namespace Inventor
{
	public enum DocumentTypeEnum
	{
		kPartDocumentObject,
		kAssemblyDocumentObject,
		kDrawingDocumentObject,
	}

	public interface _Document
	{
	}

	public partial class Document : _Document
	{
		private static int s_lastInternal;

		internal Document(Application app, DocumentTypeEnum documentType, string fullFileName)
		{
			Application = app;
			DocumentType = documentType;
			FullFileName = fullFileName ?? string.Empty;
			InternalName = "{" + System.Guid.NewGuid().ToString().ToUpperInvariant() + "}" + (++s_lastInternal);
		}

		public Application Application { get; }

		public string FullFileName { get; set; }

		public string DisplayName
		{
			get
			{
				if (!string.IsNullOrEmpty(FullFileName))
					return System.IO.Path.GetFileName(FullFileName);
				// The counter is shared by all document types. So a part made first reads Part1,
				// and an assembly made next reads Assembly2, where the host would number each type
				// from 1.
				return DocumentType.ToString().Substring(1).Replace("DocumentObject", "") + InternalName.Substring(InternalName.IndexOf('}') + 1);
			}
		}

		public string InternalName { get; }

		public DocumentTypeEnum DocumentType { get; }

		public void Activate()
		{
			Application.Activate(this);
		}
	}

	public partial class PartDocument : Document
	{
		internal PartDocument(Application app, string fullFileName) : base(app, DocumentTypeEnum.kPartDocumentObject, fullFileName)
		{
		}
	}

	public partial class AssemblyDocument : Document
	{
		internal AssemblyDocument(Application app, string fullFileName) : base(app, DocumentTypeEnum.kAssemblyDocumentObject, fullFileName)
		{
		}
	}

	public partial class DrawingDocument : Document
	{
		internal DrawingDocument(Application app, string fullFileName) : base(app, DocumentTypeEnum.kDrawingDocumentObject, fullFileName)
		{
		}
	}
}
