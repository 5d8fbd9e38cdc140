namespace Autodesk.iLogic.RuleEditor
{
	partial class SnippetsControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_tree = new System.Windows.Forms.TreeView();
			this.m_dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.m_codePanel = new DevExpress.XtraBars.Docking.DockPanel();
			this.m_codeBox = new System.Windows.Forms.TextBox();
			this.m_codePanel.SuspendLayout();
			this.SuspendLayout();
			this.m_tree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tree.HideSelection = false;
			this.m_tree.Name = "m_tree";
			this.m_tree.ShowNodeToolTips = true;
			this.m_tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Tree_AfterSelect);
			this.m_tree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.Tree_NodeMouseDoubleClick);
			this.m_codePanel.Controls.Add(this.m_codeBox);
			this.m_codePanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
			this.m_codePanel.Name = "m_codePanel";
			this.m_codePanel.Size = new System.Drawing.Size(200, 110);
			this.m_codePanel.Text = "Code";
			this.m_codeBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_codeBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
			this.m_codeBox.Multiline = true;
			this.m_codeBox.Name = "m_codeBox";
			this.m_codeBox.ReadOnly = true;
			this.m_codeBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.m_codeBox.WordWrap = false;
			this.Controls.Add(this.m_tree);
			this.Name = "SnippetsControl";
			this.Size = new System.Drawing.Size(200, 300);
			this.m_codePanel.ResumeLayout(false);
			this.m_codePanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		protected System.Windows.Forms.TreeView m_tree;
		private DevExpress.XtraBars.Docking.DockManager m_dockManager;
		private DevExpress.XtraBars.Docking.DockPanel m_codePanel;
		private System.Windows.Forms.TextBox m_codeBox;
	}
}
