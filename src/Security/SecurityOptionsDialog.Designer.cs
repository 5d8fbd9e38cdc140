using System;
using System.ComponentModel;
using Autodesk.iLogic.Common.Utility;
using Autodesk.iLogic.CommonUI.UI;

namespace iLogic.Security
{
    [PersistWindowState]
    internal class SecurityOptionsDialog : CommonModalDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityOptionsDialog));
            this.securityOptionsControl1 = new SecurityOptionsControl();
            this.SuspendLayout();
            // 
            // securityOptionsControl1
            // 
            resources.ApplyResources(this.securityOptionsControl1, "securityOptionsControl1");
            this.securityOptionsControl1.Name = "securityOptionsControl1";
            // 
            // SecurityOptionsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.securityOptionsControl1);
            this.Name = "SecurityOptionsDialog";
            this.ShowHelpButton = true;
            this.SupportOldTheme = true;
            this.Controls.SetChildIndex(this.securityOptionsControl1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private SecurityOptionsControl securityOptionsControl1;

        #region Private Properties/Routines

        internal IntPtr OwnerDialog { get; set; }

        #endregion

        #region Construction
        public SecurityOptionsDialog()
        {
            InitializeComponent();

            // HIG 2023: Using supported <= 2023 HelpButton & HelpTopic will display <= 2023 Help Button Graphic & no DarkMode support.
            TheHelpButton.SupportLightThemeOnly();
            TheHelpButton.HelpTopic = "About_iLogic.htm";
        }

        #endregion


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (OwnerDialog != IntPtr.Zero)
                WinAPI.SetWindowOwner(this.Handle, OwnerDialog);
        }

        /// <summary>
        /// Save the UI values to the actual configuration store. E.g.,
        /// global.config and *.safe.config files.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        protected override void OnOkButton()
        {
            this.securityOptionsControl1.SaveChanges();
        }
    }
}
