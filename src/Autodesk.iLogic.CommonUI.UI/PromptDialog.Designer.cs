namespace Autodesk.iLogic.CommonUI.UI
{
	partial class PromptDialog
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.m_layoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_iconBox = new System.Windows.Forms.PictureBox();
			this.m_messageLabel = new System.Windows.Forms.Label();
			this.m_doNotAskAgainCheckBox = new System.Windows.Forms.CheckBox();
			this.m_buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.m_layoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_iconBox)).BeginInit();
			this.SuspendLayout();
			// 
			// m_layoutPanel
			// 
			this.m_layoutPanel.AutoSize = true;
			this.m_layoutPanel.ColumnCount = 2;
			this.m_layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_layoutPanel.Controls.Add(this.m_iconBox, 0, 0);
			this.m_layoutPanel.Controls.Add(this.m_messageLabel, 1, 0);
			this.m_layoutPanel.Controls.Add(this.m_doNotAskAgainCheckBox, 1, 1);
			this.m_layoutPanel.Controls.Add(this.m_buttonPanel, 0, 2);
			this.m_layoutPanel.SetColumnSpan(this.m_buttonPanel, 2);
			this.m_layoutPanel.Location = new System.Drawing.Point(0, 0);
			this.m_layoutPanel.Name = "m_layoutPanel";
			this.m_layoutPanel.Padding = new System.Windows.Forms.Padding(10);
			this.m_layoutPanel.RowCount = 3;
			// 
			// m_iconBox
			// 
			this.m_iconBox.Name = "m_iconBox";
			this.m_iconBox.Size = new System.Drawing.Size(32, 32);
			// 
			// m_messageLabel
			// 
			this.m_messageLabel.AutoSize = true;
			this.m_messageLabel.MaximumSize = new System.Drawing.Size(400, 0);
			this.m_messageLabel.Margin = new System.Windows.Forms.Padding(8, 8, 3, 12);
			this.m_messageLabel.Name = "m_messageLabel";
			// 
			// m_doNotAskAgainCheckBox
			// 
			this.m_doNotAskAgainCheckBox.AutoSize = true;
			this.m_doNotAskAgainCheckBox.Margin = new System.Windows.Forms.Padding(8, 3, 3, 8);
			this.m_doNotAskAgainCheckBox.Name = "m_doNotAskAgainCheckBox";
			this.m_doNotAskAgainCheckBox.Text = "Do not ask again in this session";
			// 
			// m_buttonPanel
			// 
			this.m_buttonPanel.AutoSize = true;
			this.m_buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.m_buttonPanel.Name = "m_buttonPanel";
			// 
			// PromptDialog
			// 
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.m_layoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PromptDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.m_layoutPanel.ResumeLayout(false);
			this.m_layoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_iconBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel m_layoutPanel;
		private System.Windows.Forms.PictureBox m_iconBox;
		private System.Windows.Forms.Label m_messageLabel;
		private System.Windows.Forms.CheckBox m_doNotAskAgainCheckBox;
		private System.Windows.Forms.FlowLayoutPanel m_buttonPanel;
	}
}
