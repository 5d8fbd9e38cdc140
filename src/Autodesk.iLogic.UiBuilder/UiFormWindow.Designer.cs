namespace Autodesk.iLogic.UiBuilder
{
    partial class UiFormWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.itemsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // itemsPanel
            // 
            this.itemsPanel.AutoSize = true;
            this.itemsPanel.ColumnCount = 2;
            this.itemsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.itemsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.itemsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemsPanel.Name = "itemsPanel";
            this.itemsPanel.Padding = new System.Windows.Forms.Padding(8);
            // 
            // UiFormWindow
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(320, 240);
            this.Controls.Add(this.itemsPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UiFormWindow";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel itemsPanel;
    }
}
