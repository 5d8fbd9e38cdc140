namespace iLogic.MainDialogs
{
	partial class CaptureViewDialog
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
			this.m_sizeGroupBox = new System.Windows.Forms.GroupBox();
			this.m_setExtentsRadioButton = new System.Windows.Forms.RadioButton();
			this.m_fitRadioButton = new System.Windows.Forms.RadioButton();
			this.m_noChangeRadioButton = new System.Windows.Forms.RadioButton();
			this.m_okButton = new System.Windows.Forms.Button();
			this.m_cancelButton = new System.Windows.Forms.Button();
			this.m_sizeGroupBox.SuspendLayout();
			this.SuspendLayout();
			this.m_sizeGroupBox.Controls.Add(this.m_setExtentsRadioButton);
			this.m_sizeGroupBox.Controls.Add(this.m_fitRadioButton);
			this.m_sizeGroupBox.Controls.Add(this.m_noChangeRadioButton);
			this.m_sizeGroupBox.Location = new System.Drawing.Point(12, 12);
			this.m_sizeGroupBox.Name = "m_sizeGroupBox";
			this.m_sizeGroupBox.Size = new System.Drawing.Size(300, 100);
			this.m_sizeGroupBox.Text = "When the rule restores the view";
			this.m_setExtentsRadioButton.AutoSize = true;
			this.m_setExtentsRadioButton.Checked = true;
			this.m_setExtentsRadioButton.Location = new System.Drawing.Point(12, 22);
			this.m_setExtentsRadioButton.Name = "m_setExtentsRadioButton";
			this.m_setExtentsRadioButton.TabStop = true;
			this.m_setExtentsRadioButton.Text = "Restore the captured size";
			this.m_fitRadioButton.AutoSize = true;
			this.m_fitRadioButton.Location = new System.Drawing.Point(12, 46);
			this.m_fitRadioButton.Name = "m_fitRadioButton";
			this.m_fitRadioButton.Text = "Fit the model into the view";
			this.m_noChangeRadioButton.AutoSize = true;
			this.m_noChangeRadioButton.Location = new System.Drawing.Point(12, 70);
			this.m_noChangeRadioButton.Name = "m_noChangeRadioButton";
			this.m_noChangeRadioButton.Text = "Keep the size of the view";
			this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_okButton.Location = new System.Drawing.Point(156, 124);
			this.m_okButton.Name = "m_okButton";
			this.m_okButton.Size = new System.Drawing.Size(75, 25);
			this.m_okButton.Text = "OK";
			this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cancelButton.Location = new System.Drawing.Point(237, 124);
			this.m_cancelButton.Name = "m_cancelButton";
			this.m_cancelButton.Size = new System.Drawing.Size(75, 25);
			this.m_cancelButton.Text = "Cancel";
			this.AcceptButton = this.m_okButton;
			this.CancelButton = this.m_cancelButton;
			this.ClientSize = new System.Drawing.Size(324, 161);
			this.Controls.Add(this.m_sizeGroupBox);
			this.Controls.Add(this.m_okButton);
			this.Controls.Add(this.m_cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CaptureViewDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Capture View";
			this.m_sizeGroupBox.ResumeLayout(false);
			this.m_sizeGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox m_sizeGroupBox;
		private System.Windows.Forms.RadioButton m_setExtentsRadioButton;
		private System.Windows.Forms.RadioButton m_fitRadioButton;
		private System.Windows.Forms.RadioButton m_noChangeRadioButton;
		private System.Windows.Forms.Button m_okButton;
		private System.Windows.Forms.Button m_cancelButton;
	}
}
