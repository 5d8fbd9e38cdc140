using System.Windows.Forms;
using DevExpress.XtraTab;

namespace iLogic
{
    /// <summary>
    /// The rule browser that the add-in shows in the host's dockable window.
    /// </summary>
    internal class IlogicBrowser : UserControl
    {
        private readonly Inventor.Application m_app;

        internal IlogicBrowser(Inventor.Application app)
        {
            m_app = app;
            Name = "IlogicBrowser";
            TabControl = new XtraTabControl { Dock = DockStyle.Fill, Name = "browserTabControl" };
            Controls.Add(TabControl);
        }

        internal XtraTabControl TabControl { get; }
    }
}
