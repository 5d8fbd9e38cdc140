// Replacement of the commercial control suite's tab control (namespace DevExpress.XtraTab), built
// on the plain WinForms TabControl.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public class TabPageEventArgs : EventArgs
	{
		internal TabPageEventArgs(XtraTabPage page)
		{
			Page = page;
		}

		public XtraTabPage Page { get; }
	}

	public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);

	public class XtraTabControl : TabControl
	{
		public XtraTabPage SelectedTabPage
		{
			get { return SelectedTab as XtraTabPage; }
			set { SelectedTab = value; }
		}

		public new event TabPageEventHandler Selected;

		protected override void OnSelected(TabControlEventArgs e)
		{
			base.OnSelected(e);
			Selected?.Invoke(this, new TabPageEventArgs(e.TabPage as XtraTabPage));
		}
	}

	public class XtraTabPage : TabPage
	{
	}
}
