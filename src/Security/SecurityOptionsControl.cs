using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.iLogic.Core;

namespace iLogic.Security
{
    /// <summary>
    /// Configuration settings of the "Code Security" option dialog.
    /// This can be used as a usercontrol in a WinForms or WPF options dialog.
    /// </summary>
    public partial class SecurityOptionsControl : UserControl
    {
        private bool designMode;
        private CommonSettings settings;

        /// <summary>
        /// Construction.
        /// </summary>
        public SecurityOptionsControl()
        {
            // Instances hosted by the designer skip loading settings, scopes and the
            // disabled-rules cache, so designer-only code must not rely on them.
            designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

            InitializeComponent();
            ItalicizeSomeLabels();

            if (!designMode)
            {
                InitializeOptions();
                InitializeScope();
                UpdateEditListOfDisabledRulesButton();
            }
        }

        /// <summary>
        /// Populate the options in this control.
        /// </summary>
        private void InitializeOptions()
        {
            settings = iLogicCentral.Instance.CommonSettings;

            // Rule inspection.
            inspectRulesCheckBox.Checked = settings.RuleInspectionEnabled;
            // Setting Checked raises CheckedChanged only when the value changes, so a stored false
            // would leave the tabs shown. Calling the handler directly keeps visibility in step
            // either way.
            InspectRulesCheckedChanged(inspectRulesCheckBox, EventArgs.Empty);

            // Rules to ignore.

            switch (settings.RulesOnEventsFilter)
            {
                // A value outside these three leaves every button unchecked.
                // GetCurrentRuleEventsOption then reports AllRulesEnabled.
                case RulesOnEventsFilter.AllRulesEnabled: allEventsEnabledButton.Checked = true; break;
                case RulesOnEventsFilter.AfterOpenDisabled: afterOpenDisabled.Checked = true; break;
                case RulesOnEventsFilter.AllEventsDisabled: allEventsDisabledButton.Checked = true; break;
            }
        }

        /// <summary>
        /// Sets the scopes that items are listed by within the tables in this
        /// control.
        /// </summary>
        private void InitializeScope()
        {

            if (!designMode) // If running in Design-Time then this code creates an infinite loop in VS2022.
            {
                documentsListControl.Scope = Autodesk.iLogic.Interfaces.iLogicRuleStorageScope.CurrentDocument;
                projectsListControl.Scope = Autodesk.iLogic.Interfaces.iLogicRuleStorageScope.CurrentProject;
                externalRulesListControl.Scope = Autodesk.iLogic.Interfaces.iLogicRuleStorageScope.ExternalRule;
                externalRuleFoldersListControl.Scope = Autodesk.iLogic.Interfaces.iLogicRuleStorageScope.ExternalRuleFolder;
            }
        }

        private void ItalicizeSomeLabels()
        {
            // One italic font, built from recommendationLabel's font, is shared by both labels.
            Font italicFont = new Font(this.recommendationLabel.Font, FontStyle.Italic);
            this.recommendationLabel.Font = italicFont;
            this.eventsRecommendedLabel.Font = italicFont;
        }

        /// <summary>
        /// Save user's changes to the control to disk.
        /// </summary>
        internal void SaveChanges()
        {
            bool globalConfigModified = false;

            // Rule inspection.
            bool newRuleInspectionEnabled = inspectRulesCheckBox.Checked;
            // Settings are written, and marked for saving, only when the value actually changed.
            if (newRuleInspectionEnabled != settings.RuleInspectionEnabled)
            {
                settings.RuleInspectionEnabled = newRuleInspectionEnabled;
                globalConfigModified = true;

                // Only the off-to-on change resets trust. The predicate always returns true, so
                // compiled code is cleared for every external rule.
                if (newRuleInspectionEnabled)
                {
                    // After the user enables the rule inspection, they may have already
                    // run and trusted rules. We need to make all rules revert to
                    // being non trusted.
                    iLogicCentral.Instance.CodeTable.MarkForRemoveAll();
                    iLogicCentral.Instance.ExternalRules.ClearCompiledCode(r => true);
                }
            }

            // Rules to ignore.
            RulesOnEventsFilter ruleEventsOption = GetCurrentRuleEventsOption();
            if (ruleEventsOption != settings.RulesOnEventsFilter)
            {
                settings.RulesOnEventsFilter = ruleEventsOption;
                globalConfigModified = true;
            }

            // Save settings to the global config file, "iLogic.config".
            if (globalConfigModified)
                StandardAddInServer.Instance.ShareableOptionsManager.Save();

            // Save changes to the Safe List (DocumentSecurity.safe.config, ProjectSecurity.safe.config and ExternalRuleSecurity.safe.config) files.
            this.documentsListControl.SaveChanges();
            // The trusted-location lists save on every OK, whether or not the global settings
            // changed.
            this.projectsListControl.SaveChanges();
            this.externalRulesListControl.SaveChanges();
            this.externalRuleFoldersListControl.SaveChanges();
        }

        /// <summary>
        /// Returns which setting the user selected.
        /// </summary>
        /// <returns></returns>
        private RulesOnEventsFilter GetCurrentRuleEventsOption()
        {
            // If no button is checked, this falls through to AllRulesEnabled.
            if (this.afterOpenDisabled.Checked)
                return RulesOnEventsFilter.AfterOpenDisabled;
            if (this.allEventsDisabledButton.Checked)
                return RulesOnEventsFilter.AllEventsDisabled;
            return RulesOnEventsFilter.AllRulesEnabled;
        }

        private void InspectRulesCheckedChanged(object sender, EventArgs e)
        {
            // Requires the sender to be a CheckBox. Any other sender makes checkBox null and
            // throws on the next line.
            CheckBox checkBox = sender as CheckBox;
            bool enabled = checkBox.Checked;

            locationsTabControl.Enabled = enabled;
            locationsTabControl.Visible = enabled;
            doNotCheckLabel.Visible = enabled;
            editListOfDisabledRulesButton.Visible = enabled;
        }

        private void UpdateEditListOfDisabledRulesButton()
        {
            // The button is usable only while the cache holds at least one rule.
            editListOfDisabledRulesButton.Enabled = DoNotWarnAgainCache.Rules.Count > 0;
        }

        private void editListOfDisabledRulesButton_Click(object sender, EventArgs e)
        {
            using (var editDialog = new DoNotWarnListEditorDialog())
            {
                editDialog.ShowDialog();
            }

            // The editor may have emptied the list, so the button state is recomputed after it
            // closes.
            UpdateEditListOfDisabledRulesButton();
        }

        /// <summary>
        /// Load the data for the tab page that is being selected.
        /// Each  page is populated with an enumeration of items. Before that
        /// occurs program execution is very fast because reading/parsing XML
        /// is more expensive. In the simplest scenario that the user just opens
        /// the option control and clicks OK in a single session, these
        /// enumerations need not run at all.
        /// </summary>
        private void LocationsTabControlSelected(object sender, TabControlEventArgs e)
        {
            // Each list loads only when its tab is selected, so an unopened tab does no loading.
            if (e.TabPage == this.documentsTabPage)
            {
                this.documentsListControl.LoadDataIfRequired();
            }
            else if (e.TabPage == this.projectsTabPage)
            {
                this.projectsListControl.LoadDataIfRequired();
            }
            else if (e.TabPage == this.externalRulesTabPage) 
            {
                this.externalRulesListControl.LoadDataIfRequired();
            }
            else if (e.TabPage == this.externalRuleFoldersTabPage)
            {
                this.externalRuleFoldersListControl.LoadDataIfRequired();
            }
        }
    }
}
