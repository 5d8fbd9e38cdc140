namespace Autodesk.iLogic.CommonUI.UI
{
	partial class LogLevelControls
	{
		private void InitializeComponent()
		{
			this.labelLevel = new System.Windows.Forms.Label();
			this.comboBoxLevel = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labelLevel
			// 
			this.labelLevel.AutoSize = true;
			this.labelLevel.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelLevel.Name = "labelLevel";
			this.labelLevel.Padding = new System.Windows.Forms.Padding(0, 4, 4, 0);
			this.labelLevel.TabIndex = 0;
			this.labelLevel.Text = global::iLogic.My.Resources.StringsA1.LogLevel;
			// 
			// comboBoxLevel
			// 
			this.comboBoxLevel.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboBoxLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLevel.Name = "comboBoxLevel";
			this.comboBoxLevel.TabIndex = 1;
			this.comboBoxLevel.Width = 100;
			// 
			// LogLevelControls
			// 
			this.Controls.Add(this.comboBoxLevel);
			this.Controls.Add(this.labelLevel);
			this.Name = "LogLevelControls";
			this.Size = new System.Drawing.Size(200, 24);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labelLevel;
		private System.Windows.Forms.ComboBox comboBoxLevel;
	}
}
