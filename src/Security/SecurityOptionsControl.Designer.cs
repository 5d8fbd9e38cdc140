namespace iLogic.Security
{
    partial class SecurityOptionsControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityOptionsControl));
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.operationGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.recommendationLabel = new System.Windows.Forms.Label();
            this.doNotCheckLabel = new System.Windows.Forms.Label();
            this.locationsTabControl = new System.Windows.Forms.TabControl();
            this.documentsTabPage = new System.Windows.Forms.TabPage();
            this.documentsListControl = new iLogic.Security.SecurityItemListControl();
            this.projectsTabPage = new System.Windows.Forms.TabPage();
            this.projectsListControl = new iLogic.Security.ProjectsListControl();
            this.externalRulesTabPage = new System.Windows.Forms.TabPage();
            this.externalRulesListControl = new iLogic.Security.SecurityItemListControl();
            this.externalRuleFoldersTabPage = new System.Windows.Forms.TabPage();
            this.externalRuleFoldersListControl = new iLogic.Security.SecurityItemListControl();
            this.topRowLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.inspectRulesCheckBox = new System.Windows.Forms.CheckBox();
            this.editListOfDisabledRulesButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.eventRulesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.allEventsEnabledButton = new System.Windows.Forms.RadioButton();
            this.allEventsDisabledButton = new System.Windows.Forms.RadioButton();
            this.afterOpenDisabled = new System.Windows.Forms.RadioButton();
            this.eventsRecommendedLabel = new System.Windows.Forms.Label();
            this.mainTableLayoutPanel.SuspendLayout();
            this.operationGroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.locationsTabControl.SuspendLayout();
            this.documentsTabPage.SuspendLayout();
            this.projectsTabPage.SuspendLayout();
            this.externalRulesTabPage.SuspendLayout();
            this.externalRuleFoldersTabPage.SuspendLayout();
            this.topRowLayoutPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.eventRulesTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
            this.mainTableLayoutPanel.Controls.Add(this.operationGroupBox, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.groupBox1, 0, 1);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            // 
            // operationGroupBox
            // 
            resources.ApplyResources(this.operationGroupBox, "operationGroupBox");
            this.operationGroupBox.Controls.Add(this.tableLayoutPanel2);
            this.operationGroupBox.Name = "operationGroupBox";
            this.operationGroupBox.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.recommendationLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.doNotCheckLabel, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.locationsTabControl, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.topRowLayoutPanel, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // recommendationLabel
            // 
            resources.ApplyResources(this.recommendationLabel, "recommendationLabel");
            this.recommendationLabel.Name = "recommendationLabel";
            // 
            // doNotCheckLabel
            // 
            resources.ApplyResources(this.doNotCheckLabel, "doNotCheckLabel");
            this.doNotCheckLabel.Name = "doNotCheckLabel";
            // 
            // locationsTabControl
            // 
            this.locationsTabControl.Controls.Add(this.documentsTabPage);
            this.locationsTabControl.Controls.Add(this.projectsTabPage);
            this.locationsTabControl.Controls.Add(this.externalRulesTabPage);
            this.locationsTabControl.Controls.Add(this.externalRuleFoldersTabPage);
            resources.ApplyResources(this.locationsTabControl, "locationsTabControl");
            this.locationsTabControl.Name = "locationsTabControl";
            this.locationsTabControl.SelectedIndex = 0;
            this.locationsTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.LocationsTabControlSelected);
            // 
            // documentsTabPage
            // 
            this.documentsTabPage.Controls.Add(this.documentsListControl);
            resources.ApplyResources(this.documentsTabPage, "documentsTabPage");
            this.documentsTabPage.Name = "documentsTabPage";
            this.documentsTabPage.UseVisualStyleBackColor = true;
            // 
            // documentsListControl
            // 
            resources.ApplyResources(this.documentsListControl, "documentsListControl");
            this.documentsListControl.Name = "documentsListControl";
            this.documentsListControl.Scope = default(Autodesk.iLogic.Interfaces.iLogicRuleStorageScope);
            // 
            // projectsTabPage
            // 
            this.projectsTabPage.Controls.Add(this.projectsListControl);
            resources.ApplyResources(this.projectsTabPage, "projectsTabPage");
            this.projectsTabPage.Name = "projectsTabPage";
            this.projectsTabPage.UseVisualStyleBackColor = true;
            // 
            // projectsListControl
            // 
            resources.ApplyResources(this.projectsListControl, "projectsListControl");
            this.projectsListControl.Name = "projectsListControl";
            this.projectsListControl.Scope = default(Autodesk.iLogic.Interfaces.iLogicRuleStorageScope);
            // 
            // externalRulesTabPage
            // 
            this.externalRulesTabPage.Controls.Add(this.externalRulesListControl);
            resources.ApplyResources(this.externalRulesTabPage, "externalRulesTabPage");
            this.externalRulesTabPage.Name = "externalRulesTabPage";
            this.externalRulesTabPage.UseVisualStyleBackColor = true;
            // 
            // externalRulesListControl
            // 
            resources.ApplyResources(this.externalRulesListControl, "externalRulesListControl");
            this.externalRulesListControl.Name = "externalRulesListControl";
            this.externalRulesListControl.Scope = default(Autodesk.iLogic.Interfaces.iLogicRuleStorageScope);
            // 
            // externalRuleFoldersTabPage
            // 
            this.externalRuleFoldersTabPage.Controls.Add(this.externalRuleFoldersListControl);
            resources.ApplyResources(this.externalRuleFoldersTabPage, "externalRuleFoldersTabPage");
            this.externalRuleFoldersTabPage.Name = "externalRuleFoldersTabPage";
            this.externalRuleFoldersTabPage.UseVisualStyleBackColor = true;
            // 
            // externalRuleFoldersListControl
            // 
            resources.ApplyResources(this.externalRuleFoldersListControl, "externalRuleFoldersListControl");
            this.externalRuleFoldersListControl.Name = "externalRuleFoldersListControl";
            this.externalRuleFoldersListControl.Scope = default(Autodesk.iLogic.Interfaces.iLogicRuleStorageScope);
            // 
            // topRowLayoutPanel
            // 
            resources.ApplyResources(this.topRowLayoutPanel, "topRowLayoutPanel");
            this.topRowLayoutPanel.Controls.Add(this.inspectRulesCheckBox, 0, 0);
            this.topRowLayoutPanel.Controls.Add(this.editListOfDisabledRulesButton, 1, 0);
            this.topRowLayoutPanel.Name = "topRowLayoutPanel";
            // 
            // inspectRulesCheckBox
            // 
            resources.ApplyResources(this.inspectRulesCheckBox, "inspectRulesCheckBox");
            this.inspectRulesCheckBox.Name = "inspectRulesCheckBox";
            this.inspectRulesCheckBox.UseVisualStyleBackColor = true;
            this.inspectRulesCheckBox.CheckedChanged += new System.EventHandler(this.InspectRulesCheckedChanged);
            // 
            // editListOfDisabledRulesButton
            // 
            resources.ApplyResources(this.editListOfDisabledRulesButton, "editListOfDisabledRulesButton");
            this.editListOfDisabledRulesButton.Name = "editListOfDisabledRulesButton";
            this.editListOfDisabledRulesButton.UseVisualStyleBackColor = true;
            this.editListOfDisabledRulesButton.Click += new System.EventHandler(this.editListOfDisabledRulesButton_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.eventRulesTableLayoutPanel);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // eventRulesTableLayoutPanel
            // 
            resources.ApplyResources(this.eventRulesTableLayoutPanel, "eventRulesTableLayoutPanel");
            this.eventRulesTableLayoutPanel.Controls.Add(this.allEventsEnabledButton, 0, 0);
            this.eventRulesTableLayoutPanel.Controls.Add(this.allEventsDisabledButton, 0, 2);
            this.eventRulesTableLayoutPanel.Controls.Add(this.afterOpenDisabled, 0, 1);
            this.eventRulesTableLayoutPanel.Controls.Add(this.eventsRecommendedLabel, 1, 1);
            this.eventRulesTableLayoutPanel.Name = "eventRulesTableLayoutPanel";
            // 
            // allEventsEnabledButton
            // 
            resources.ApplyResources(this.allEventsEnabledButton, "allEventsEnabledButton");
            this.allEventsEnabledButton.Name = "allEventsEnabledButton";
            this.allEventsEnabledButton.TabStop = true;
            this.allEventsEnabledButton.UseVisualStyleBackColor = true;
            // 
            // allEventsDisabledButton
            // 
            resources.ApplyResources(this.allEventsDisabledButton, "allEventsDisabledButton");
            this.allEventsDisabledButton.Name = "allEventsDisabledButton";
            this.allEventsDisabledButton.TabStop = true;
            this.allEventsDisabledButton.UseVisualStyleBackColor = true;
            // 
            // afterOpenDisabled
            // 
            resources.ApplyResources(this.afterOpenDisabled, "afterOpenDisabled");
            this.afterOpenDisabled.Name = "afterOpenDisabled";
            this.afterOpenDisabled.TabStop = true;
            this.afterOpenDisabled.UseVisualStyleBackColor = true;
            // 
            // eventsRecommendedLabel
            // 
            resources.ApplyResources(this.eventsRecommendedLabel, "eventsRecommendedLabel");
            this.eventsRecommendedLabel.Name = "eventsRecommendedLabel";
            // 
            // SecurityOptionsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "SecurityOptionsControl";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.operationGroupBox.ResumeLayout(false);
            this.operationGroupBox.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.locationsTabControl.ResumeLayout(false);
            this.documentsTabPage.ResumeLayout(false);
            this.projectsTabPage.ResumeLayout(false);
            this.externalRulesTabPage.ResumeLayout(false);
            this.externalRuleFoldersTabPage.ResumeLayout(false);
            this.topRowLayoutPanel.ResumeLayout(false);
            this.topRowLayoutPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.eventRulesTableLayoutPanel.ResumeLayout(false);
            this.eventRulesTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.GroupBox operationGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox inspectRulesCheckBox;
        private System.Windows.Forms.Label recommendationLabel;
        private System.Windows.Forms.Label doNotCheckLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label eventsRecommendedLabel;
        private System.Windows.Forms.RadioButton allEventsDisabledButton;
        private System.Windows.Forms.RadioButton afterOpenDisabled;
        private System.Windows.Forms.RadioButton allEventsEnabledButton;
        private System.Windows.Forms.TabControl locationsTabControl;
        private System.Windows.Forms.TabPage projectsTabPage;
        private System.Windows.Forms.TabPage externalRuleFoldersTabPage;
        private System.Windows.Forms.TableLayoutPanel eventRulesTableLayoutPanel;
        private System.Windows.Forms.TabPage documentsTabPage;
        private SecurityItemListControl documentsListControl;
        private System.Windows.Forms.TabPage externalRulesTabPage;
        private ProjectsListControl projectsListControl;
        private SecurityItemListControl externalRulesListControl;
        private SecurityItemListControl externalRuleFoldersListControl;
        private System.Windows.Forms.TableLayoutPanel topRowLayoutPanel;
        private System.Windows.Forms.Button editListOfDisabledRulesButton;
    }
}
