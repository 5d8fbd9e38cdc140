namespace iLogic.MainDialogs
{
	partial class MessageBoxWizard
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
			this.m_messageLabel = new System.Windows.Forms.Label();
			this.m_messageTextBox = new System.Windows.Forms.TextBox();
			this.m_titleLabel = new System.Windows.Forms.Label();
			this.m_titleTextBox = new System.Windows.Forms.TextBox();
			this.m_buttonsLabel = new System.Windows.Forms.Label();
			this.m_buttonsComboBox = new System.Windows.Forms.ComboBox();
			this.m_iconLabel = new System.Windows.Forms.Label();
			this.m_iconComboBox = new System.Windows.Forms.ComboBox();
			this.m_okButton = new System.Windows.Forms.Button();
			this.m_cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.m_messageLabel.AutoSize = true;
			this.m_messageLabel.Location = new System.Drawing.Point(12, 15);
			this.m_messageLabel.Name = "m_messageLabel";
			this.m_messageLabel.Text = "Message:";
			this.m_messageTextBox.Location = new System.Drawing.Point(90, 12);
			this.m_messageTextBox.Name = "m_messageTextBox";
			this.m_messageTextBox.Size = new System.Drawing.Size(280, 20);
			this.m_titleLabel.AutoSize = true;
			this.m_titleLabel.Location = new System.Drawing.Point(12, 44);
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Title:";
			this.m_titleTextBox.Location = new System.Drawing.Point(90, 41);
			this.m_titleTextBox.Name = "m_titleTextBox";
			this.m_titleTextBox.Size = new System.Drawing.Size(280, 20);
			this.m_buttonsLabel.AutoSize = true;
			this.m_buttonsLabel.Location = new System.Drawing.Point(12, 73);
			this.m_buttonsLabel.Name = "m_buttonsLabel";
			this.m_buttonsLabel.Text = "Buttons:";
			this.m_buttonsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_buttonsComboBox.Location = new System.Drawing.Point(90, 70);
			this.m_buttonsComboBox.Name = "m_buttonsComboBox";
			this.m_buttonsComboBox.Size = new System.Drawing.Size(160, 21);
			this.m_iconLabel.AutoSize = true;
			this.m_iconLabel.Location = new System.Drawing.Point(12, 102);
			this.m_iconLabel.Name = "m_iconLabel";
			this.m_iconLabel.Text = "Icon:";
			this.m_iconComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_iconComboBox.Items.AddRange(new object[] {
			"None",
			"Information",
			"Question",
			"Warning",
			"Error"});
			this.m_iconComboBox.Location = new System.Drawing.Point(90, 99);
			this.m_iconComboBox.Name = "m_iconComboBox";
			this.m_iconComboBox.Size = new System.Drawing.Size(160, 21);
			this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_okButton.Location = new System.Drawing.Point(214, 136);
			this.m_okButton.Name = "m_okButton";
			this.m_okButton.Size = new System.Drawing.Size(75, 25);
			this.m_okButton.Text = "OK";
			this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cancelButton.Location = new System.Drawing.Point(295, 136);
			this.m_cancelButton.Name = "m_cancelButton";
			this.m_cancelButton.Size = new System.Drawing.Size(75, 25);
			this.m_cancelButton.Text = "Cancel";
			this.AcceptButton = this.m_okButton;
			this.CancelButton = this.m_cancelButton;
			this.ClientSize = new System.Drawing.Size(382, 173);
			this.Controls.Add(this.m_messageLabel);
			this.Controls.Add(this.m_messageTextBox);
			this.Controls.Add(this.m_titleLabel);
			this.Controls.Add(this.m_titleTextBox);
			this.Controls.Add(this.m_buttonsLabel);
			this.Controls.Add(this.m_buttonsComboBox);
			this.Controls.Add(this.m_iconLabel);
			this.Controls.Add(this.m_iconComboBox);
			this.Controls.Add(this.m_okButton);
			this.Controls.Add(this.m_cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageBoxWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Message Box";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label m_messageLabel;
		private System.Windows.Forms.TextBox m_messageTextBox;
		private System.Windows.Forms.Label m_titleLabel;
		private System.Windows.Forms.TextBox m_titleTextBox;
		private System.Windows.Forms.Label m_buttonsLabel;
		private System.Windows.Forms.ComboBox m_buttonsComboBox;
		private System.Windows.Forms.Label m_iconLabel;
		private System.Windows.Forms.ComboBox m_iconComboBox;
		private System.Windows.Forms.Button m_okButton;
		private System.Windows.Forms.Button m_cancelButton;
	}
}
