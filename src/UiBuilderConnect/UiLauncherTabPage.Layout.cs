/*
 * Removes the context menu from each direct child control of a layout control; nested controls
 * keep theirs.
 */
using System.Windows.Forms;

using DevExpress.XtraLayout;

namespace iLogic.UiBuilderConnect
{
	partial class UiLauncherTabPage
	{
		private static void LayoutClearContextMenu(LayoutControl layoutControl)
		{
			foreach (Control control in layoutControl.Controls)
				control.ContextMenuStrip = null;
		}
	}
}
