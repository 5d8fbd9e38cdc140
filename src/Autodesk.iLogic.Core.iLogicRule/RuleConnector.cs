using System.Globalization;
using System.Windows.Forms;
using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.UiBuilder.Resources;
using iLogic;
using iLogic.RuleStorage;
using Inventor;

namespace Autodesk.iLogic.Core.iLogicRule
{
	/// <summary>What a form's rule button reaches its rule through.</summary>
	internal abstract class RuleConnector
	{
		internal abstract void EditRule(string ruleName);
	}

	/// <summary>Reaches the rules of a document.</summary>
	internal class RuleDocumentConnector : RuleConnector
	{
		private readonly Document m_doc;
		private readonly bool m_allowRunAfterEdit;

		internal RuleDocumentConnector(Document doc, InventorServerObject server, bool allowRunAfterEdit)
		{
			m_doc = doc;
			m_allowRunAfterEdit = allowRunAfterEdit;
		}

		internal override void EditRule(string ruleName)
		{
			RuleInDocument rule = FindRule(m_doc, ruleName);
			if (rule == null)
				return;
			bool cancelled;
			new EditRuleRunner(m_doc).RuleModifyAndEval(rule, m_allowRunAfterEdit, out cancelled);
		}

		/// <summary>The document's rule of that name; when there is none, says so and returns null.</summary>
		internal static RuleInDocument FindRule(Document doc, string ruleName)
		{
			RuleInDocument rule = doc == null ? null : RuleInDocument.Find(doc, ruleName);
			if (rule == null)
				OurMessageBox.Show(string.Format(CultureInfo.CurrentCulture, FormDesignerMessages.RuleNotFound, ruleName), Common.Resources.Strings.iLogic, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return rule;
		}
	}
}
