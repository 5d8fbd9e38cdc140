// Replacement of the commercial control suite's editors (namespace DevExpress.XtraEditors), built on
// plain WinForms controls.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
    }
}
