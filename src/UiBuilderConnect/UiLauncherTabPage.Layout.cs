using System.Windows.Forms;

using DevExpress.XtraLayout;

namespace iLogic.UiBuilderConnect
{
	partial class UiLauncherTabPage
	{
		/// <summary>
		/// Takes the page's context menu off the layout's buttons before they are cleared; the
		/// layout itself keeps it, for the empty page.
		/// </summary>
		private static void LayoutClearContextMenu(LayoutControl layoutControl)
		{
			foreach (Control control in layoutControl.Controls)
				control.ContextMenuStrip = null;
		}
	}
}
