// Replacement of the commercial control suite's tab control (namespace DevExpress.XtraTab), built
// on the plain WinForms TabControl.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }
    }

    public class XtraTabPage : TabPage
    {
    }
}
