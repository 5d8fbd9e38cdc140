using System.Collections.Generic;
using System.Linq;
using Autodesk.iLogic.Core.iLogicRule;
using Autodesk.iLogic.UiBuilderCore.Data;
using Autodesk.iLogic.UiBuilderCore.Storage;
using iLogic.RuleStorage;
using Inventor;

namespace Autodesk.iLogic.UiBuilder
{
    /// <summary>
    /// What forms reach the host through: the document whose parameters and rules they use, and
    /// the open form windows, which all connectors share.
    /// </summary>
    internal abstract class InventorConnector
    {
        private static readonly List<UiFormWindow> s_openForms = new List<UiFormWindow>();

        protected InventorConnector(Document document, Inventor.Application application)
        {
            Document = document;
            Application = application;
        }

        /// <summary>
        /// The document, or null.
        /// </summary>
        internal Document Document { get; }

        internal Inventor.Application Application { get; }

        /// <summary>
        /// The document's parameters, or null without a document.
        /// </summary>
        internal Parameters Parameters
        {
            get
            {
                switch (Document)
                {
                    case PartDocument part: return part.ComponentDefinition.Parameters;
                    case AssemblyDocument assembly: return assembly.ComponentDefinition.Parameters;
                    case DrawingDocument drawing: return drawing.Parameters;
                    default: return null;
                }
            }
        }

        /// <summary>
        /// Shows the form's window, or brings it to the front when it is open.
        /// </summary>
        internal void ShowForm(FormSpecification formSpec, UiStorage storage)
        {
            UiFormWindow window = s_openForms.Find(w => w.FormSpecification.Guid == formSpec.Guid);
            if (window == null)
            {
                window = new UiFormWindow(this, formSpec, storage);
                window.FormClosed += (sender, e) => s_openForms.Remove(window);
                s_openForms.Add(window);
                window.Show();
            }
            window.Activate();
        }

        internal void CloseForm(FormSpecification formSpec)
        {
            foreach (UiFormWindow window in s_openForms.Where(w => w.FormSpecification.Guid == formSpec.Guid).ToList())
                window.Close();
        }

        internal void CloseAllForms()
        {
            foreach (UiFormWindow window in s_openForms.ToList())
                window.Close();
        }

        /// <summary>
        /// Runs the document's rule of that name.
        /// </summary>
        internal void RunRule(string ruleName)
        {
            RuleInDocument rule = RuleDocumentConnector.FindRule(Document, ruleName);
            if (rule == null)
                return;
            // TODO engine
        }
    }

    internal class InventorDocumentConnector : InventorConnector
    {
        internal InventorDocumentConnector(Document document, Inventor.Application application) : base(document, application)
        {
        }
    }

    internal class InventorNoDocumentConnector : InventorConnector
    {
        internal InventorNoDocumentConnector(Inventor.Application application) : base(null, application)
        {
        }
    }
}
