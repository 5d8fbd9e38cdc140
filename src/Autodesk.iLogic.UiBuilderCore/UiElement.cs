using System.Globalization;
using System.Windows.Forms;
using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.Core.iLogicRule;
using Autodesk.iLogic.UiBuilder.Resources;
using Autodesk.iLogic.UiBuilderCore.Data;

namespace Autodesk.iLogic.UiBuilderCore
{
	/// <summary>An item of a form in use, over its spec.</summary>
	internal class UiElement
	{
		internal UiElement(UiElementSpec spec)
		{
			Spec = spec;
		}

		internal UiElementSpec Spec { get; }

		internal string Name
		{
			get { return Spec.Name; }
			set { Spec.Name = value; }
		}
	}

	/// <summary>A launcher button that opens a form.</summary>
	internal class FormButtonControl : UiElement
	{
		internal FormButtonControl(FormButtonControlSpec spec) : base(spec)
		{
		}

		internal FormButtonControlSpec FormButtonControlSpec
		{
			get { return (FormButtonControlSpec)Spec; }
		}

		internal bool ConfirmDelete()
		{
			string question = string.Format(CultureInfo.CurrentCulture, FormDesignerMessages.DeleteFormQuestion, Name);
			return OurMessageBox.Show(question, Common.Resources.Strings.iLogic, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}
	}

	/// <summary>A button that runs the rule of its name.</summary>
	internal class iLogicRuleControl : UiElement
	{
		internal iLogicRuleControl(iLogicRuleControlSpec spec) : base(spec)
		{
		}

		/// <summary>Opens the rule editor on this button's rule.</summary>
		internal void EditRule(RuleConnector connector)
		{
			connector.EditRule(Name);
		}
	}
}
