// Replacement of the commercial control suite's editors (namespace DevExpress.XtraEditors), built on
// plain WinForms controls.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
    }

    /// <summary>Settings shared by all controls of the suite.</summary>
    public static class WindowsFormsSettings
    {
        /// <summary>The font the suite's controls start with.</summary>
        public static System.Drawing.Font DefaultFont { get; set; } = Control.DefaultFont;
    }
}
