using System.Drawing;
using System.Windows.Forms;

namespace iLogic.MainDialogs
{
	partial class ParameterLimitsWizard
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
			this.m_nameLabel = new Label();
			this.m_nameTextBox = new TextBox();
			this.m_lowerLabel = new Label();
			this.m_lowerTextBox = new TextBox();
			this.m_upperLabel = new Label();
			this.m_upperTextBox = new TextBox();
			this.m_insertButton = new Button();
			this.m_closeButton = new Button();
			this.SuspendLayout();
			this.m_nameLabel.AutoSize = true;
			this.m_nameLabel.Location = new Point(12, 15);
			this.m_nameLabel.Name = "m_nameLabel";
			this.m_nameLabel.Text = "Parameter:";
			this.m_nameTextBox.Location = new Point(100, 12);
			this.m_nameTextBox.Name = "m_nameTextBox";
			this.m_nameTextBox.Size = new Size(180, 20);
			this.m_lowerLabel.AutoSize = true;
			this.m_lowerLabel.Location = new Point(12, 44);
			this.m_lowerLabel.Name = "m_lowerLabel";
			this.m_lowerLabel.Text = "Lower limit:";
			this.m_lowerTextBox.Location = new Point(100, 41);
			this.m_lowerTextBox.Name = "m_lowerTextBox";
			this.m_lowerTextBox.Size = new Size(180, 20);
			this.m_upperLabel.AutoSize = true;
			this.m_upperLabel.Location = new Point(12, 73);
			this.m_upperLabel.Name = "m_upperLabel";
			this.m_upperLabel.Text = "Upper limit:";
			this.m_upperTextBox.Location = new Point(100, 70);
			this.m_upperTextBox.Name = "m_upperTextBox";
			this.m_upperTextBox.Size = new Size(180, 20);
			this.m_insertButton.Location = new Point(124, 104);
			this.m_insertButton.Name = "m_insertButton";
			this.m_insertButton.Size = new Size(75, 25);
			this.m_insertButton.Text = "Insert";
			this.m_insertButton.Click += this.InsertButton_Click;
			this.m_closeButton.Location = new Point(205, 104);
			this.m_closeButton.Name = "m_closeButton";
			this.m_closeButton.Size = new Size(75, 25);
			this.m_closeButton.Text = "Close";
			this.m_closeButton.Click += this.CloseButton_Click;
			this.AcceptButton = this.m_insertButton;
			this.CancelButton = this.m_closeButton;
			this.ClientSize = new Size(292, 141);
			this.Controls.Add(this.m_nameLabel);
			this.Controls.Add(this.m_nameTextBox);
			this.Controls.Add(this.m_lowerLabel);
			this.Controls.Add(this.m_lowerTextBox);
			this.Controls.Add(this.m_upperLabel);
			this.Controls.Add(this.m_upperTextBox);
			this.Controls.Add(this.m_insertButton);
			this.Controls.Add(this.m_closeButton);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ParameterLimitsWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Parameter Limits";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Label m_nameLabel;
		private TextBox m_nameTextBox;
		private Label m_lowerLabel;
		private TextBox m_lowerTextBox;
		private Label m_upperLabel;
		private TextBox m_upperTextBox;
		private Button m_insertButton;
		private Button m_closeButton;
	}
}
