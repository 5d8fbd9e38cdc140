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
            this.m_nameLabel = new System.Windows.Forms.Label();
            this.m_nameTextBox = new System.Windows.Forms.TextBox();
            this.m_lowerLabel = new System.Windows.Forms.Label();
            this.m_lowerTextBox = new System.Windows.Forms.TextBox();
            this.m_upperLabel = new System.Windows.Forms.Label();
            this.m_upperTextBox = new System.Windows.Forms.TextBox();
            this.m_insertButton = new System.Windows.Forms.Button();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_nameLabel
            // 
            this.m_nameLabel.AutoSize = true;
            this.m_nameLabel.Location = new System.Drawing.Point(12, 15);
            this.m_nameLabel.Name = "m_nameLabel";
            this.m_nameLabel.Text = "Parameter:";
            // 
            // m_nameTextBox
            // 
            this.m_nameTextBox.Location = new System.Drawing.Point(100, 12);
            this.m_nameTextBox.Name = "m_nameTextBox";
            this.m_nameTextBox.Size = new System.Drawing.Size(180, 20);
            // 
            // m_lowerLabel
            // 
            this.m_lowerLabel.AutoSize = true;
            this.m_lowerLabel.Location = new System.Drawing.Point(12, 44);
            this.m_lowerLabel.Name = "m_lowerLabel";
            this.m_lowerLabel.Text = "Lower limit:";
            // 
            // m_lowerTextBox
            // 
            this.m_lowerTextBox.Location = new System.Drawing.Point(100, 41);
            this.m_lowerTextBox.Name = "m_lowerTextBox";
            this.m_lowerTextBox.Size = new System.Drawing.Size(180, 20);
            // 
            // m_upperLabel
            // 
            this.m_upperLabel.AutoSize = true;
            this.m_upperLabel.Location = new System.Drawing.Point(12, 73);
            this.m_upperLabel.Name = "m_upperLabel";
            this.m_upperLabel.Text = "Upper limit:";
            // 
            // m_upperTextBox
            // 
            this.m_upperTextBox.Location = new System.Drawing.Point(100, 70);
            this.m_upperTextBox.Name = "m_upperTextBox";
            this.m_upperTextBox.Size = new System.Drawing.Size(180, 20);
            // 
            // m_insertButton
            // 
            this.m_insertButton.Location = new System.Drawing.Point(124, 104);
            this.m_insertButton.Name = "m_insertButton";
            this.m_insertButton.Size = new System.Drawing.Size(75, 25);
            this.m_insertButton.Text = "Insert";
            this.m_insertButton.Click += new System.EventHandler(this.InsertButton_Click);
            // 
            // m_closeButton
            // 
            this.m_closeButton.Location = new System.Drawing.Point(205, 104);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(75, 25);
            this.m_closeButton.Text = "Close";
            this.m_closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // ParameterLimitsWizard
            // 
            this.AcceptButton = this.m_insertButton;
            this.CancelButton = this.m_closeButton;
            this.ClientSize = new System.Drawing.Size(292, 141);
            this.Controls.Add(this.m_nameLabel);
            this.Controls.Add(this.m_nameTextBox);
            this.Controls.Add(this.m_lowerLabel);
            this.Controls.Add(this.m_lowerTextBox);
            this.Controls.Add(this.m_upperLabel);
            this.Controls.Add(this.m_upperTextBox);
            this.Controls.Add(this.m_insertButton);
            this.Controls.Add(this.m_closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParameterLimitsWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parameter Limits";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_nameLabel;
        private System.Windows.Forms.TextBox m_nameTextBox;
        private System.Windows.Forms.Label m_lowerLabel;
        private System.Windows.Forms.TextBox m_lowerTextBox;
        private System.Windows.Forms.Label m_upperLabel;
        private System.Windows.Forms.TextBox m_upperTextBox;
        private System.Windows.Forms.Button m_insertButton;
        private System.Windows.Forms.Button m_closeButton;
    }
}
