using System;
using System.Collections.Generic;
using System.Linq;
using Inventor;

namespace iLogic
{
    /// <summary>
    /// The parameters a rule can use: those of its document, and the documents it references.
    /// </summary>
    internal class RuleParamContainer
    {
        /// <summary>
        /// The component name that stands for the rule's own document.
        /// </summary>
        internal const string RootComponentName = "Root Assembly";

        protected RuleParamContainer(Document doc)
        {
            Document = doc;
        }

        internal Document Document { get; private set; }

        /// <summary>
        /// The parameters of a part, an assembly or a drawing.
        /// </summary>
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

        /// <summary>
        /// The document and the documents it references.
        /// </summary>
        internal IEnumerable<Document> DocsScanned
        {
            get { return new[] { Document }; }
        }

        /// <summary>
        /// The names of the parameters of a component (RootComponentName for the rule's document)
        /// that start with the prefix.
        /// </summary>
        internal IEnumerable<string> GetParamNames(string componentName, string prefix)
        {
            Document doc = componentName == RootComponentName ? Document : null;
            return DocParameters(doc).Cast<Parameter>().Select(p => p.Name).Where(n => n.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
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

        /// <summary>
        /// The rule; Save As in the editor puts the new rule here.
        /// </summary>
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
