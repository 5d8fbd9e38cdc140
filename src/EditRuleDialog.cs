/*
 * Implements the rule editing dialog's load, layout, save, close and model-tree behavior. OnLoad
 * decides which option groups and icon controls appear for the current rule and applies theme
 * colors. OnShown then sets the highlighted line, the tree icons and the parameters menu. Save and
 * OK both start the rule transaction, compile, write the editor text back and persist the rule
 * options; OK also closes with DialogResult.OK and can ask for the rule to run afterwards. A
 * Cancel close may prompt to save, then stores splitter and editor settings. The parameters and
 * components trees are filled from Inventor browser panes when their tab is first selected, and
 * deeper nodes are added on expansion.
 */
using iLogic.CustomButtonDefinition;
using iLogic.MainDialogs;
using iLogic.RuleStorage;
using iLogic.Utility;
using Autodesk.iLogic.Common.Utility;
using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.Core;
using Autodesk.iLogic.Interfaces;
using Inventor;
using Autodesk.iLogic.RuleEditor;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using iLogic.FileTree;
using DevExpress.XtraTreeList;
using System;
using ActiproSoftware.Windows.Themes;

namespace iLogic
{
    partial class EditRuleDialog : ThemeableCommonForm
    {
        /// <summary>
        /// In this code only OK_Button_Click sets this, and only when compilation returned 0, so
        /// the caller can run the rule once the dialog has closed.
        /// </summary>
        internal bool RunRuleAfterClosing
        {
            get;
            set;
        }

        #region Form Methods

        protected override void OnLoad(EventArgs e)
        {
            // Do most form load tasks here, not in the constructor - makes for a more responsive UI

            base.OnLoad(e);

            FormCover.AdvanceProgress();

            ActiveControl = RuleTextBox;

            SnippetTreesInit();

            // Restores the saved capture choice; OnFormClosing writes the checkbox back to the
            // same setting.
            CheckBoxCaptureDynaCompo.Checked = Properties.Settings.Default.EditRuleDynaParamInCompo;

            if (m_rootIsAssem == false)     // Only show for assemblies
            {
                groupControl_Options_ParamCaptureSyntax.Hide();
                CheckBoxCaptureDynaCompo.Hide();
            }

            if (CurrentRuleIsExternal())   // Don't show for external rules
            {
                groupControl_Options_DocBehavior.Hide();
                CheckBoxLegacyRuleRunningOrder.Hide();
            }

            // Icon editing is wired only when the rule has a nonempty filename. The button manager
            // is told to ignore that path while the dialog is open, and OnFormClosing sets it back
            // to null.
            if (CurrentRuleCanHaveIcons()) // Hide for embedded or external event triggers
            {
                string filename = CurrentRuleFilename();
                if (!string.IsNullOrEmpty(filename))
                {
                    CustomButtonDefinition.ExternalRulesButtonManager.Instance.RulePathToIgnore = filename;
                    fourIconControl1.TargetItemFilename = filename;
                    // Each icon change refreshes the ribbon button and browser icons for this rule
                    // file.
                    fourIconControl1.IconChangeNotify = delegate
                    {
                        CustomButtonDefinition.ExternalRulesButtonManager.Instance.UpdateButtonAndBrowserIcons(filename, null);
                    };

                    // A read-only rule file keeps its icon group visible but not editable.
                    if (FileUtility.IsFileReadOnly(filename))
                    {
                        fourIconControl1.Enabled = false;
                    }
                }
            }
            else
                groupControl_Options_Icons.Hide();

            RuleTextBox.DocumentTitle = m_ruleName;
            SetDialogTitle(m_ruleName);
            // Pairs with SaveEditorState in OnFormClosing, so editor settings carry over between
            // dialog sessions.
            RuleTextBox.RestoreEditorState();
            RuleTextBox.RestoreHeaderEditorIsVisibleDefaultState();
            // isLoaded gates OnLayout, so splitter restore and tab layout only start once this
            // point is reached.
            isLoaded = true;

            // Subscribed only after the title and editor state are set, so change events raised by
            // that setup never reach MarkRuleAsModified.
            RuleTextBox.DocumentIsModifiedChanged += DocumentIsModifiedChanged;

            // The remaining steps apply theme colors: nested panels, table layouts and labels are
            // made transparent so the themed background of their container shows through.
            BackColor = ThemeState.DialogBackgroundColor;

            m_buttonAreaPanel.BackColor = Color.Transparent;

            TableLayoutCompoNames.BackColor = ThemeState.ControlBackgroundColor;
            TabPageCompoNames.BackColor = Color.Transparent;


            SplitContainerBase.BackColor = Color.Transparent;
            SplitContainerBase.Panel1.BackColor = Color.Transparent;
            SplitContainerBase.Panel2.BackColor = Color.Transparent;

            SplitContainerModelTab.Panel2.BackColor = ThemeState.ControlBackgroundColor;
            SplitContainerFileTreeTab.Panel2.BackColor = ThemeState.ControlBackgroundColor;

            logLevelControls.ApplyTheme();

            panelControl_RuleTextBox.Appearance.BorderColor = ThemeState.BorderColor;

            WinFormsTheme.SetDefaultValues(TabControl1);

            TabOptions2.BackColor = ThemeState.ControlBackgroundColor;
            TabSearch.BackColor = ThemeState.ControlBackgroundColor;

            tableLayoutPanelWizardsTab.BackColor = ThemeState.ControlBackgroundColor;


            TableLayoutPanelSearchTab.BackColor = ThemeState.ControlBackgroundColor;
            tableLayoutPanelFindButtons.BackColor = Color.Transparent;
            tableLayoutPanelReplaceButtons.BackColor = Color.Transparent;
            tableLayoutPanelMatchCheckboxes.BackColor = Color.Transparent;
            labelFindWhat.BackColor = Color.Transparent;
            labelReplaceWith.BackColor = Color.Transparent;
            radioGroupReplace.BackColor = Color.Transparent;

            m_optionsLayoutPanel.BackColor = ThemeState.ControlBackgroundColor;
            tableLayoutPanel_Options_Sub1.BackColor = Color.Transparent;
            tableLayoutPanel_Options_Sub2.BackColor = Color.Transparent;
            tableLayoutPanel_Options_Sub3.BackColor = Color.Transparent;
            tableLayoutPanel_Options_Sub4.BackColor = Color.Transparent;
            labelSyntaxColoring.BackColor = Color.Transparent;


            WinFormsTheme.SetDefaultValues(TabControlForCompos, ThemeState.ControlBackgroundColor);
            WinFormsTheme.SetDefaultValues(treeListComponents, true);
            WinFormsTheme.SetDefaultValues(treeListCompoParams, false);
            WinFormsTheme.SetDefaultValues(treeListComponentNames, true);
            WinFormsTheme.SetDefaultValues(treeListDocuments, true);
            WinFormsTheme.SetDefaultValues(treeListFileParams, false);
            WinFormsTheme.SetDefaultValues(treeListFilesList, true);
            WinFormsTheme.SetDefaultValues(treeListCompileErrors, true);
            WinFormsTheme.SetDefaultValues(treeListCompileWarnings, true);
        }


        /// <summary>
        /// Formats the localized title resource with the rule name in the current culture.
        /// </summary>
        internal void SetDialogTitle(string ruleName)
        {
            Text = string.Format(CultureInfo.CurrentCulture, My.Resources.Titles.EditRuleDialogTitle, ruleName);
        }


        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // Do some layout stuff here, not in the constructor - needs to be done after a Dialog
            // update causes the dialog to update again

            if (isLoaded && !InDesignMode)  // Don't do if in VS designer
            {
                // Runs on every layout pass after load, so splitter distances are reapplied from
                // the saved settings each time.
                RestoreSplitterSettings();
                LayoutSearchReplaceTab();
                LayoutWizardTab();
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            // The null checks let this run before those fields are assigned; the form font is
            // copied to the docking captions and snippet tabs before the base handler runs.
            if (barAndDockingController1 != null)
			{
                barAndDockingController1.AppearancesDocking.PanelCaption.Font = Font;
                barAndDockingController1.AppearancesDocking.PanelCaptionActive.Font = Font;
			}
            if (SnippetsTabControl1 != null)
			{
                SnippetsTabControl1.Font = Font;

            }
            base.OnFontChanged(e);
        }

        protected override DevExpress.Skins.XtraForm.FormPainter CreateFormBorderPainter()
        {
             return new MyPainter(this, LookAndFeel);
        }

        #endregion


        /// <summary>
        /// OnShown passes this line to RuleTextBox.HiliteInit, so it must be set before the dialog
        /// is shown.
        /// </summary>
        internal int CurrentLineNum { get { return m_currentLineNum; } set { m_currentLineNum = value; } }

        /// <summary>
        /// Copies rule options into the Options checkboxes; the silent checkbox is the inverse of
        /// NoisyOperation. GetRuleFlags writes the same flags back in reverse, so the two must stay
        /// in step whenever a flag is added.
        /// </summary>
        internal void SetRuleFlags(RuleOptions flagsEtc)
        {
            CheckBoxSuppressed.Checked = flagsEtc.IsSuppressed;
            CheckBoxFireOthersImmed.Checked = flagsEtc.FireOthersImmediately;
            CheckBoxNotAutomatic.Checked = flagsEtc.DoNotFireOnParamChange;
            CheckBoxSilentOperation.Checked = !flagsEtc.NoisyOperation;
            CheckBoxStraightVB.Checked = flagsEtc.IsStraightVb;

            // OK saves and runs, so it is enabled only when running after edit is allowed and the
            // rule is not suppressed. A suppressed rule can still be saved with Save but not run
            // from here.
            OK_Button.Enabled = m_allowRunAfterEdit && !flagsEtc.IsSuppressed;
        }

        /// <summary>
        /// QuickRunMode has no checkbox and is forced on every time the options are read back.
        /// </summary>
        internal void GetRuleFlags(RuleOptions flagsEtc)
        {
            flagsEtc.QuickRunMode = true;
            flagsEtc.IsSuppressed = CheckBoxSuppressed.Checked;
            flagsEtc.FireOthersImmediately = CheckBoxFireOthersImmed.Checked;
            flagsEtc.DoNotFireOnParamChange = CheckBoxNotAutomatic.Checked;
            flagsEtc.NoisyOperation = !CheckBoxSilentOperation.Checked;
            flagsEtc.IsStraightVb = CheckBoxStraightVB.Checked;
        }

        internal void AddCustomSnippet(CodeSnippet snippet)
        {
            m_customSnippetsControl.AddCustomSnippet(snippet);
        }


        /// <summary>
        /// Drops the rule list and both containers. SaveExtendedRuleData reads m_evalCont, so this
        /// must come after every save path.
        /// </summary>
        private void Detach()
        {
            if (null != m_rulesList)
                m_rulesList.Clear();
            m_rulesList = null;

            m_evalCont = null;
            m_paramsCont = null;
        }


        private void RestoreSplitterSettings()
        {
            // Saved values of 20 pixels or less are ignored; for example, a setting of 0 leaves
            // the designer's splitter position in place.
            if (Properties.Settings.Default.EditRuleTopHgt > 20)
            {
                SplitContainerBase.SplitterDistance = Properties.Settings.Default.EditRuleTopHgt;
            }

            // The components-width setting alone decides whether both tab splitters are restored.
            if (Properties.Settings.Default.EditRuleComponentsTreeWidth > 20)
            {
                SplitContainerFileTreeTab.SplitterDistance = Properties.Settings.Default.EditRuleParameterTreeWidth;
                SplitContainerModelTab.SplitterDistance = Properties.Settings.Default.EditRuleComponentsTreeWidth;
                treeListComponents.UpdateWidth(false);   // Needed or it doesn't actually change size
            }
        }

        /// <summary>
        /// True while the form is hosted by the Visual Studio designer rather than running.
        /// </summary>
        private static bool InDesignMode
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }

        #region Menu Item Handling   - Save

        private void DocumentIsModifiedChanged(object sender, EventArgs e)
        {
            // When RespondToDocumentIsModifiedChanged is false, editor modification events are
            // ignored and the Save button is left as it is.
            if (RespondToDocumentIsModifiedChanged)
            {
                MarkRuleAsModified();
            }
        }

        /// <summary>
        /// Read-only rules never change state. Otherwise the buttons update only when the flag
        /// actually changes, unless ensureButtonState forces a refresh. For example, modified=true
        /// enables Save and captions the other button Cancel; modified=false disables Save and
        /// shows Close.
        /// </summary>
        private void MarkRuleAsModified(bool modified = true, bool ensureButtonState = false)
        {
            if (!m_ruleReadOnly && (m_ruleModified != modified || ensureButtonState))
            {
                m_ruleModified = modified;

                Save_Button.Enabled = modified;

                Cancel_Button.Text = modified ? My.Resources.Titles.Cancel : My.Resources.Titles.Close;
            }
        }

        private void OnSaveButtonClicked(object sender, EventArgs e)
        {
            // Makes the handler a no-op while Save is disabled, which is the case for an
            // unmodified rule.
            if (!Save_Button.Enabled)
            {
                return;
            }

            // Started before compiling and saving so that all of these changes fall inside the
            // transaction; OnFormClosing ends it.
            m_ruleTransaction.EnsureStarted();

            // The compile result is ignored here, unlike in OK: the rule and its options are saved
            // even when compilation fails.
            RuleCompile();
            SaveExtendedRuleData();

            if (!m_ruleReadOnly)
            {
                // Editor text is written back only for writable rules; options and custom snippets
                // are saved either way.
                RuleTextBox.SaveDocument();
            }

            m_customSnippetsControl.SaveChanges();

            MarkRuleAsModified(false);
            RuleTextBox.Focus();
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            m_ruleTransaction.EnsureStarted();

            // Compiles first and saves the editor text whatever the result; only a result of 0 or
            // -3 goes on to save the options and close.
            int retVal = RuleCompile();

            if (!m_ruleReadOnly)
            {
                RuleTextBox.SaveDocument();
            }

            // On any other result the dialog stays open. Save is disabled because the text has
            // already been written back.
            if (retVal != 0 && retVal != -3)  // -3 means no ID, but we don't want it to fail the save
            {
                MarkRuleAsModified(false);
                return;
            }

            SaveExtendedRuleData();

            m_customSnippetsControl.SaveChanges();

            // Setting OK before Close makes OnFormClosing skip the save prompt, which applies only
            // to a Cancel result.
            DialogResult = DialogResult.OK;
            // A -3 result still closes with OK but does not ask for the rule to run.
            if (retVal != -3)
                RunRuleAfterClosing = true;
            Close();
        }

        private void SaveExtendedRuleData()
        {
            ILmiRule rule = m_evalCont.Rule;
            RuleOptions flagsEtc = rule.RuleOptions;

            // The checkboxes describe the rule being edited, so they are copied into the options
            // only when the evaluated rule is that rule.
            if (rule == m_currentRule.Rule)
                GetRuleFlags(flagsEtc);
            m_ruleTransaction.EnsureStarted();

            // A suppressed rule has its runtime data and its compiled assembly cleared, so nothing
            // stale stays loaded for it.
            if (flagsEtc.IsSuppressed)
            {
                RuleEditAndRun.RuleClearRuntimeData(rule, iLogicCentral.Instance, false);
                RuleEditAndRun.ClearCodeAssembly(rule, iLogicCentral.Instance);
            }

            RuleEditAndRun.RuleSaveStateAfterChange(m_evalCont);

            if (rule is RuleInDocument)
                DocumentRuleListUtil.RuleLanguage(m_doc, StandardAddInServer.Instance.Application, true);
        }

        #endregion

        #region OK/Cancel button Handling

        private void Cancel_Button_Click(Object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Returns true to keep the dialog open. With unsaved changes, No closes without saving,
        /// Cancel keeps the dialog open, and Yes runs the OK path; if that path leaves DialogResult
        /// other than OK, as after a failed compile, the dialog stays open.
        /// </summary>
        private bool ShouldWeCancelClose()
        {
            if (AnyRulesChanged())
            {
                PromptMessageRestrictionsEnum restrictions = PromptMessageRestrictionsEnum.kNoCancel;

                DialogResult answer = PromptUtil.ShowPrompt(
                    My.Resources.StringsA1.SaveChangesToTheRuleQuestion,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Warning,
                    restrictions);

                if (DialogResult.Cancel == answer)
                {
                    return true;
                }
                if (DialogResult.Yes == answer)
                {
                    // Reset first so the check below reflects only what OK_Button_Click did.
                    DialogResult = DialogResult.None;
                    OK_Button_Click(null, null);
                    if (DialogResult != DialogResult.OK)
                        return true;
                }
            }
            return false;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Ended before the prompt; answering Yes goes through OK_Button_Click, which calls
            // EnsureStarted again.
            m_ruleTransaction.End();

            // Only a Cancel close prompts, since OK has already saved. Closing a form shown with
            // ShowDialog from its title bar also yields Cancel, so that prompts as well.
            if (DialogResult == DialogResult.Cancel && ShouldWeCancelClose())
            {
                e.Cancel = true;
                return;
            }

            // From here on the close goes ahead, so the button manager stops ignoring this rule's
            // file.
            CustomButtonDefinition.ExternalRulesButtonManager.Instance.RulePathToIgnore = null;

            ReleaseTrees();

            ParametersMenuClose();

            // Placed after every save path, since SaveExtendedRuleData needs m_evalCont.
            Detach();

            if (m_paramLimitsDialog != null)
                m_paramLimitsDialog.Close();

            // A failure while storing settings shows a warning instead of stopping the close.
            try
            {
                // Splitter distances are stored only from a normal window, so maximized or
                // minimized layouts never overwrite them.
                if (WindowState == FormWindowState.Normal)
                {
                    Properties.Settings.Default.EditRuleTopHgt = SplitContainerBase.SplitterDistance;

                    Properties.Settings.Default.EditRuleParameterTreeWidth = SplitContainerFileTreeTab.SplitterDistance;
                    Properties.Settings.Default.EditRuleComponentsTreeWidth = SplitContainerModelTab.SplitterDistance;
                }
                Properties.Settings.Default.EditRuleDynaParamInCompo = CheckBoxCaptureDynaCompo.Checked;
                SnippetTreesSaveSettings();
                ModelTreeSaveChoice();
                RuleTextBox.SaveEditorState();
            }
            catch
            {
                MessageUtil.ShowWarningMessage(My.Resources.ExceptionMsgs.ThereWasAProblemUsingYourRuleEditorDialogSettings);
            }

            SyntaxEditorLanguage.ClearProjectSourceFiles();
            TempFiles.Clear();

            if (ThemeState.IsDarkTheme)
            {
                ThemeManager.AreNativeThemesEnabled = false;
            }

            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Disposes the image list and the lazy-loading enumerators once the form is gone; each
            // field is nulled, so a second call does nothing.
            if (m_treeImageList != null)
            {
                m_treeImageList.Dispose();
                m_treeImageList = null;
            }
            if (_docFileEnumerator != null)
            {
                _docFileEnumerator.Dispose();
                _docFileEnumerator = null;
            }
            if (_browserNodeEnumerator != null)
            {
                _browserNodeEnumerator.Dispose();
                _browserNodeEnumerator = null;
            }
            base.OnFormClosed(e);
        }

        protected override void OnShown(EventArgs e)
        {
            // Highlights the line set through CurrentLineNum.
            RuleTextBox.HiliteInit(m_currentLineNum);
            RuleTextBox.Select();
            // Tree icons are seeded here; the trees themselves are filled only when their tab is
            // selected, which happens after this.
            TreeView_IconsInit();
            ParametersMenuInit();

            fourIconControl1.EnsureSameWidth();

            // The model tree's initial choice is applied only when UpdateErrorLists returns false.
            if (!UpdateErrorLists())
                ModelTreeInitialChoice();

            // Make sure the RuleTextBox is the ActiveControl, although it can take a few ms showing all the icons on the Rule Tab for them to Activate
            // Setting this here seems to make sure that it works (otherwise when the slow part of OnShown has finished it will focus on another icon in the Rule tab)
            ActiveControl = RuleTextBox;

            ApplyTheme();

            base.OnShown(e);
        }

        #endregion


        #region Parameters, Components, Files   - Tree & ListView Population

        private void TreeViewParameters_Fill()
        {
            // The shown flag limits the fill to once per dialog, however often the tab is
            // selected.
            if (m_paramTreeShown)
                return;

            TreeView_Fill(treeListDocuments);
            m_paramTreeShown = true;
        }


        private void TreeViewComponents_Fill()
        {
            if (m_compoTreeShown)
                return;

            TreeView_Fill(treeListComponents);
            m_compoTreeShown = true;
        }


        /// <summary>
        /// Parameters, Components and Files are filled only on their first selection; Search and
        /// Options re-check their height on every selection.
        /// </summary>
        private void TabControl1_Selected(object sender, TabPageEventArgs e)
        {
            if (object.ReferenceEquals(e.Page, TabParameters) && !m_paramTreeShown)
            {
                TreeViewParameters_Fill();
            }
            else if (object.ReferenceEquals(e.Page, TabComponents) && !m_compoTreeShown)
            {
                TreeViewComponents_Fill();
            }
            else if (object.ReferenceEquals(e.Page, TabFiles) && !m_fileListShown)
            {
                ListViewFiles_Fill();
                m_fileListShown = true;
            }
            else if (object.ReferenceEquals(e.Page, TabSearch))
            {
                TabSearchEnsureHeight();
            }
            else if (object.ReferenceEquals(e.Page, TabOptions2))
            {
                TabOptionsEnsureHeight();
            }
        }

        private void TreeView_IconsInit()
        {
            // Clearing and reseeding puts the fixed icons ahead of every browser icon that
            // AddTreeImage appends later. For assemblies a part icon follows the parameters icon.
            m_treeImageList.Images.Clear();
            Bitmap icon = ThemeState.IsDarkTheme ? Resources.RuleEditorDarkImages.ParamNodeInv : Resources.RuleEditorLightImages.ParamNodeInv;
            m_treeIconInvParams = TreeUtil.AddTreeImage(icon, m_treeImageList);

            if (m_doc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                TreeUtil.AddTreeImage(ThemeState.IsDarkTheme ? Resources.RuleEditorDarkImages.PartDoc : Resources.RuleEditorLightImages.PartDoc, m_treeImageList);
        }


        private void TreeView_Fill(TreeList treeViewA)
        {
            // FillInit begins the unbound load and this method ends it, so the tree list redraws
            // once for the whole fill.
            TreeView_FillInit(treeViewA);
            TreeView_FillAll(treeViewA);
            treeViewA.EndUnboundLoad();
        }

        private void TreeView_FillInit(TreeList treeViewA)
        {
            treeViewA.BeginUnboundLoad();
            treeViewA.Nodes.Clear();
            treeViewA.StateImageList = m_treeImageList;
        }

        private void TreeView_FillAll(TreeList treeViewA)
        {
            // Set first because AddTreeNodeCopy and BeforeExpand compare it with
            // treeListComponents to choose between parameters and components behavior.
            m_curTreeView = treeViewA;
            TreeListNode nodRoot = TreeView_AddDoc(treeViewA.Nodes, m_doc, true);
            if (nodRoot == null)
                return;

            // For an assembly's parameters tree, the scanned documents are not added now. An
            // enumerator over them is kept, and the file tree loads more entries as it scrolls.
            if (m_doc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject && m_curTreeView == treeListDocuments)
            {
                _docFileEnumerator = m_paramsCont.DocsScanned.GetEnumerator();
                InitializeFileTreeLoadOnScroll();
            }

            // Makes TreeViewModel_BeforeExpand skip the expansion of the root that follows, since
            // the root's children are already in place.
            m_inAutoExpand = true;
            nodRoot.Expand();
        }


        private TreeListNode TreeView_AddDoc(TreeListNodes parent, Document doc, bool doRecurse)
        {
            // Uses the first browser pane whose internal name matches one of the three names
            // below. A document with no such pane yields null, and the tree stays empty.
            if (doc.BrowserPanes != null)
            {
                foreach (BrowserPane objPane in doc.BrowserPanes)
                {
                    if (objPane != null)
                    {
                        if (objPane.InternalName == "AmBrowserArrangement")  // For Assembly and Part
                            return TreeView_AddDocPane(parent, doc, objPane, doRecurse);
                        if (objPane.InternalName == "PmDefault")  // For drawings
                            return TreeView_AddDocPane(parent, doc, objPane, doRecurse);
                        if (objPane.InternalName == "DlHierarchy") // For drawings
                            return TreeView_AddDocPane(parent, doc, objPane, doRecurse);
                    }
                }
            }
            return null;
        }

        private TreeListNode TreeView_AddDocPane(TreeListNodes parent, Document doc, BrowserPane objBrowserPane,
            bool doRecurse)
        {
            BrowserNode objBrowserNode = objBrowserPane.TopNode;
            return AddTreeNodeCopy(parent, objBrowserNode, doc, 0, doRecurse);
        }

        /// <summary>
        /// Copies one browser node into the tree list and, for the edited document's root, its
        /// children. It returns null when the node is unwanted, uninteresting or has no native
        /// definition, so callers must allow for null.
        /// </summary>
        private TreeListNode AddTreeNodeCopy(TreeListNodes parent, BrowserNode sourceNode, Document doc, int level, bool doRecurse)
        {
            NativeObjectFromBrowser nofb = new NativeObjectFromBrowser(sourceNode);

            if (!nofb.WantedInRuleEditor(m_curTreeView == treeListComponents))
                return null;

            BrowserNodeInterest interest = nofb.IsInteresting(m_curTreeView == treeListComponents);
            if (interest == BrowserNodeInterest.UninterestingToUs)
                return null;

            NativeBrowserNodeDefinition nodeDefinition = sourceNode.BrowserNodeDefinition as NativeBrowserNodeDefinition;

            if (nodeDefinition == null)
                return null;

            stdole.IPictureDisp pict = nodeDefinition.Icon;
            string objectName = TreeUtil.NativeObjectName(sourceNode, nofb.NativeObject);

            // Every added node appends its icon to the shared image list, so the list grows with
            // each node copied.
            int iconIndex = AddTreeImage(pict);

            TreeListNode childNode = parent.Add(objectName);
            childNode.StateImageIndex = iconIndex;

            // Attach browser node to treeNode.Tag, so we can update when selected
            childNode.Tag = sourceNode;

            bool isFirstLevelNodeWithParametersAdded = false;
            // Only the root of the edited document gets its parameters added directly; deeper
            // nodes get theirs on expansion.
            if (level == 0 && doc == m_doc)
            {
                AddParametersUnderNode(childNode, doc);
                isFirstLevelNodeWithParametersAdded = true;
            }

            int browserChildrenCount = sourceNode.BrowserNodes.Count;

            // Expandable nodes get both icon indices recorded. Since && binds tighter than ||, the
            // count of 7 applies only to work points; for example, a work feature with 2 children
            // qualifies but a work point with 2 does not.
            if (browserChildrenCount > 0
                && (interest == BrowserNodeInterest.NativeNullButChildrenNotNull
                    || nofb.InventorType == ObjectTypeEnum.kWorkFeatureObject
                    || nofb.InventorType == ObjectTypeEnum.kPointObject
                    || nofb.InventorType == ObjectTypeEnum.kWorkPointObject
                        && browserChildrenCount == 7))
            {
                int expandedIconIndex = AddTreeImage(nodeDefinition.ExpandedIcon);
                m_nodeExpandIndices[childNode] = new NodeExpansionIndices(iconIndex, expandedIconIndex);
            }

            // First level children - don't recurse
            if (level != 0
            || (level == 0 && !isFirstLevelNodeWithParametersAdded))
            {
                if (browserChildrenCount > 0)
                {
                    if (nofb.WantExpandInRuleEditor)
                    {
                        childNode.TreeList.AppendNode(new object[] { "Features" }, childNode);
                    }
                    return childNode;
                }
            }

            // Only the edited document's root gets past the check above with children.
            if (doRecurse && browserChildrenCount > 0)
            {
                // In the components tree the root's children are handed to the scroll loader one
                // at a time. In the parameters tree they are added now at level 1, where each
                // stops after itself.
                if (m_curTreeView == treeListComponents && level == 0)
                {
                    _componentsTreeSecondLevelNodes = sourceNode.BrowserNodes;
                    _browserNodeEnumerator = ComponentsSecondLevelNodes.GetEnumerator();

                    InitializeComponentsTreeLoadOnScroll();
                }
                else
                {
                    foreach (BrowserNode child in sourceNode.BrowserNodes)
                        AddTreeNodeCopy(childNode.Nodes, child, doc, level + 1, true);
                }
            }

            return childNode;
        }

        /// <summary>
        /// An iterator over the browser node collection, so the scroll loader can pull one node at
        /// a time.
        /// </summary>
        private IEnumerable<BrowserNode> ComponentsSecondLevelNodes
        {
            get
            {
                foreach (BrowserNode nextNode in _componentsTreeSecondLevelNodes)
                {
                    yield return nextNode;
                }
            }
        }

        /// <summary>
        /// Converts the picture's handle to an Icon and appends it, returning the last index. If
        /// conversion fails, the exception text is shown in a message box and the index returned is
        /// that of the previous last image.
        /// </summary>
        private int AddTreeImage(stdole.IPictureDisp pict)
        {
            try
            {
                System.Drawing.Icon icon = System.Drawing.Icon.FromHandle(new System.IntPtr(pict.Handle));
                m_treeImageList.Images.Add(icon);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return m_treeImageList.Images.Count - 1;
        }

        private void TreeViewParameters_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            TreeViewModel_BeforeExpand(treeListDocuments, e.Node);
        }

        private void TreeViewComponents_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            TreeViewModel_BeforeExpand(treeListComponents, e.Node);
        }

        private void TreeViewModel_BeforeExpand(TreeList treeViewA, TreeListNode selNode)
        {
            // Consumes the flag set by TreeView_FillAll and lets that expansion proceed unchanged.
            if (m_inAutoExpand)
            {
                m_inAutoExpand = false;
                return;
            }

            // Nodes with more than five children are treated as already loaded and left alone; a
            // node holding only a placeholder has one.
            if (selNode.Nodes.Count > 5)
                return;

            if (selNode.Tag is BrowserNode nodBrowser)
            {
                // A child tagged with a BrowserNode shows the node was expanded before.
                if (TreeViewModel_NodeIsExpanded(selNode))
                {
                    return;
                }

                NativeObjectFromBrowser nofb = new NativeObjectFromBrowser(nodBrowser);

                if (nofb.IsInteresting(m_curTreeView == treeListComponents) == BrowserNodeInterest.UninterestingToUs)
                    return;

                Document nativeObjectDoc = null;

                // Component occurrences are excluded from the document lookup, so their children
                // are copied with a null document.
                if (nofb.NativeObject != null && nofb.InventorType != ObjectTypeEnum.kComponentOccurrenceObject)
                {
                    nativeObjectDoc = (Document)CadObjectUtil.GetPropertyValue(nofb.NativeObject, "Document");
                }


                m_curTreeView = treeViewA;
                treeViewA.BeginUnboundLoad();
                try
                {
                    // Removes the "Features" placeholder that AddTreeNodeCopy added.
                    if (selNode.Nodes.Count == 1 && selNode.Nodes[0].Tag == null)
                    {
                        selNode.Nodes.Remove(selNode.Nodes[0]);
                    }

                    if (nofb.NativeObject != null
                        && nofb.InventorType != ObjectTypeEnum.kWorkFeatureObject
                        && !CaptureLogic.IsSubstitutesFolderNode(nofb))
                    {
                        Document objNativeDoc = GetDocument.GetObjectDocument(nofb.NativeObject, nofb.InventorType);
                        // In the parameters tree the object's document parameters are always
                        // added. In the components tree they are added only when the parent node
                        // does not already show the same object or document.
                        if (objNativeDoc != null
                                && (treeViewA == treeListDocuments || !HaveTheSameParameters(nofb.NativeObject, objNativeDoc, selNode.ParentNode)))
                        {
                            AddParametersUnderNode(selNode, objNativeDoc);
                        }
                    }

                    // Children are added at level 2, so each stops after itself and gets a
                    // placeholder if it can expand.
                    foreach (BrowserNode child in nodBrowser.BrowserNodes)
                        AddTreeNodeCopy(selNode.Nodes, child, nativeObjectDoc, 2, true);
                }
                finally
                {
                    // Ends the unbound load even if adding nodes throws, so the tree is not left
                    // in load mode.
                    treeViewA.EndUnboundLoad();
                }
            }
        }

        private static bool TypeIsDoNotRecurse(ObjectTypeEnum invType)
        {
            switch (invType)
            {
                case ObjectTypeEnum.kPlaneObject:
                case ObjectTypeEnum.kWorkPointObject:
                case ObjectTypeEnum.kPlanarSketchObject:
                case ObjectTypeEnum.kVertexObject:
                case ObjectTypeEnum.kComponentOccurrenceObject:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True when the parent node refers to the same native object, or to an object in the same
        /// document. A parent without a BrowserNode tag gives false.
        /// </summary>
        private static bool HaveTheSameParameters(object nativeObject, Document doc, TreeListNode parent)
        {
            if (parent.Tag is BrowserNode nodBrowser)
            {
                NativeObjectFromBrowser nofb = new NativeObjectFromBrowser(nodBrowser);

                if (nofb.NativeObject == nativeObject)
                    return true;

                if (doc == GetDocument.GetObjectDocument(nofb.NativeObject, nofb.InventorType))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Placeholder children have null tags, so only real copied nodes count as expanded.
        /// </summary>
        private static bool TreeViewModel_NodeIsExpanded(TreeListNode selNode)
        {
            foreach (TreeListNode nod in selNode.Nodes)
            {
                if (nod.Tag != null)
                {
                    if (nod.Tag is BrowserNode)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion


        #region Tree & ListView Item Selected/DoubleClick

        private void TreeViewParameters_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // The focused node's tag is passed on as it stands, whether a BrowserNode or another
            // value, and the file parameter list is cleared before being refilled from it.
            if (!(sender is TreeList someTree) || someTree.FocusedNode is null)
            {
                return;
            }

            object tagOrString = someTree.FocusedNode.Tag;

            if (treeListFileParams != null)
            {
                treeListFileParams.DataSource = null;
                FillParametersFromInvNode(tagOrString, treeListFileParams);
            }
        }

        private void TreeViewComponents_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Selecting a component also records a name in the names list. That is the native
            // object's name when one exists, otherwise the browser label through
            // AddUniqueStringItem.
            if (!(sender is TreeList someTree) || someTree.FocusedNode == null)
            {
                return;
            }

            TreeListNode selNode = someTree.FocusedNode;

            object tagOrString = selNode.Tag;

            if (tagOrString is BrowserNode selBrowser)
            {
                NativeObjectFromBrowser nofb = new NativeObjectFromBrowser(selBrowser);

                if (nofb.NativeObject != null)
                    TreeViewComponentsAddName(nofb.NativeObject);
                else
                    TreeListUtils.AddUniqueStringItem(treeListComponentNames, selBrowser.BrowserNodeDefinition.Label);
            }

            if (treeListCompoParams != null)
            {
                treeListCompoParams.DataSource = null;
                FillParametersFromInvNode(tagOrString, treeListCompoParams);
            }
        }

        #endregion
    }
}
