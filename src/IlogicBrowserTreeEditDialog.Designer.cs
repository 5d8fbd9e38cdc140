namespace iLogic
{
	partial class IlogicBrowserTreeEditDialog
	{
		private void InitializeComponent()
		{
			this.editTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			this.editTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editTextBox.Name = "editTextBox";
			this.editTextBox.TabIndex = 0;
			this.editTextBox.LostFocus += new System.EventHandler(this.editTextBox_LostFocus);
			this.ClientSize = new System.Drawing.Size(200, 20);
			this.Controls.Add(this.editTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "IlogicBrowserTreeEditDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox editTextBox;
	}
}
