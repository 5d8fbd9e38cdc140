using System.Globalization;
using System.Windows.Forms;
using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.UiBuilder.Resources;
using Autodesk.iLogic.UiBuilderCore.Data;

namespace Autodesk.iLogic.UiBuilderCore
{
    /// <summary>
    /// A launcher button that opens a form.
    /// </summary>
    internal class FormButtonControl : UiElement
    {
        internal FormButtonControl(FormButtonControlSpec spec) : base(spec)
        {
        }

        internal FormButtonControlSpec FormButtonControlSpec
        {
            get { return (FormButtonControlSpec)Spec; }
        }

        /// <summary>
        /// Asks whether the form may be deleted.
        /// </summary>
        internal bool ConfirmDelete()
        {
            string question = string.Format(CultureInfo.CurrentCulture, FormDesignerMessages.DeleteFormQuestion, Name);
            return OurMessageBox.Show(question, Common.Resources.Strings.iLogic, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
