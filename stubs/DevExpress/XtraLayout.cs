// Replacement of the commercial control suite's layout control (namespace DevExpress.XtraLayout), built
// on the plain WinForms TableLayoutPanel: the controls added to it are stacked in one column, each as
// wide as the control, and it scrolls when they do not fit.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
	public class LayoutControl : TableLayoutPanel
	{
		public LayoutControl()
		{
			ColumnCount = 1;
			ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			AutoScroll = true;
			Font = WindowsFormsSettings.DefaultFont;
		}

		public bool AllowCustomization { get; set; }

		protected override void OnControlAdded(ControlEventArgs e)
		{
			e.Control.Dock = DockStyle.Top;
			base.OnControlAdded(e);
		}

		public void Clear(bool clearHiddenItems, bool disposeItemAndControls)
		{
			var controls = new Control[Controls.Count];
			Controls.CopyTo(controls, 0);
			Controls.Clear();
			if (disposeItemAndControls)
			{
				foreach (Control control in controls)
					control.Dispose();
			}
		}
	}
}
