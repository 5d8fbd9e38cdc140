using System;
using System.Collections.Generic;
using System.Linq;
using Inventor;

namespace iLogic
{
	/// <summary>
	/// The parameters a rule can use: those of its document, its components and the documents it
	/// references.
	/// </summary>
	internal class RuleParamContainer
	{
		internal const string RootComponentName = "Root Assembly";

		protected RuleParamContainer(Document doc)
		{
			Document = doc;
		}

		internal Document Document { get; private set; }

		/// <summary>The parameters of a part, an assembly or a drawing.</summary>
		internal static Parameters DocParameters(Document doc)
		{
			switch (doc)
			{
				case PartDocument part: return part.ComponentDefinition.Parameters;
				case AssemblyDocument assembly: return assembly.ComponentDefinition.Parameters;
				case DrawingDocument drawing: return drawing.Parameters;
				default: throw new ArgumentException(doc.DisplayName);
			}
		}

		/// <summary>The documents the document references, directly or through others.</summary>
		internal IEnumerable<Document> DocsScanned
		{
			get
			{
				var docs = new List<Document> { Document };
				for (int i = 0; i < docs.Count; i++)
					docs.AddRange(ReferencedDocs(docs[i]).Where(d => !docs.Contains(d)).Distinct().ToList());
				return docs.Skip(1);
			}
		}

		private static IEnumerable<Document> ReferencedDocs(Document doc)
		{
			IEnumerable<DocumentDescriptor> refs = doc is AssemblyDocument assembly
				? assembly.ComponentDefinition.Occurrences.Cast<ComponentOccurrence>().Select(o => o.ReferencedDocumentDescriptor)
				: doc is DrawingDocument drawing
					? drawing.Sheets.Cast<Sheet>().SelectMany(s => s.DrawingViews.Cast<DrawingView>()).Select(v => v.ReferencedDocumentDescriptor)
					: Enumerable.Empty<DocumentDescriptor>();
			return refs.Where(r => !r.ReferenceMissing).Select(r => r.ReferencedDocument);
		}

		/// <summary>
		/// The first occurrence of the document in the rule's assembly; null for another document type.
		/// </summary>
		internal ComponentOccurrence GetComponentForDoc(Document doc)
		{
			return Occurrences().FirstOrDefault(o => o.ReferencedDocumentDescriptor.ReferencedDocument == doc);
		}

		private IEnumerable<ComponentOccurrence> Occurrences()
		{
			return Document is AssemblyDocument assembly ? assembly.ComponentDefinition.Occurrences.Cast<ComponentOccurrence>() : Enumerable.Empty<ComponentOccurrence>();
		}

		/// <summary>
		/// The names of the parameters of a component (RootComponentName for the rule's document,
		/// else an occurrence name of the assembly) that start with the prefix.
		/// </summary>
		internal IEnumerable<string> GetParamNames(string componentName, string prefix)
		{
			Parameters parameters = componentName == RootComponentName ? DocParameters(Document) : Occurrences().First(o => o.Name == componentName).Definition.Parameters;
			return parameters.Cast<Parameter>().Select(p => p.Name).Where(n => n.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
		}

		protected void DetachDocument()
		{
			Document = null;
		}
	}

	/// <summary>
	/// A rule with its document, while it is edited and run, and the errors of its last run.
	/// </summary>
	internal class RuleEvalContainer : RuleParamContainer
	{
		internal RuleEvalContainer(ILmiRule rule, Document doc, RuleEvalErrorList errorList) : base(doc)
		{
			Rule = rule;
			ErrorList = errorList;
		}

		internal ILmiRule Rule { get; set; }

		internal RuleEvalErrorList ErrorList { get; }

		/// <summary>
		/// Lets go of the document once the editor is closed; the container is not used after.
		/// </summary>
		internal void Detach()
		{
			DetachDocument();
		}
	}
}
