using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Autodesk.iLogic.CommonUI.UI
{
    /// <summary>
    /// A context menu that looks like the plug-in's other controls.
    /// </summary>
    internal class CommonContextMenuStrip : ContextMenuStrip
    {
        /// <summary>
        /// Takes on the control suite's current default font.
        /// </summary>
        internal void UpdateTheme()
        {
            Font = WindowsFormsSettings.DefaultFont;
        }
    }
}
