using Inventor;

namespace iLogic.Utility
{
	/// <summary>Finds the document a model object stands for.</summary>
	internal static class GetDocument
	{
		/// <summary>
		/// The document of a document's definition, or the document an occurrence places; null for
		/// other objects.
		/// </summary>
		internal static Document GetObjectDocument(object nativeObject, ObjectTypeEnum objectType)
		{
			switch (objectType)
			{
				case ObjectTypeEnum.kComponentOccurrenceObject:
					return ((ComponentOccurrence)nativeObject).ReferencedDocumentDescriptor?.ReferencedDocument;
				case ObjectTypeEnum.kPartComponentDefinitionObject:
				case ObjectTypeEnum.kSheetMetalComponentDefinitionObject:
				case ObjectTypeEnum.kAssemblyComponentDefinitionObject:
					return (Document)((ComponentDefinition)nativeObject).Document;
				default:
					return null;
			}
		}
	}
}
