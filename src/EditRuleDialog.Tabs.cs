using DevExpress.XtraBars.Docking;
using Inventor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace iLogic
{
    using DevExpress.Skins;
    using DevExpress.XtraEditors;
    using Autodesk.iLogic.Common.Utility;
    using iLogic.RuleStorage;
    using Autodesk.iLogic.CommonUI.UI;
    using Autodesk.iLogic.RuleEditor;
    using System.Collections;
    using DevExpress.XtraTreeList;
    using System.Runtime.InteropServices.ComTypes;
    using iLogic.RuleExecution;
    using Autodesk.iLogic.Exec;
    using iLogic.MainDialogs;
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>
    /// The main Edit Rule dialog.
    /// </summary>
    internal partial class EditRuleDialog : ThemeableCommonForm
    {
        // A class to handle the logic for lazy-loading files in the treelist.
        // Create it only once
        private void InitializeFileTreeLoadOnScroll()
        {
            if (_fileTreeLoader == null)
            {
                _fileTreeLoader = new TreeListScrollLoader<Document>(
                    treeListDocuments,
                    _docFileEnumerator,
                    (treeNodes, item) => TreeView_AddDoc(treeNodes, item, false)
                );
                _fileTreeLoader.InitialAddNodes();
            }
        }

        #region 'Model (Parameters)' Tab

        /// <summary>
        /// State image indices to show for a node when it is collapsed and when it is expanded.
        /// </summary>
        private class NodeExpansionIndices
        {
            internal int CollapsedIndex { get; }

            internal int ExpandedIndex { get; }

            internal NodeExpansionIndices(int collapsedIndex, int expandedIndex)
            {
                CollapsedIndex = collapsedIndex;
                ExpandedIndex = expandedIndex;
            }
        }

        private enum ModelTreeIndex
        {
            ComponentsTree = 0,
            ParametersTree = 1,
        }

        private void ModelTreeList_AfterExpand(object sender, NodeEventArgs e)
        {
            TreeListNode node = e.Node;
            if (m_nodeExpandIndices.TryGetValue(node, out NodeExpansionIndices expandIndices))
            {
                node.StateImageIndex = expandIndices.ExpandedIndex;
            }
        }

        private void ModelTreeList_AfterCollapse(object sender, NodeEventArgs e)
        {
            TreeListNode node = e.Node;
            if (m_nodeExpandIndices.TryGetValue(node, out NodeExpansionIndices expandIndices))
            {
                node.StateImageIndex = expandIndices.CollapsedIndex;
            }
        }

        private void SwitchToRule(ILmiRule rule)
        {
            if (rule == m_currentRule.Rule)
            {
                return;
            }

            //save current values
            m_currentRule.RuleText = RuleTextBox.Text;
            GetRuleFlags(m_currentRule.RuleOptions);

            //reuse rule if we already have it in the list.
            RuleBeingEdited newRuleBeingEdited = null;
            foreach (RuleBeingEdited rb in m_rulesList)
            {
                if (rb.Rule == rule)
                {
                    newRuleBeingEdited = rb;
                    break;
                }
            }

            //ok, not in that list. So add a new one
            if (newRuleBeingEdited == null)
            {
                newRuleBeingEdited = new RuleBeingEdited(rule);
                m_rulesList.Add(newRuleBeingEdited);
            }

            //switch rules
            m_currentRule = newRuleBeingEdited;

            RespondToDocumentIsModifiedChanged = false;
            try
            {
                RuleTextBox.Text = newRuleBeingEdited.RuleText;
            }
            finally
            {
                RespondToDocumentIsModifiedChanged = true;
            }
            RuleTextBox_HiliteUpdateAll();

            SetRuleFlags(newRuleBeingEdited.RuleOptions);

            SetDialogTitle(m_currentRule.Rule.Name);
        }

        /// <summary>
        /// Returns true if the current rule is an external rule.
        /// </summary>
        private bool CurrentRuleIsExternal()
        {
            return (m_currentRule != null && m_currentRule.IsExternal);
        }

        /// <summary>
        /// Returns true if the current rule is one that can have ribbon icons.
        /// </summary>
        private bool CurrentRuleCanHaveIcons()
        {
            return (m_currentRule != null && m_currentRule.CanHaveRibbonIcons);
        }

        /// <summary>
        /// Returns the filename of the rule (or null if none).
        /// </summary>
        private string CurrentRuleFilename()
        {
            return (m_currentRule != null ? m_currentRule.Filename : null);
        }

        internal void SetSelectedText(string text)
        {
            RuleTextBox.SelectedText = text;
        }

        private static void ReadOnlyTreeList_SetOptions(TreeList tree, bool showButtons = false, bool showRoot = false)
        {
            tree.OptionsBehavior.Editable = false;
            tree.OptionsBehavior.EnableFiltering = false;
            tree.OptionsCustomization.AllowQuickHideColumns = false;
            tree.OptionsMenu.EnableColumnMenu = false;
            tree.OptionsSelection.MultiSelect = true;   // lets user de-select by control-clicking
            tree.OptionsView.ShowCheckBoxes = false;
            tree.OptionsView.ShowButtons = showButtons;
            tree.OptionsView.ShowRoot = showRoot;
        }

        private void AnyListViewParams_MouseDoubleClick(TreeList listV)
        {
            if (listV.FocusedNode == null)
            {
                return;
            }

            var param = listV.FocusedNode[ParameterListRowData.ParameterPropertyName] as Inventor.Parameter;
            if (param == null)
            {
                return;
            }

            var paramText = new ParameterNameForCapture(param, false, CheckBoxCaptureDynaCompo.Checked,
                                                        m_evalCont, m_doc, m_rootIsAssem);
            RuleTextBox.Select();
            SetSelectedText(paramText.ParameterNameForAssignment);
        }

        /// <summary>
        /// Adds a list of parameters to a ListView
        /// </summary>
        public static void ListView_AddParameters(TreeList listViewP, IEnumerable paramsToAdd)
        {
            // read parameter list into a strongly-typed list
            List<ParameterListRowData> rows = new List<ParameterListRowData>();
            foreach (Parameter param in paramsToAdd)
            {
                rows.Add(new ParameterListRowData(param));
            }

            // set the rows as all of the list-view's data
            listViewP.DataSource = rows;
        }

        /// <summary>
        /// Adds a list of parameters to a ListView
        /// </summary>
        public static void ListView_AddParameters(TreeList listViewP, IEnumerable<Inventor.Parameter> paramsToAdd)
        {
            // read parameter list into a strongly-typed list
            List<ParameterListRowData> rows = new List<ParameterListRowData>();
            foreach (Parameter param in paramsToAdd)
            {
                rows.Add(new ParameterListRowData(param));
            }

            // set the rows as all of the list-view's data
            listViewP.DataSource = rows;
        }

        /// <summary>
        /// Adds a list of parameters to a ListView
        /// </summary>
        public static void ListView_AddParameters(TreeList listViewP, ParametersEnumerator paramsToAdd)
        {
            // read parameter list into a strongly-typed list
            List<ParameterListRowData> rows = new List<ParameterListRowData>();
            foreach (Parameter param in paramsToAdd)
            {
                rows.Add(new ParameterListRowData(param));
            }

            // set the rows as all of the list-view's data
            listViewP.DataSource = rows;
        }

        public static void FillParametersFromInvNode(object invNode, TreeList listViewP)
        {
            // first see if it's a real Inventor TreeViewNode or something that we created
            // to emulate an Inventor one
            BrowserNode treeNode = invNode as BrowserNode;
            if (treeNode != null)
            {
                // get the Inventor object behind it all
                var naObj = new NativeObjectFromBrowser(treeNode);
                if (naObj.NativeObject == null) return;

                FillParametersFromInvObject(naObj.NativeObject, listViewP);      // fill in nice named parameter info
            }
            else
            {
                if (invNode is UserParameters || invNode is ModelParameters ||
                    invNode is FinishParameters || invNode is ReferenceParameters || invNode is DerivedParameterTables
                    || invNode is ParameterTables || invNode is System.Collections.Generic.ICollection<Inventor.Parameter>)
                {
                    // it's a type of parameter collection.
                    FillParametersFromInvObject(invNode, listViewP);
                }
            }
        }

        /// <summary>
        /// Given an Inventor object, discover what kind of object it is and use its specific pname properties, etc., to populate
        /// a pname listing.
        /// </summary>
        public static void FillParametersFromInvObject(object nativeObject, TreeList listViewP)
        {
            var partFeature = nativeObject as PartFeature;
            if (partFeature != null)
            {
                ListView_AddParameters(listViewP, partFeature.Parameters);
                return;
            }

            var sketch = nativeObject as Sketch;
            if (sketch != null)
            {
                // don't use Sketch's Parameters because it doesn't include dimension names
                DimensionConstraints dims = sketch.DimensionConstraints;

                var numParamsNotFound = 0;
                var listOfParams = new List<Parameter>();
                foreach (DimensionConstraint dim in dims)
                {
                    Parameter pm = null;

                    // this blows up sometimes with "This sketch in this drawing does not get parameters" errors
                    try
                    {
                        pm = dim.Parameter;
                    }
                    catch
                    {
                        numParamsNotFound++;
                    }
                    if (pm != null) listOfParams.Add(pm);
                }

                ListView_AddParameters(listViewP, listOfParams);
                return;
            }

            var workPlane = nativeObject as WorkPlane;
            if (workPlane != null)
            {
                var paramsList = CadWorkFeatureUtil.GetParams(workPlane);
                if (paramsList != null)
                {
                    ListView_AddParameters(listViewP, paramsList);                   // add work plane, properly named
                }
                return;
            }

            var assemblyMate = nativeObject as MateConstraint;
            if (assemblyMate != null)
            {
                var assemParams = new AssemblyRelationshipParameters(assemblyMate);
                ListView_AddParameters(listViewP, assemParams.GetParameters());
                return;
            }

            var flushConstraint = nativeObject as FlushConstraint;
            if (flushConstraint != null)
            {
                var assemParams = new AssemblyRelationshipParameters(flushConstraint);
                ListView_AddParameters(listViewP, assemParams.GetParameters());
                return;
            }

            var tangentConstraint = nativeObject as TangentConstraint;
            if (tangentConstraint != null)
            {
                var assemParams = new AssemblyRelationshipParameters(tangentConstraint);
                ListView_AddParameters(listViewP, assemParams.GetParameters());
                return;
            }

            var insertConstraint = nativeObject as InsertConstraint;
            if (insertConstraint != null)
            {
                var assemParams = new AssemblyRelationshipParameters(insertConstraint);
                ListView_AddParameters(listViewP, assemParams.GetParameters());
                return;
            }

            var angleConstraint = nativeObject as AngleConstraint;
            if (angleConstraint != null)
            {
                var assemParams = new AssemblyRelationshipParameters(angleConstraint);
                ListView_AddParameters(listViewP, assemParams.GetParameters());
                return;
            }

            var assemblyJoint = nativeObject as AssemblyJoint;
            if (assemblyJoint != null)
            {
                var assemParams = new AssemblyRelationshipParameters(assemblyJoint);
                ListView_AddParameters(listViewP, assemParams.GetParameters());
                return;
            }

            var modelParams = nativeObject as ModelParameters;
            if (modelParams != null)
            {
                ListView_AddParameters(listViewP, modelParams);
                return;
            }

            var userParams = nativeObject as UserParameters;
            if (userParams != null)
            {
                ListView_AddParameters(listViewP, userParams);
                return;
            }

            var refParams = nativeObject as ReferenceParameters;
            if (refParams != null)
            {
                ListView_AddParameters(listViewP, refParams);
                return;
            }

            var finParams = nativeObject as FinishParameters;
            if (finParams != null)
            {
                ListView_AddParameters(listViewP, finParams);
                return;
            }

            var paramEnumerator = nativeObject as ICollection<Inventor.Parameter>;
            if (paramEnumerator != null)
            {
                ListView_AddParameters(listViewP, paramEnumerator);
                return;
            }

            // handle any derived parameters table in a special way
            var derParamTables = nativeObject as DerivedParameterTables;
            if (derParamTables != null)
            {
                var derivedParams = ParamListUtil.GetDerivedParameters(derParamTables);
                ListView_AddParameters(listViewP, derivedParams);
                return;
            }

            var exParamTables = nativeObject as ParameterTables;
            if (exParamTables != null)
            {
                var excelParams = ParamListUtil.GetExcelParameters(exParamTables);
                ListView_AddParameters(listViewP, excelParams);          // add excel parameter objects properly labeled
            }
        }

        /// <summary>
        /// Make buttons in the array mutually autosized
        /// </summary>
        public static void AutosizeButtonSet(SimpleButton[] buttons)
        {
            // make buttons mutually autosize for search and replace tab
            // [the default sizes vary quite a bit when the rest of the form is
            // rendered from XP/VS style to the ugly Win 2000 style]
            var maxWidth = 0;
            var height = 0;
            foreach (var button in buttons)
            {
                if (button.Width > maxWidth)
                {
                    maxWidth = button.Width;
                    height = button.Height;
                }
            }

            foreach (var button in buttons)
            {
                if (button.Width < maxWidth)
                {
                    button.AutoSize = false;
                    button.Width = maxWidth;
                    button.Height = height;
                }
            }
        }

        /// <summary>
        /// Sets some sizes, etc. when this tab is shown and when layout changes
        /// </summary>
        public void LayoutSearchReplaceTab()
        {
            // hack to make the spacing in this tab page look more how the others do
            AutosizeButtonSet(new[] { ButtonFindNext, ButtonFindPrevious });
            AutosizeButtonSet(new[] { ButtonReplace, ButtonReplaceAll });
        }

        private void TabSearchEnsureHeight()
        {
            EnsureSplitterHeightToShowControl(ButtonFindNext);
        }

        private void TabOptionsEnsureHeight()
        {
            var testCntl = CurrentRuleCanHaveIcons() ? groupControl_Options_Icons : groupControl_Options_RuleBehavior;
            EnsureSplitterHeightToShowControl(testCntl);
        }

        private void EnsureSplitterHeightToShowControl(Control control)
        {
            // a few pixels extra for some border
            var desiredHeight = control.Height + 4;
            // calc absolute location
            for (; control != SplitContainerBase.Panel1 && control != this; control = control.Parent)
            {
                desiredHeight += control.Top;
            }
            if (SplitContainerBase.SplitterDistance < desiredHeight)
            {
                SplitContainerBase.SplitterDistance = desiredHeight;
            }
        }

        #endregion

        /// <summary>
        /// Returns True if there is some text to find.
        /// </summary>
        private bool HasText => RuleTextBox.HasText && TextBoxFind.Text.Length != 0;

        /// <summary>
        /// Returns true if the Search and Replace dialog is set to change the text in all rules (not just the current one).
        /// </summary>
        public bool ReplaceInAllRules => radioGroupReplace.SelectedIndex == 1;

        private void FindNext()
        {
            if (!HasText) return;
            RuleTextBox.FindNext(TextBoxFind.Text, CheckBoxMatchCase.Checked, CheckBoxWholeWord.Checked, m_curDirIsReverse, TextNotFound);
        }

        private void ButtonFindNext_Click(object sender, EventArgs e)
        {
            ControlKeyHandler.InOldFindMode = true;		// tell the control to forget previous find
            m_curDirIsReverse = false;
            FindNext();
        }

        private void ButtonFindPrevious_Click(object sender, EventArgs e)
        {
            ControlKeyHandler.InOldFindMode = true;		// tell the control to forget previous find
            m_curDirIsReverse = true;
            FindNext();
        }

        private void ButtonReplace_Click(object sender, EventArgs e)
        {
            if (!HasText) return;

            ControlKeyHandler.InOldFindMode = true;		// tell the control to forget previous find
            RuleTextBox.Replace(TextBoxFind.Text, TextBoxReplace.Text, CheckBoxMatchCase.Checked, CheckBoxWholeWord.Checked, m_curDirIsReverse);
        }

        private void ButtonReplaceAll_Click(object sender, EventArgs e)
        {
            if (!HasText) return;

            ControlKeyHandler.InOldFindMode = true;		// tell the control to forget previous find
            RuleTextBox.ReplaceAll(TextBoxFind.Text, TextBoxReplace.Text, CheckBoxMatchCase.Checked, CheckBoxWholeWord.Checked, TextNotFound);
            if (ReplaceInAllRules)
            {
                // this might be slow for a lot of pNames, but then we should really have the whole system in some kind of database.
                var ruleVisitor = new RuleVisitorTextReplace(m_ruleName, TextBoxFind.Text, TextBoxReplace.Text, CheckBoxMatchCase.Checked, CheckBoxWholeWord.Checked);
                DocumentRuleListTraverse.VisitAllRules(m_doc, 0, ruleVisitor, null);
                switch (ruleVisitor.RulesChangedCount)
                {
                    case 0:
                        MessageUtil.ShowInfoMessage(iLogic.My.Resources.ExceptionMsgs.TheTextWasNotFoundInAnyOtherRules);
                        break;

                    case 1:
                        MessageUtil.ShowInfoMessage(iLogic.My.Resources.ExceptionMsgs.ChangedOneOtherRule);
                        break;

                    default:
                        MessageUtil.ShowInfoMessage(string.Format(System.Globalization.CultureInfo.CurrentCulture, iLogic.My.Resources.ExceptionMsgs.ChangedSeveralOtherRules, ruleVisitor.RulesChangedCount));
                        break;
                }
            }
        }

        private void TextNotFound()
        {
            MessageUtil.ShowInfoMessage(iLogic.My.Resources.ExceptionMsgs.TextNotFound);
        }

        private void RuleTextBox_FindCommand(object sender, EventArgs e)
        {
            TabControl1.SelectedTabPage = TabSearch;
            TextBoxFind.Select();
        }

        private void RuleTextBox_FindNextCommand(object sender, EventArgs e)
        {
            ButtonFindNext_Click(null, null);
        }

        #region Snippets Tab

        public void SnippetTreesInit()
        {
            // have to wait until all docking panels exist in order to make them dockable 
            // within each other!
            m_systemSnippetsControl.Initialize(this, barAndDockingController1);
            m_customSnippetsControl.Initialize(this, barAndDockingController1);

            // set last selected tab
            SnippetsTabControl1.SelectedTabPage = Properties.Settings.Default.EditRuleSnippetsCurrentTree == 0 ? SnippetsSystemTabPage : SnippetsCustomTabPage;

            // dock panel layout
            RestoreDockPanelLayout();
        }

        public void SnippetTreesSaveSettings()
        {
            Properties.Settings.Default.EditRuleSnippetsCurrentTree = SnippetsTabControl1.SelectedTabPage == SnippetsSystemTabPage ? 0 : 1;
            
            m_systemSnippetsControl.SaveSettings();
            m_customSnippetsControl.SaveSettings();

            // dock panel layout
            SaveDockPanelLayout();
        }

        private void SaveDockPanelLayout()
        {
            var stream = new MemoryStream();
            dockManager1.SaveLayoutToStream(stream);
            stream.Seek(0, SeekOrigin.Begin);

            using (StreamReader reader = new StreamReader(stream))
            {
                string text = reader.ReadToEnd();
                Properties.Settings.Default.SnippetsDockPanelLayout = text;
            }
        }

        private void RestoreDockPanelLayout()
        {
            string text = Properties.Settings.Default.SnippetsDockPanelLayout;
            if (!string.IsNullOrEmpty(text))
            {
                var stream = new MemoryStream();
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    writer.Write(text);
                    writer.Flush();
                    stream.Seek(0, SeekOrigin.Begin);

                    dockManager1.RestoreLayoutFromStream(stream);
                }
            }
        }

        private void dockManager1_Sizing(object sender, SizingEventArgs e)
        {
            DockPanel panel = e.Panel;
            if (panel.Dock == DockingStyle.Float)
            {
                e.Cancel = e.NewSize.Width < 100 || e.NewSize.Height < 200;
            }
        }

        private void CaptureSnippetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (RuleTextBox.SelectedText.Trim().Length < 1) return;

            // make custom tree visible
            if (SnippetsTabControl1.SelectedTabPage != SnippetsCustomTabPage)
            {
                SnippetsTabControl1.SelectedTabPage = SnippetsCustomTabPage;
            }
            // use code in control
            m_customSnippetsControl.CaptureSnippet();
        }

        #endregion

        #region Tooltips on Browser panel

        /// <summary>Draws the tooltip with a light border on the top and left.</summary>
        private void ToolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();

            // add 3 dimensional border
            e.Graphics.DrawLines(SystemPens.ControlLightLight,
                    new System.Drawing.Point[] {
                                new System.Drawing.Point(0, e.Bounds.Height-1),
                                new System.Drawing.Point(0, 0),
                                new System.Drawing.Point(e.Bounds.Width-1, 0) } );

            e.DrawText(TextFormatFlags.Default);
        }

        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl is TreeList treeList)
            {
                TreeListHitInfo hi = treeList.CalcHitInfo(e.ControlMousePosition);
                if (hi.HitInfoType == HitInfoType.Cell)
                {
                    // get text
                    // The object that will be returned in the ToolTipControlInfo.Object property.
                    var obj = new DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo(hi.Node, hi.Column, null);
                    string text = hi.Node[ParameterListRowData.ToolTipPropertyName] as string;
                    // customize tooltip
                    e.Info = new DevExpress.Utils.ToolTipControlInfo(obj, text);
                }
            }
        }

        #endregion

        #region Wizards Tab

        private static readonly string[][] MathFunctions = new string[][]
        {
            new[] {"IsNumeric" }, new[] { "MinOfMany", "(,,,)"}, new[] { "MaxOfMany", "(,,,)" }, new[] { "Round" }, new[] { "Ceil" }, new[] { "Floor" }, // int
            new[] { "Sin" }, new[] { "Cos" }, new[] { "Tan" }, new[] { "PI", "" }, // trig
            new[] { "Sqrt" }, new[] { "Abs" }, new[] { "Sign" }, new[] { "Int" }, new[] { "Fix" }, // powers, magnitude
            new[] { "Log10" }, new[] { "Ln" }, new[] { "Pow", "(x,y)" }, // expon/log
            new[] { "Min", "(,)" }, new[] { "Max", "(,)" }, new[] { "CDbl" }, new[] { "EqualWithinTolerance", "(a,b,0.001)" }
        };

        /// <summary>
        /// Lays out buttons in the Wizard tab
        /// </summary>
        internal void LayoutWizardTab()
        {
            var buttonSet = new[] { ButtonRuleForDialog, ButtonCaptureView, ButtonMessageBox, ButtonParamLimits };
            SuspendLayout();
            AutosizeButtonSet(buttonSet);
            ResumeLayout();
        }

        public ParameterLimitsWizard ParamLimitsDialog
        {
            get { return m_paramLimitsDialog; }
            set { m_paramLimitsDialog = value; }
        }

        private void ButtonRuleForDialog_Click(object sender, EventArgs e)
        {
            if (RuleTextBox.HasText)
            {
                OurMessageBox.Show(iLogic.My.Resources.ExceptionMsgs.ThisCommandOnlyWorksInAnEmptyRule + System.Environment.NewLine + iLogic.My.Resources.ExceptionMsgs.PleaseDeleteTextOrCreateANewRule, iLogic.My.Resources.Titles.iLogic);
                return;
            }

            // Hacky: a Component pname is for the root iAssembly, so should be read-write
            var paramAndIsReadOnly = new List<NameWithReadOnlySetting>();
            foreach (var rootName in m_paramsCont.GetParamNames("Root Assembly", string.Empty))
            {
                paramAndIsReadOnly.Add(new NameWithReadOnlySetting(rootName, false));
            }

            // Object names of Rule Objects are read-only because you can't change them
            foreach (var comp in RuleObjectsList.GetRuleObjectNames())
            {
                paramAndIsReadOnly.Add(new NameWithReadOnlySetting(comp, true));
            }

            var driver = ExternDllReader.GetDriverRule(paramAndIsReadOnly, string.Empty);
            if (!string.IsNullOrEmpty(driver))
            {
                TriggerParamExec.AddOrIncrementTrigger(m_doc, false);
                SetSelectedText(driver);
            }
        }

        private void ButtonCaptureView_Click(object sender, EventArgs e)
        {
            var option = "ViewCameraOption.SetExtents";

            using (var viewDialog = new CaptureViewDialog())
            {
                if (viewDialog.ShowDialog(this) != DialogResult.OK) return;

                if (viewDialog.Option == CaptureViewDialog.SizeOption.FitOnRestore)
                {
                    option = "ViewCameraOption.FitExtents";
                }
                else if (viewDialog.Option == CaptureViewDialog.SizeOption.NoChangeOnRestore)
                {
                    option = "ViewCameraOption.NoChangeExtents";
                }
            }

            var camera = m_ourAddin.Application.ActiveView.Camera;
            var eye = camera.Eye;
            var target = camera.Target;
            var upVector = camera.UpVector;
            camera.GetExtents(out double width, out double height);

            // InventorVb.SetViewCamera(ViewCameraOption.SetExtents, New Double() {0, 0, 1}, New Double() {0, 0, 0}, New Double() {0, 1, 0}, New Double() {0.006154, 0.00349})
            var setViewCameraCmd = new StringBuilder("InventorVb.SetViewCamera(");
            setViewCameraCmd.Append(option);
            // make all numbers invariant so no motion happens on a restore on other cultures
            setViewCameraCmd.Append(", ");
            setViewCameraCmd.Append("New Double() {" + ConvInvariant.CStrDot(eye.X) + ", " + ConvInvariant.CStrDot(eye.Y) + ", " + ConvInvariant.CStrDot(eye.Z) + "}");
            setViewCameraCmd.Append(", ");
            setViewCameraCmd.Append("New Double() {" + ConvInvariant.CStrDot(target.X) + ", " + ConvInvariant.CStrDot(target.Y) + ", " + ConvInvariant.CStrDot(target.Z) + "}");
            setViewCameraCmd.Append(", ");
            setViewCameraCmd.Append("New Double() {" + ConvInvariant.CStrDot(upVector.X) + ", " + ConvInvariant.CStrDot(upVector.Y) + ", " + ConvInvariant.CStrDot(upVector.Z) + "}");
            setViewCameraCmd.Append(", ");
            setViewCameraCmd.Append("New Double() {" + ConvInvariant.CStrDot(width) + ", " + ConvInvariant.CStrDot(height) + "}");

            setViewCameraCmd.AppendLine(")");

            SetSelectedText(setViewCameraCmd.ToString());
        }

        private void ButtonMessageBox_Click(object sender, EventArgs e)
        {
            using (var wizard = new MessageBoxWizard())
            {
                if (wizard.ShowDialog(this) != DialogResult.OK) return;

                SetSelectedText(wizard.MessageBoxText);
            }
        }

        private void ButtonParamLimits_Click(object sender, EventArgs e)
        {
            if (m_paramLimitsDialog != null) return; // it's already open

            m_paramLimitsDialog = new ParameterLimitsWizard
            {
                RuleDialog = this,
                VariableName = RuleTextBox.SelectedText
            };
            m_paramLimitsDialog.Show(this);
        }

        #endregion

        private static readonly string[] headerStatements = new[]
        {
            "Option Explicit On", "AddReference \"MyLibrary.dll\"", "Imports MyLibrary", "AddVbRule \"Other Rule\"", "AddVbFile \"External Rule.vb\""
        };

        /// <summary>
        /// Form painter that shows the help button whenever the form has it enabled.
        /// </summary>
        public class MyPainter : DevExpress.Skins.XtraForm.FormPainter
        {
            public MyPainter(Control owner, ISkinProvider provider) : base(owner, provider)
            {
            }

            protected override bool ShouldAddHelpButton(Form form)
            {
                return form.HelpButton;
            }
        }
    }
}
