namespace iLogic.CustomButtonDefinition
{
	partial class FourIconControl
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
			this.m_flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.m_smallLightButton = new System.Windows.Forms.Button();
			this.m_largeLightButton = new System.Windows.Forms.Button();
			this.m_smallDarkButton = new System.Windows.Forms.Button();
			this.m_largeDarkButton = new System.Windows.Forms.Button();
			this.m_flowPanel.SuspendLayout();
			this.SuspendLayout();
			this.m_flowPanel.AutoSize = true;
			this.m_flowPanel.Controls.Add(this.m_smallLightButton);
			this.m_flowPanel.Controls.Add(this.m_largeLightButton);
			this.m_flowPanel.Controls.Add(this.m_smallDarkButton);
			this.m_flowPanel.Controls.Add(this.m_largeDarkButton);
			this.m_flowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_flowPanel.Name = "m_flowPanel";
			this.m_smallLightButton.AutoSize = true;
			this.m_smallLightButton.MinimumSize = new System.Drawing.Size(0, 60);
			this.m_smallLightButton.Name = "m_smallLightButton";
			this.m_smallLightButton.Text = "Small, light";
			this.m_smallLightButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.m_smallLightButton.Click += new System.EventHandler(this.IconButton_Click);
			this.m_largeLightButton.AutoSize = true;
			this.m_largeLightButton.MinimumSize = new System.Drawing.Size(0, 60);
			this.m_largeLightButton.Name = "m_largeLightButton";
			this.m_largeLightButton.Text = "Large, light";
			this.m_largeLightButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.m_largeLightButton.Click += new System.EventHandler(this.IconButton_Click);
			this.m_smallDarkButton.AutoSize = true;
			this.m_smallDarkButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.m_smallDarkButton.ForeColor = System.Drawing.Color.White;
			this.m_smallDarkButton.MinimumSize = new System.Drawing.Size(0, 60);
			this.m_smallDarkButton.Name = "m_smallDarkButton";
			this.m_smallDarkButton.Text = "Small, dark";
			this.m_smallDarkButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.m_smallDarkButton.UseVisualStyleBackColor = false;
			this.m_smallDarkButton.Click += new System.EventHandler(this.IconButton_Click);
			this.m_largeDarkButton.AutoSize = true;
			this.m_largeDarkButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.m_largeDarkButton.ForeColor = System.Drawing.Color.White;
			this.m_largeDarkButton.MinimumSize = new System.Drawing.Size(0, 60);
			this.m_largeDarkButton.Name = "m_largeDarkButton";
			this.m_largeDarkButton.Text = "Large, dark";
			this.m_largeDarkButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.m_largeDarkButton.UseVisualStyleBackColor = false;
			this.m_largeDarkButton.Click += new System.EventHandler(this.IconButton_Click);
			this.AutoSize = true;
			this.Controls.Add(this.m_flowPanel);
			this.Name = "FourIconControl";
			this.Size = new System.Drawing.Size(400, 70);
			this.m_flowPanel.ResumeLayout(false);
			this.m_flowPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel m_flowPanel;
		private System.Windows.Forms.Button m_smallLightButton;
		private System.Windows.Forms.Button m_largeLightButton;
		private System.Windows.Forms.Button m_smallDarkButton;
		private System.Windows.Forms.Button m_largeDarkButton;
	}
}
