namespace Autodesk.iLogic.RuleEditor
{
	partial class RuleEditorControl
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
			this.m_toolStrip = new System.Windows.Forms.ToolStrip();
			this.m_titleLabel = new System.Windows.Forms.ToolStripLabel();
			this.m_headerButton = new System.Windows.Forms.ToolStripButton();
			this.m_headerBox = new System.Windows.Forms.TextBox();
			this.m_splitter = new System.Windows.Forms.Splitter();
			this.m_codeBox = new System.Windows.Forms.TextBox();
			this.m_toolStrip.SuspendLayout();
			this.SuspendLayout();
			this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_titleLabel,
			this.m_headerButton});
			this.m_toolStrip.Name = "m_toolStrip";
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_headerButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.m_headerButton.Checked = true;
			this.m_headerButton.CheckOnClick = true;
			this.m_headerButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_headerButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.m_headerButton.Name = "m_headerButton";
			this.m_headerButton.Text = "Header";
			this.m_headerButton.ToolTipText = "Show the header statements (Option, Imports, AddReference...) in their own editor";
			this.m_headerButton.Click += new System.EventHandler(this.HeaderButton_Click);
			this.m_headerBox.AcceptsReturn = true;
			this.m_headerBox.AcceptsTab = true;
			this.m_headerBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_headerBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10F);
			this.m_headerBox.HideSelection = false;
			this.m_headerBox.MaxLength = 0;
			this.m_headerBox.Multiline = true;
			this.m_headerBox.Name = "m_headerBox";
			this.m_headerBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.m_headerBox.Size = new System.Drawing.Size(400, 60);
			this.m_headerBox.WordWrap = false;
			this.m_headerBox.TextChanged += new System.EventHandler(this.Box_TextChanged);
			this.m_headerBox.Enter += new System.EventHandler(this.Box_Enter);
			this.m_splitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_splitter.MinSize = 20;
			this.m_splitter.Name = "m_splitter";
			this.m_codeBox.AcceptsReturn = true;
			this.m_codeBox.AcceptsTab = true;
			this.m_codeBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_codeBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10F);
			this.m_codeBox.HideSelection = false;
			this.m_codeBox.MaxLength = 0;
			this.m_codeBox.Multiline = true;
			this.m_codeBox.Name = "m_codeBox";
			this.m_codeBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.m_codeBox.WordWrap = false;
			this.m_codeBox.TextChanged += new System.EventHandler(this.Box_TextChanged);
			this.m_codeBox.Enter += new System.EventHandler(this.Box_Enter);
			this.Controls.Add(this.m_codeBox);
			this.Controls.Add(this.m_splitter);
			this.Controls.Add(this.m_headerBox);
			this.Controls.Add(this.m_toolStrip);
			this.Name = "RuleEditorControl";
			this.Size = new System.Drawing.Size(400, 300);
			this.m_toolStrip.ResumeLayout(false);
			this.m_toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStrip m_toolStrip;
		private System.Windows.Forms.ToolStripLabel m_titleLabel;
		private System.Windows.Forms.ToolStripButton m_headerButton;
		private System.Windows.Forms.TextBox m_headerBox;
		private System.Windows.Forms.Splitter m_splitter;
		private System.Windows.Forms.TextBox m_codeBox;
	}
}
