/*
 * Connects forms to the host. A connector holds the document whose parameters and rules forms use,
 * or no document, and it opens, finds and closes form windows. The list of open windows is static,
 * so a form opened through one connector can be found and closed through any other, matched by its
 * Guid. Running a rule wraps the evaluation in a transaction that is ended even when evaluation
 * throws. When the status is nonzero, the first error is then shown. The two subclasses differ
 * only in whether a document is passed.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.Core.iLogicRule;
using Autodesk.iLogic.UiBuilder.Resources;
using Autodesk.iLogic.UiBuilderCore.Data;
using Autodesk.iLogic.UiBuilderCore.Storage;
using iLogic;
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
		/// <summary>
		/// All connectors share this list, and each window removes itself from it when it closes.
		/// </summary>
		private static readonly List<UiFormWindow> s_openForms = new List<UiFormWindow>();

		protected InventorConnector(Document document, Inventor.Application application)
		{
			Document = document;
			Application = application;
		}

		internal Document Document { get; }

		internal Inventor.Application Application { get; }

		internal Parameters Parameters
		{
			// This is null for the no-document connector, so callers such as UiFormWindow check it
			// before use.
			get { return Document == null ? null : RuleParamContainer.DocParameters(Document); }
		}

		/// <summary>Shows the form's window, or brings it to the front when it is open.</summary>
		internal void ShowForm(FormSpecification formSpec, UiStorage storage)
		{
			UiFormWindow window = s_openForms.Find(w => w.FormSpecification.Guid == formSpec.Guid);
			if (window == null)
			{
				window = new UiFormWindow(this, formSpec, storage);
				// Removing on close keeps the list to live windows, so the next ShowForm for this
				// Guid makes a new window.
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

		/// <summary>Runs the document's rule of that name, as one undo step; an error is shown.</summary>
		internal void RunRule(string ruleName)
		{
			RuleInDocument rule = RuleDocumentConnector.FindRule(Document, ruleName);
			if (rule == null)
				return;
			StandardAddInServer.Instance.SaveSilentOperation();
			var evalCont = new RuleEvalContainer(rule, Document, new RuleEvalErrorList());
			var trans = new ConditionalTransactionWithIdInform(Application, Document, ruleName, true);
			// Starting before evaluation makes the rule's changes one undo step named after the
			// rule, and End in finally closes it even if evaluation throws.
			trans.EnsureStarted();
			RuleEvalStatus st;
			try
			{
				st = new RuleEditAndRun(Document).RuleEvaluate(evalCont);
			}
			finally
			{
				trans.End();
				evalCont.Detach();
			}
			if (st.status != 0)
			{
				string message = string.Format(CultureInfo.CurrentCulture, FormDesignerMessages.RuleError, ruleName, st.errLineNum, evalCont.ErrorList.Errors[0].message);
				OurMessageBox.Show(message, Common.Resources.Strings.iLogic, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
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
