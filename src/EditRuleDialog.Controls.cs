namespace iLogic
{
    partial class EditRuleDialog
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraTreeList.Columns.TreeListColumn columnFileParamName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            DevExpress.XtraTreeList.Columns.TreeListColumn columnFileParamEquation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            DevExpress.XtraTreeList.Columns.TreeListColumn columnCompoParamName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            DevExpress.XtraTreeList.Columns.TreeListColumn columnCompoParamEquation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            DevExpress.XtraTreeList.Columns.TreeListColumn columnErrorMessage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            DevExpress.XtraTreeList.Columns.TreeListColumn columnWarningMessage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.SplitContainerBase = new System.Windows.Forms.SplitContainer();
            this.TabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.TabParameters = new DevExpress.XtraTab.XtraTabPage();
            this.SplitContainerFileTreeTab = new System.Windows.Forms.SplitContainer();
            this.treeListDocuments = new DevExpress.XtraTreeList.TreeList();
            this.treeListFileParams = new DevExpress.XtraTreeList.TreeList();
            this.TabComponents = new DevExpress.XtraTab.XtraTabPage();
            this.SplitContainerModelTab = new System.Windows.Forms.SplitContainer();
            this.treeListComponents = new DevExpress.XtraTreeList.TreeList();
            this.TabControlForCompos = new DevExpress.XtraTab.XtraTabControl();
            this.TabPageCompoNames = new DevExpress.XtraTab.XtraTabPage();
            this.TableLayoutCompoNames = new System.Windows.Forms.TableLayoutPanel();
            this.treeListComponentNames = new DevExpress.XtraTreeList.TreeList();
            this.TabPageCompoParams = new DevExpress.XtraTab.XtraTabPage();
            this.treeListCompoParams = new DevExpress.XtraTreeList.TreeList();
            this.TabFiles = new DevExpress.XtraTab.XtraTabPage();
            this.treeListFilesList = new DevExpress.XtraTreeList.TreeList();
            this.TabSearch = new DevExpress.XtraTab.XtraTabPage();
            this.TableLayoutPanelSearchTab = new System.Windows.Forms.TableLayoutPanel();
            this.labelFindWhat = new System.Windows.Forms.Label();
            this.TextBoxFind = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelFindButtons = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonFindNext = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonFindPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.labelReplaceWith = new System.Windows.Forms.Label();
            this.TextBoxReplace = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelReplaceButtons = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonReplace = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonReplaceAll = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanelMatchCheckboxes = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxMatchCase = new System.Windows.Forms.CheckBox();
            this.CheckBoxWholeWord = new System.Windows.Forms.CheckBox();
            this.radioGroupReplace = new DevExpress.XtraEditors.RadioGroup();
            this.TabWizards = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanelWizardsTab = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonRuleForDialog = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonCaptureView = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonMessageBox = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonParamLimits = new DevExpress.XtraEditors.SimpleButton();
            this.TabOptions2 = new DevExpress.XtraTab.XtraTabPage();
            this.m_optionsLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupControl_Options_RuleBehavior = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel_Options_Sub1 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxSuppressed = new System.Windows.Forms.CheckBox();
            this.CheckBoxSilentOperation = new System.Windows.Forms.CheckBox();
            this.CheckBoxStraightVB = new System.Windows.Forms.CheckBox();
            this.groupControl_Options_DocBehavior = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel_Options_Sub2 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxFireOthersImmed = new System.Windows.Forms.CheckBox();
            this.CheckBoxNotAutomatic = new System.Windows.Forms.CheckBox();
            this.groupControl_Options_ParamCaptureSyntax = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel_Options_Sub3 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxCaptureDynaCompo = new System.Windows.Forms.CheckBox();
            this.groupControl_Options_Icons = new DevExpress.XtraEditors.GroupControl();
            this.fourIconControl1 = new iLogic.CustomButtonDefinition.FourIconControl();
            this.tableLayoutPanel_Options_Sub4 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxLegacyRuleRunningOrder = new System.Windows.Forms.CheckBox();
            this.labelSyntaxColoring = new System.Windows.Forms.Label();
            this.logLevelControls = new Autodesk.iLogic.CommonUI.UI.LogLevelControls();
            this.TabErrors = new DevExpress.XtraTab.XtraTabPage();
            this.TabControlErrors = new DevExpress.XtraTab.XtraTabControl();
            this.TabPageErrors = new DevExpress.XtraTab.XtraTabPage();
            this.treeListCompileErrors = new DevExpress.XtraTreeList.TreeList();
            this.TabPageWarnings = new DevExpress.XtraTab.XtraTabPage();
            this.treeListCompileWarnings = new DevExpress.XtraTreeList.TreeList();
            this.panelControl_RuleTextBox = new DevExpress.XtraEditors.PanelControl();
            this.RuleTextBox = new Autodesk.iLogic.RuleEditor.RuleEditorControl();
            this.RuleTextBoxContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CaptureSnippetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MathFunctionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HeaderStatementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_buttonAreaPanel = new System.Windows.Forms.Panel();
            this.Save_Button = new DevExpress.XtraEditors.SimpleButton();
            this.OK_Button = new DevExpress.XtraEditors.SimpleButton();
            this.Cancel_Button = new DevExpress.XtraEditors.SimpleButton();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.dockPanelSnippets = new DevExpress.XtraBars.Docking.DockPanel();
            this.SnippetsTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.SnippetsSystemTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.m_systemSnippetsControl = new Autodesk.iLogic.RuleEditor.SystemSnippetsControl();
            this.SnippetsCustomTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.m_customSnippetsControl = new Autodesk.iLogic.RuleEditor.CustomSnippetsControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.m_treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.SplitContainerBase.Panel1.SuspendLayout();
            this.SplitContainerBase.Panel2.SuspendLayout();
            this.SplitContainerBase.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.TabParameters.SuspendLayout();
            this.SplitContainerFileTreeTab.SuspendLayout();
            this.TabComponents.SuspendLayout();
            this.SplitContainerModelTab.SuspendLayout();
            this.TableLayoutPanelSearchTab.SuspendLayout();
            this.tableLayoutPanelWizardsTab.SuspendLayout();
            this.m_optionsLayoutPanel.SuspendLayout();
            this.m_buttonAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitContainerBase
            // 
            this.SplitContainerBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerBase.Name = "SplitContainerBase";
            this.SplitContainerBase.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SplitContainerBase.Panel1.Controls.Add(this.TabControl1);
            this.SplitContainerBase.Panel2.Controls.Add(this.panelControl_RuleTextBox);
            this.SplitContainerBase.Size = new System.Drawing.Size(760, 672);
            this.SplitContainerBase.SplitterDistance = 250;
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabParameters);
            this.TabControl1.Controls.Add(this.TabComponents);
            this.TabControl1.Controls.Add(this.TabFiles);
            this.TabControl1.Controls.Add(this.TabSearch);
            this.TabControl1.Controls.Add(this.TabWizards);
            this.TabControl1.Controls.Add(this.TabOptions2);
            this.TabControl1.Controls.Add(this.TabErrors);
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.Size = new System.Drawing.Size(760, 250);
            this.TabControl1.Selected += new DevExpress.XtraTab.TabPageEventHandler(this.TabControl1_Selected);
            // 
            // TabParameters
            // 
            this.TabParameters.Controls.Add(this.SplitContainerFileTreeTab);
            this.TabParameters.Name = "TabParameters";
            this.TabParameters.Size = new System.Drawing.Size(752, 224);
            this.TabParameters.Text = "Model";
            // 
            // SplitContainerFileTreeTab
            // 
            this.SplitContainerFileTreeTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerFileTreeTab.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitContainerFileTreeTab.Name = "SplitContainerFileTreeTab";
            this.SplitContainerFileTreeTab.Panel1.Controls.Add(this.treeListDocuments);
            this.SplitContainerFileTreeTab.Panel2.Controls.Add(this.treeListFileParams);
            this.SplitContainerFileTreeTab.Size = new System.Drawing.Size(752, 224);
            this.SplitContainerFileTreeTab.SplitterDistance = 300;
            // 
            // treeListDocuments
            // 
            this.treeListDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListDocuments.Name = "treeListDocuments";
            this.treeListDocuments.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.TreeViewParameters_BeforeExpand);
            this.treeListDocuments.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.ModelTreeList_AfterExpand);
            this.treeListDocuments.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.ModelTreeList_AfterCollapse);
            this.treeListDocuments.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.TreeViewParameters_FocusedNodeChanged);
            // 
            // treeListFileParams
            // 
            columnFileParamName.Caption = "Parameter";
            columnFileParamName.FieldName = "Name";
            columnFileParamEquation.Caption = "Equation";
            columnFileParamEquation.FieldName = "Equation";
            columnFileParamEquation.Width = 200;
            this.treeListFileParams.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            columnFileParamName,
            columnFileParamEquation});
            this.treeListFileParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListFileParams.Name = "treeListFileParams";
            this.treeListFileParams.ToolTipController = this.toolTipController1;
            this.treeListFileParams.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewParams_MouseDoubleClick);
            // 
            // TabComponents
            // 
            this.TabComponents.Controls.Add(this.SplitContainerModelTab);
            this.TabComponents.Name = "TabComponents";
            this.TabComponents.Size = new System.Drawing.Size(752, 224);
            this.TabComponents.Text = "Components";
            // 
            // SplitContainerModelTab
            // 
            this.SplitContainerModelTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerModelTab.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitContainerModelTab.Name = "SplitContainerModelTab";
            this.SplitContainerModelTab.Panel1.Controls.Add(this.treeListComponents);
            this.SplitContainerModelTab.Panel2.Controls.Add(this.TabControlForCompos);
            this.SplitContainerModelTab.Size = new System.Drawing.Size(752, 224);
            this.SplitContainerModelTab.SplitterDistance = 300;
            // 
            // treeListComponents
            // 
            this.treeListComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListComponents.Name = "treeListComponents";
            this.treeListComponents.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.TreeViewComponents_BeforeExpand);
            this.treeListComponents.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.ModelTreeList_AfterExpand);
            this.treeListComponents.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.ModelTreeList_AfterCollapse);
            this.treeListComponents.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.TreeViewComponents_FocusedNodeChanged);
            // 
            // TabControlForCompos
            // 
            this.TabControlForCompos.Controls.Add(this.TabPageCompoParams);
            this.TabControlForCompos.Controls.Add(this.TabPageCompoNames);
            this.TabControlForCompos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlForCompos.Name = "TabControlForCompos";
            // 
            // TabPageCompoNames
            // 
            this.TabPageCompoNames.Controls.Add(this.TableLayoutCompoNames);
            this.TabPageCompoNames.Name = "TabPageCompoNames";
            this.TabPageCompoNames.Text = "Names";
            // 
            // TableLayoutCompoNames
            // 
            this.TableLayoutCompoNames.ColumnCount = 1;
            this.TableLayoutCompoNames.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutCompoNames.Controls.Add(this.treeListComponentNames, 0, 0);
            this.TableLayoutCompoNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutCompoNames.Name = "TableLayoutCompoNames";
            this.TableLayoutCompoNames.RowCount = 1;
            this.TableLayoutCompoNames.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // treeListComponentNames
            // 
            this.treeListComponentNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListComponentNames.Name = "treeListComponentNames";
            this.treeListComponentNames.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewNames_MouseDoubleClick);
            // 
            // TabPageCompoParams
            // 
            this.TabPageCompoParams.Controls.Add(this.treeListCompoParams);
            this.TabPageCompoParams.Name = "TabPageCompoParams";
            this.TabPageCompoParams.Text = "Parameters";
            // 
            // treeListCompoParams
            // 
            columnCompoParamName.Caption = "Parameter";
            columnCompoParamName.FieldName = "Name";
            columnCompoParamEquation.Caption = "Equation";
            columnCompoParamEquation.FieldName = "Equation";
            columnCompoParamEquation.Width = 200;
            this.treeListCompoParams.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            columnCompoParamName,
            columnCompoParamEquation});
            this.treeListCompoParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListCompoParams.Name = "treeListCompoParams";
            this.treeListCompoParams.ToolTipController = this.toolTipController1;
            this.treeListCompoParams.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewParams_MouseDoubleClick);
            // 
            // TabFiles
            // 
            this.TabFiles.Controls.Add(this.treeListFilesList);
            this.TabFiles.Name = "TabFiles";
            this.TabFiles.Text = "Files";
            // 
            // treeListFilesList
            // 
            this.treeListFilesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListFilesList.Name = "treeListFilesList";
            this.treeListFilesList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewNames_MouseDoubleClick);
            // 
            // TabSearch
            // 
            this.TabSearch.Controls.Add(this.TableLayoutPanelSearchTab);
            this.TabSearch.Name = "TabSearch";
            this.TabSearch.Text = "Search and Replace";
            // 
            // TableLayoutPanelSearchTab
            // 
            this.TableLayoutPanelSearchTab.AutoSize = true;
            this.TableLayoutPanelSearchTab.ColumnCount = 3;
            this.TableLayoutPanelSearchTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelSearchTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.TableLayoutPanelSearchTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelSearchTab.Controls.Add(this.labelFindWhat, 0, 0);
            this.TableLayoutPanelSearchTab.Controls.Add(this.TextBoxFind, 1, 0);
            this.TableLayoutPanelSearchTab.Controls.Add(this.tableLayoutPanelFindButtons, 2, 0);
            this.TableLayoutPanelSearchTab.Controls.Add(this.labelReplaceWith, 0, 1);
            this.TableLayoutPanelSearchTab.Controls.Add(this.TextBoxReplace, 1, 1);
            this.TableLayoutPanelSearchTab.Controls.Add(this.tableLayoutPanelReplaceButtons, 2, 1);
            this.TableLayoutPanelSearchTab.Controls.Add(this.tableLayoutPanelMatchCheckboxes, 1, 2);
            this.TableLayoutPanelSearchTab.Controls.Add(this.radioGroupReplace, 2, 2);
            this.TableLayoutPanelSearchTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableLayoutPanelSearchTab.Name = "TableLayoutPanelSearchTab";
            this.TableLayoutPanelSearchTab.Padding = new System.Windows.Forms.Padding(6);
            this.TableLayoutPanelSearchTab.RowCount = 3;
            // 
            // labelFindWhat
            // 
            this.labelFindWhat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFindWhat.AutoSize = true;
            this.labelFindWhat.Name = "labelFindWhat";
            this.labelFindWhat.Text = "Find what:";
            // 
            // TextBoxFind
            // 
            this.TextBoxFind.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TextBoxFind.Name = "TextBoxFind";
            // 
            // tableLayoutPanelFindButtons
            // 
            this.tableLayoutPanelFindButtons.AutoSize = true;
            this.tableLayoutPanelFindButtons.ColumnCount = 2;
            this.tableLayoutPanelFindButtons.Controls.Add(this.ButtonFindNext, 0, 0);
            this.tableLayoutPanelFindButtons.Controls.Add(this.ButtonFindPrevious, 1, 0);
            this.tableLayoutPanelFindButtons.Name = "tableLayoutPanelFindButtons";
            this.tableLayoutPanelFindButtons.RowCount = 1;
            // 
            // ButtonFindNext
            // 
            this.ButtonFindNext.AutoSize = true;
            this.ButtonFindNext.Name = "ButtonFindNext";
            this.ButtonFindNext.Text = "Find Next";
            this.ButtonFindNext.Click += new System.EventHandler(this.ButtonFindNext_Click);
            // 
            // ButtonFindPrevious
            // 
            this.ButtonFindPrevious.AutoSize = true;
            this.ButtonFindPrevious.Name = "ButtonFindPrevious";
            this.ButtonFindPrevious.Text = "Find Previous";
            this.ButtonFindPrevious.Click += new System.EventHandler(this.ButtonFindPrevious_Click);
            // 
            // labelReplaceWith
            // 
            this.labelReplaceWith.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelReplaceWith.AutoSize = true;
            this.labelReplaceWith.Name = "labelReplaceWith";
            this.labelReplaceWith.Text = "Replace with:";
            // 
            // TextBoxReplace
            // 
            this.TextBoxReplace.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TextBoxReplace.Name = "TextBoxReplace";
            // 
            // tableLayoutPanelReplaceButtons
            // 
            this.tableLayoutPanelReplaceButtons.AutoSize = true;
            this.tableLayoutPanelReplaceButtons.ColumnCount = 2;
            this.tableLayoutPanelReplaceButtons.Controls.Add(this.ButtonReplace, 0, 0);
            this.tableLayoutPanelReplaceButtons.Controls.Add(this.ButtonReplaceAll, 1, 0);
            this.tableLayoutPanelReplaceButtons.Name = "tableLayoutPanelReplaceButtons";
            this.tableLayoutPanelReplaceButtons.RowCount = 1;
            // 
            // ButtonReplace
            // 
            this.ButtonReplace.AutoSize = true;
            this.ButtonReplace.Name = "ButtonReplace";
            this.ButtonReplace.Text = "Replace";
            this.ButtonReplace.Click += new System.EventHandler(this.ButtonReplace_Click);
            // 
            // ButtonReplaceAll
            // 
            this.ButtonReplaceAll.AutoSize = true;
            this.ButtonReplaceAll.Name = "ButtonReplaceAll";
            this.ButtonReplaceAll.Text = "Replace All";
            this.ButtonReplaceAll.Click += new System.EventHandler(this.ButtonReplaceAll_Click);
            // 
            // tableLayoutPanelMatchCheckboxes
            // 
            this.tableLayoutPanelMatchCheckboxes.AutoSize = true;
            this.tableLayoutPanelMatchCheckboxes.ColumnCount = 1;
            this.tableLayoutPanelMatchCheckboxes.Controls.Add(this.CheckBoxMatchCase, 0, 0);
            this.tableLayoutPanelMatchCheckboxes.Controls.Add(this.CheckBoxWholeWord, 0, 1);
            this.tableLayoutPanelMatchCheckboxes.Name = "tableLayoutPanelMatchCheckboxes";
            this.tableLayoutPanelMatchCheckboxes.RowCount = 2;
            // 
            // CheckBoxMatchCase
            // 
            this.CheckBoxMatchCase.AutoSize = true;
            this.CheckBoxMatchCase.Name = "CheckBoxMatchCase";
            this.CheckBoxMatchCase.Text = "Match case";
            // 
            // CheckBoxWholeWord
            // 
            this.CheckBoxWholeWord.AutoSize = true;
            this.CheckBoxWholeWord.Name = "CheckBoxWholeWord";
            this.CheckBoxWholeWord.Text = "Match whole word";
            // 
            // radioGroupReplace
            // 
            this.radioGroupReplace.AddItem("Replace in this rule");
            this.radioGroupReplace.AddItem("Replace in all rules");
            this.radioGroupReplace.AutoSize = true;
            this.radioGroupReplace.Name = "radioGroupReplace";
            // 
            // TabWizards
            // 
            this.TabWizards.Controls.Add(this.tableLayoutPanelWizardsTab);
            this.TabWizards.Name = "TabWizards";
            this.TabWizards.Text = "Wizards";
            // 
            // tableLayoutPanelWizardsTab
            // 
            this.tableLayoutPanelWizardsTab.AutoSize = true;
            this.tableLayoutPanelWizardsTab.ColumnCount = 4;
            this.tableLayoutPanelWizardsTab.Controls.Add(this.ButtonRuleForDialog, 0, 0);
            this.tableLayoutPanelWizardsTab.Controls.Add(this.ButtonCaptureView, 1, 0);
            this.tableLayoutPanelWizardsTab.Controls.Add(this.ButtonMessageBox, 2, 0);
            this.tableLayoutPanelWizardsTab.Controls.Add(this.ButtonParamLimits, 3, 0);
            this.tableLayoutPanelWizardsTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelWizardsTab.Name = "tableLayoutPanelWizardsTab";
            this.tableLayoutPanelWizardsTab.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanelWizardsTab.RowCount = 1;
            // 
            // ButtonRuleForDialog
            // 
            this.ButtonRuleForDialog.AutoSize = true;
            this.ButtonRuleForDialog.Name = "ButtonRuleForDialog";
            this.ButtonRuleForDialog.Text = "Rule for Dialog";
            this.toolTip1.SetToolTip(this.ButtonRuleForDialog, "Writes a rule that shows a dialog of your own assembly (.dll) with the parameters.");
            this.ButtonRuleForDialog.Click += new System.EventHandler(this.ButtonRuleForDialog_Click);
            // 
            // ButtonCaptureView
            // 
            this.ButtonCaptureView.AutoSize = true;
            this.ButtonCaptureView.Name = "ButtonCaptureView";
            this.ButtonCaptureView.Text = "Capture View";
            this.toolTip1.SetToolTip(this.ButtonCaptureView, "Writes the code that restores the current view.");
            this.ButtonCaptureView.Click += new System.EventHandler(this.ButtonCaptureView_Click);
            // 
            // ButtonMessageBox
            // 
            this.ButtonMessageBox.AutoSize = true;
            this.ButtonMessageBox.Name = "ButtonMessageBox";
            this.ButtonMessageBox.Text = "Message Box";
            this.toolTip1.SetToolTip(this.ButtonMessageBox, "Writes the code that shows a message box.");
            this.ButtonMessageBox.Click += new System.EventHandler(this.ButtonMessageBox_Click);
            // 
            // ButtonParamLimits
            // 
            this.ButtonParamLimits.AutoSize = true;
            this.ButtonParamLimits.Name = "ButtonParamLimits";
            this.ButtonParamLimits.Text = "Parameter Limits";
            this.toolTip1.SetToolTip(this.ButtonParamLimits, "Writes the code that warns when a parameter is outside its limits.");
            this.ButtonParamLimits.Click += new System.EventHandler(this.ButtonParamLimits_Click);
            // 
            // TabOptions2
            // 
            this.TabOptions2.Controls.Add(this.m_optionsLayoutPanel);
            this.TabOptions2.Name = "TabOptions2";
            this.TabOptions2.Text = "Options";
            // 
            // m_optionsLayoutPanel
            // 
            this.m_optionsLayoutPanel.AutoScroll = true;
            this.m_optionsLayoutPanel.Controls.Add(this.groupControl_Options_RuleBehavior);
            this.m_optionsLayoutPanel.Controls.Add(this.groupControl_Options_DocBehavior);
            this.m_optionsLayoutPanel.Controls.Add(this.groupControl_Options_ParamCaptureSyntax);
            this.m_optionsLayoutPanel.Controls.Add(this.groupControl_Options_Icons);
            this.m_optionsLayoutPanel.Controls.Add(this.tableLayoutPanel_Options_Sub4);
            this.m_optionsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_optionsLayoutPanel.Name = "m_optionsLayoutPanel";
            this.m_optionsLayoutPanel.Padding = new System.Windows.Forms.Padding(6);
            // 
            // groupControl_Options_RuleBehavior
            // 
            this.groupControl_Options_RuleBehavior.AutoSize = true;
            this.groupControl_Options_RuleBehavior.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl_Options_RuleBehavior.Controls.Add(this.tableLayoutPanel_Options_Sub1);
            this.groupControl_Options_RuleBehavior.Name = "groupControl_Options_RuleBehavior";
            this.groupControl_Options_RuleBehavior.Text = "Rule Behavior";
            // 
            // tableLayoutPanel_Options_Sub1
            // 
            this.tableLayoutPanel_Options_Sub1.AutoSize = true;
            this.tableLayoutPanel_Options_Sub1.ColumnCount = 1;
            this.tableLayoutPanel_Options_Sub1.Controls.Add(this.CheckBoxSuppressed, 0, 0);
            this.tableLayoutPanel_Options_Sub1.Controls.Add(this.CheckBoxSilentOperation, 0, 1);
            this.tableLayoutPanel_Options_Sub1.Controls.Add(this.CheckBoxStraightVB, 0, 2);
            this.tableLayoutPanel_Options_Sub1.Location = new System.Drawing.Point(6, 18);
            this.tableLayoutPanel_Options_Sub1.Name = "tableLayoutPanel_Options_Sub1";
            this.tableLayoutPanel_Options_Sub1.RowCount = 3;
            // 
            // CheckBoxSuppressed
            // 
            this.CheckBoxSuppressed.AutoSize = true;
            this.CheckBoxSuppressed.Name = "CheckBoxSuppressed";
            this.CheckBoxSuppressed.CheckedChanged += new System.EventHandler(this.RuleOption_CheckedChanged);
            this.CheckBoxSuppressed.Text = "Suppressed";
            // 
            // CheckBoxSilentOperation
            // 
            this.CheckBoxSilentOperation.AutoSize = true;
            this.CheckBoxSilentOperation.Name = "CheckBoxSilentOperation";
            this.CheckBoxSilentOperation.CheckedChanged += new System.EventHandler(this.RuleOption_CheckedChanged);
            this.CheckBoxSilentOperation.Text = "Silent operation";
            // 
            // CheckBoxStraightVB
            // 
            this.CheckBoxStraightVB.AutoSize = true;
            this.CheckBoxStraightVB.Name = "CheckBoxStraightVB";
            this.CheckBoxStraightVB.CheckedChanged += new System.EventHandler(this.RuleOption_CheckedChanged);
            this.CheckBoxStraightVB.Text = "Straight VB code";
            // 
            // groupControl_Options_DocBehavior
            // 
            this.groupControl_Options_DocBehavior.AutoSize = true;
            this.groupControl_Options_DocBehavior.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl_Options_DocBehavior.Controls.Add(this.tableLayoutPanel_Options_Sub2);
            this.groupControl_Options_DocBehavior.Name = "groupControl_Options_DocBehavior";
            this.groupControl_Options_DocBehavior.Text = "Document Behavior";
            // 
            // tableLayoutPanel_Options_Sub2
            // 
            this.tableLayoutPanel_Options_Sub2.AutoSize = true;
            this.tableLayoutPanel_Options_Sub2.ColumnCount = 1;
            this.tableLayoutPanel_Options_Sub2.Controls.Add(this.CheckBoxFireOthersImmed, 0, 0);
            this.tableLayoutPanel_Options_Sub2.Controls.Add(this.CheckBoxNotAutomatic, 0, 1);
            this.tableLayoutPanel_Options_Sub2.Location = new System.Drawing.Point(6, 18);
            this.tableLayoutPanel_Options_Sub2.Name = "tableLayoutPanel_Options_Sub2";
            this.tableLayoutPanel_Options_Sub2.RowCount = 2;
            // 
            // CheckBoxFireOthersImmed
            // 
            this.CheckBoxFireOthersImmed.AutoSize = true;
            this.CheckBoxFireOthersImmed.Name = "CheckBoxFireOthersImmed";
            this.CheckBoxFireOthersImmed.CheckedChanged += new System.EventHandler(this.RuleOption_CheckedChanged);
            this.CheckBoxFireOthersImmed.Text = "Fire dependent rules immediately";
            // 
            // CheckBoxNotAutomatic
            // 
            this.CheckBoxNotAutomatic.AutoSize = true;
            this.CheckBoxNotAutomatic.Name = "CheckBoxNotAutomatic";
            this.CheckBoxNotAutomatic.CheckedChanged += new System.EventHandler(this.RuleOption_CheckedChanged);
            this.CheckBoxNotAutomatic.Text = "Don't run automatically";
            // 
            // groupControl_Options_ParamCaptureSyntax
            // 
            this.groupControl_Options_ParamCaptureSyntax.AutoSize = true;
            this.groupControl_Options_ParamCaptureSyntax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl_Options_ParamCaptureSyntax.Controls.Add(this.tableLayoutPanel_Options_Sub3);
            this.groupControl_Options_ParamCaptureSyntax.Name = "groupControl_Options_ParamCaptureSyntax";
            this.groupControl_Options_ParamCaptureSyntax.Text = "Component Parameters";
            // 
            // tableLayoutPanel_Options_Sub3
            // 
            this.tableLayoutPanel_Options_Sub3.AutoSize = true;
            this.tableLayoutPanel_Options_Sub3.ColumnCount = 1;
            this.tableLayoutPanel_Options_Sub3.Controls.Add(this.CheckBoxCaptureDynaCompo, 0, 0);
            this.tableLayoutPanel_Options_Sub3.Location = new System.Drawing.Point(6, 18);
            this.tableLayoutPanel_Options_Sub3.Name = "tableLayoutPanel_Options_Sub3";
            this.tableLayoutPanel_Options_Sub3.RowCount = 1;
            // 
            // CheckBoxCaptureDynaCompo
            // 
            this.CheckBoxCaptureDynaCompo.AutoSize = true;
            this.CheckBoxCaptureDynaCompo.Name = "CheckBoxCaptureDynaCompo";
            this.CheckBoxCaptureDynaCompo.Text = "Use component names";
            // 
            // groupControl_Options_Icons
            // 
            this.groupControl_Options_Icons.AutoSize = true;
            this.groupControl_Options_Icons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl_Options_Icons.Controls.Add(this.fourIconControl1);
            this.groupControl_Options_Icons.Name = "groupControl_Options_Icons";
            this.groupControl_Options_Icons.Text = "Ribbon Icons";
            // 
            // fourIconControl1
            // 
            this.fourIconControl1.Location = new System.Drawing.Point(6, 18);
            this.fourIconControl1.Name = "fourIconControl1";
            // 
            // tableLayoutPanel_Options_Sub4
            // 
            this.tableLayoutPanel_Options_Sub4.AutoSize = true;
            this.tableLayoutPanel_Options_Sub4.ColumnCount = 1;
            this.tableLayoutPanel_Options_Sub4.Controls.Add(this.CheckBoxLegacyRuleRunningOrder, 0, 0);
            this.tableLayoutPanel_Options_Sub4.Controls.Add(this.labelSyntaxColoring, 0, 1);
            this.tableLayoutPanel_Options_Sub4.Controls.Add(this.logLevelControls, 0, 2);
            this.tableLayoutPanel_Options_Sub4.Name = "tableLayoutPanel_Options_Sub4";
            this.tableLayoutPanel_Options_Sub4.RowCount = 3;
            // 
            // CheckBoxLegacyRuleRunningOrder
            // 
            this.CheckBoxLegacyRuleRunningOrder.AutoSize = true;
            this.CheckBoxLegacyRuleRunningOrder.Name = "CheckBoxLegacyRuleRunningOrder";
            this.CheckBoxLegacyRuleRunningOrder.Text = "Legacy rule running order";
            // 
            // labelSyntaxColoring
            // 
            this.labelSyntaxColoring.AutoSize = true;
            this.labelSyntaxColoring.Name = "labelSyntaxColoring";
            this.labelSyntaxColoring.Text = "Syntax coloring: Visual Basic";
            // 
            // logLevelControls
            // 
            this.logLevelControls.Name = "logLevelControls";
            // 
            // TabErrors
            // 
            this.TabErrors.Controls.Add(this.TabControlErrors);
            this.TabErrors.Name = "TabErrors";
            this.TabErrors.Text = "Errors";
            // 
            // TabControlErrors
            // 
            this.TabControlErrors.Controls.Add(this.TabPageErrors);
            this.TabControlErrors.Controls.Add(this.TabPageWarnings);
            this.TabControlErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlErrors.Name = "TabControlErrors";
            // 
            // TabPageErrors
            // 
            this.TabPageErrors.Controls.Add(this.treeListCompileErrors);
            this.TabPageErrors.Name = "TabPageErrors";
            this.TabPageErrors.Text = "Errors";
            // 
            // treeListCompileErrors
            // 
            columnErrorMessage.FieldName = "Message";
            this.treeListCompileErrors.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            columnErrorMessage});
            this.treeListCompileErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListCompileErrors.Name = "treeListCompileErrors";
            this.treeListCompileErrors.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ErrorList_MouseDoubleClick);
            // 
            // TabPageWarnings
            // 
            this.TabPageWarnings.Controls.Add(this.treeListCompileWarnings);
            this.TabPageWarnings.Name = "TabPageWarnings";
            this.TabPageWarnings.Text = "Warnings";
            // 
            // treeListCompileWarnings
            // 
            columnWarningMessage.FieldName = "Message";
            this.treeListCompileWarnings.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            columnWarningMessage});
            this.treeListCompileWarnings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListCompileWarnings.Name = "treeListCompileWarnings";
            this.treeListCompileWarnings.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ErrorList_MouseDoubleClick);
            // 
            // panelControl_RuleTextBox
            // 
            this.panelControl_RuleTextBox.Controls.Add(this.RuleTextBox);
            this.panelControl_RuleTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_RuleTextBox.Name = "panelControl_RuleTextBox";
            // 
            // RuleTextBox
            // 
            this.RuleTextBox.ContextMenuStrip = this.RuleTextBoxContextMenu;
            this.RuleTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RuleTextBox.Name = "RuleTextBox";
            this.RuleTextBox.FindCommand += new System.EventHandler(this.RuleTextBox_FindCommand);
            this.RuleTextBox.FindNextCommand += new System.EventHandler(this.RuleTextBox_FindNextCommand);
            // 
            // RuleTextBoxContextMenu
            // 
            this.RuleTextBoxContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CaptureSnippetToolStripMenuItem,
            this.MathFunctionsToolStripMenuItem,
            this.HeaderStatementsToolStripMenuItem});
            this.RuleTextBoxContextMenu.Name = "RuleTextBoxContextMenu";
            // 
            // CaptureSnippetToolStripMenuItem
            // 
            this.CaptureSnippetToolStripMenuItem.Name = "CaptureSnippetToolStripMenuItem";
            this.CaptureSnippetToolStripMenuItem.Text = "Capture Snippet";
            this.CaptureSnippetToolStripMenuItem.Click += new System.EventHandler(this.CaptureSnippetToolStripMenuItem_Click);
            // 
            // MathFunctionsToolStripMenuItem
            // 
            this.MathFunctionsToolStripMenuItem.Name = "MathFunctionsToolStripMenuItem";
            this.MathFunctionsToolStripMenuItem.Text = "Math Functions";
            // 
            // HeaderStatementsToolStripMenuItem
            // 
            this.HeaderStatementsToolStripMenuItem.Name = "HeaderStatementsToolStripMenuItem";
            this.HeaderStatementsToolStripMenuItem.Text = "Header Statements";
            // 
            // m_buttonAreaPanel
            // 
            this.m_buttonAreaPanel.Controls.Add(this.Save_Button);
            this.m_buttonAreaPanel.Controls.Add(this.OK_Button);
            this.m_buttonAreaPanel.Controls.Add(this.Cancel_Button);
            this.m_buttonAreaPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_buttonAreaPanel.Name = "m_buttonAreaPanel";
            this.m_buttonAreaPanel.Size = new System.Drawing.Size(760, 40);
            // 
            // Save_Button
            // 
            this.Save_Button.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Save_Button.Enabled = false;
            this.Save_Button.Location = new System.Drawing.Point(512, 8);
            this.Save_Button.Name = "Save_Button";
            this.Save_Button.Size = new System.Drawing.Size(75, 25);
            this.Save_Button.Text = "Save";
            this.Save_Button.Click += new System.EventHandler(this.OnSaveButtonClicked);
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.OK_Button.Location = new System.Drawing.Point(593, 8);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 25);
            this.OK_Button.Text = "OK";
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Cancel_Button.Location = new System.Drawing.Point(674, 8);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(75, 25);
            this.Cancel_Button.Text = "Close";
            this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
            // 
            // dockManager1
            // 
            this.dockManager1.Controller = this.barAndDockingController1;
            this.dockManager1.Form = this;
            this.dockManager1.Sizing += new DevExpress.XtraBars.Docking.SizingEventHandler(this.dockManager1_Sizing);
            // 
            // dockPanelSnippets
            // 
            this.dockPanelSnippets.Controls.Add(this.SnippetsTabControl1);
            this.dockPanelSnippets.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelSnippets.Name = "dockPanelSnippets";
            this.dockPanelSnippets.Size = new System.Drawing.Size(240, 712);
            this.dockPanelSnippets.Text = "Snippets";
            // 
            // SnippetsTabControl1
            // 
            this.SnippetsTabControl1.Controls.Add(this.SnippetsSystemTabPage);
            this.SnippetsTabControl1.Controls.Add(this.SnippetsCustomTabPage);
            this.SnippetsTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SnippetsTabControl1.Name = "SnippetsTabControl1";
            // 
            // SnippetsSystemTabPage
            // 
            this.SnippetsSystemTabPage.Controls.Add(this.m_systemSnippetsControl);
            this.SnippetsSystemTabPage.Name = "SnippetsSystemTabPage";
            this.SnippetsSystemTabPage.Text = "System";
            // 
            // m_systemSnippetsControl
            // 
            this.m_systemSnippetsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_systemSnippetsControl.Name = "m_systemSnippetsControl";
            // 
            // SnippetsCustomTabPage
            // 
            this.SnippetsCustomTabPage.Controls.Add(this.m_customSnippetsControl);
            this.SnippetsCustomTabPage.Name = "SnippetsCustomTabPage";
            this.SnippetsCustomTabPage.Text = "Custom";
            // 
            // m_customSnippetsControl
            // 
            this.m_customSnippetsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_customSnippetsControl.Name = "m_customSnippetsControl";
            // 
            // toolTip1
            // 
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.ToolTip1_Draw);
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // m_treeImageList
            // 
            this.m_treeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.m_treeImageList.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // EditRuleDialog
            // 
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(1000, 712);
            this.Controls.Add(this.SplitContainerBase);
            this.Controls.Add(this.m_buttonAreaPanel);
            this.dockManager1.AddPanel(this.dockPanelSnippets);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "EditRuleDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.SplitContainerBase.Panel1.ResumeLayout(false);
            this.SplitContainerBase.Panel2.ResumeLayout(false);
            this.SplitContainerBase.ResumeLayout(false);
            this.TabControl1.ResumeLayout(false);
            this.TabParameters.ResumeLayout(false);
            this.SplitContainerFileTreeTab.ResumeLayout(false);
            this.TabComponents.ResumeLayout(false);
            this.SplitContainerModelTab.ResumeLayout(false);
            this.TableLayoutPanelSearchTab.ResumeLayout(false);
            this.TableLayoutPanelSearchTab.PerformLayout();
            this.tableLayoutPanelWizardsTab.ResumeLayout(false);
            this.tableLayoutPanelWizardsTab.PerformLayout();
            this.m_optionsLayoutPanel.ResumeLayout(false);
            this.m_optionsLayoutPanel.PerformLayout();
            this.m_buttonAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer SplitContainerBase;
        private DevExpress.XtraTab.XtraTabControl TabControl1;
        private DevExpress.XtraTab.XtraTabPage TabParameters;
        private System.Windows.Forms.SplitContainer SplitContainerFileTreeTab;
        private DevExpress.XtraTreeList.TreeList treeListDocuments;
        private DevExpress.XtraTreeList.TreeList treeListFileParams;
        private DevExpress.XtraTab.XtraTabPage TabComponents;
        private System.Windows.Forms.SplitContainer SplitContainerModelTab;
        private DevExpress.XtraTreeList.TreeList treeListComponents;
        private DevExpress.XtraTab.XtraTabControl TabControlForCompos;
        private DevExpress.XtraTab.XtraTabPage TabPageCompoNames;
        private System.Windows.Forms.TableLayoutPanel TableLayoutCompoNames;
        private DevExpress.XtraTreeList.TreeList treeListComponentNames;
        private DevExpress.XtraTab.XtraTabPage TabPageCompoParams;
        private DevExpress.XtraTreeList.TreeList treeListCompoParams;
        private DevExpress.XtraTab.XtraTabPage TabFiles;
        private DevExpress.XtraTreeList.TreeList treeListFilesList;
        private DevExpress.XtraTab.XtraTabPage TabSearch;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelSearchTab;
        private System.Windows.Forms.Label labelFindWhat;
        private System.Windows.Forms.TextBox TextBoxFind;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFindButtons;
        private DevExpress.XtraEditors.SimpleButton ButtonFindNext;
        private DevExpress.XtraEditors.SimpleButton ButtonFindPrevious;
        private System.Windows.Forms.Label labelReplaceWith;
        private System.Windows.Forms.TextBox TextBoxReplace;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelReplaceButtons;
        private DevExpress.XtraEditors.SimpleButton ButtonReplace;
        private DevExpress.XtraEditors.SimpleButton ButtonReplaceAll;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMatchCheckboxes;
        private System.Windows.Forms.CheckBox CheckBoxMatchCase;
        private System.Windows.Forms.CheckBox CheckBoxWholeWord;
        private DevExpress.XtraEditors.RadioGroup radioGroupReplace;
        private DevExpress.XtraTab.XtraTabPage TabWizards;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelWizardsTab;
        private DevExpress.XtraEditors.SimpleButton ButtonRuleForDialog;
        private DevExpress.XtraEditors.SimpleButton ButtonCaptureView;
        private DevExpress.XtraEditors.SimpleButton ButtonMessageBox;
        private DevExpress.XtraEditors.SimpleButton ButtonParamLimits;
        private DevExpress.XtraTab.XtraTabPage TabOptions2;
        private System.Windows.Forms.FlowLayoutPanel m_optionsLayoutPanel;
        private DevExpress.XtraEditors.GroupControl groupControl_Options_RuleBehavior;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Options_Sub1;
        private System.Windows.Forms.CheckBox CheckBoxSuppressed;
        private System.Windows.Forms.CheckBox CheckBoxSilentOperation;
        private System.Windows.Forms.CheckBox CheckBoxStraightVB;
        private DevExpress.XtraEditors.GroupControl groupControl_Options_DocBehavior;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Options_Sub2;
        private System.Windows.Forms.CheckBox CheckBoxFireOthersImmed;
        private System.Windows.Forms.CheckBox CheckBoxNotAutomatic;
        private DevExpress.XtraEditors.GroupControl groupControl_Options_ParamCaptureSyntax;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Options_Sub3;
        private System.Windows.Forms.CheckBox CheckBoxCaptureDynaCompo;
        private DevExpress.XtraEditors.GroupControl groupControl_Options_Icons;
        private iLogic.CustomButtonDefinition.FourIconControl fourIconControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Options_Sub4;
        private System.Windows.Forms.CheckBox CheckBoxLegacyRuleRunningOrder;
        private System.Windows.Forms.Label labelSyntaxColoring;
        private Autodesk.iLogic.CommonUI.UI.LogLevelControls logLevelControls;
        private DevExpress.XtraTab.XtraTabPage TabErrors;
        private DevExpress.XtraTab.XtraTabControl TabControlErrors;
        private DevExpress.XtraTab.XtraTabPage TabPageErrors;
        private DevExpress.XtraTreeList.TreeList treeListCompileErrors;
        private DevExpress.XtraTab.XtraTabPage TabPageWarnings;
        private DevExpress.XtraTreeList.TreeList treeListCompileWarnings;
        private DevExpress.XtraEditors.PanelControl panelControl_RuleTextBox;
        internal Autodesk.iLogic.RuleEditor.RuleEditorControl RuleTextBox;
        private System.Windows.Forms.ContextMenuStrip RuleTextBoxContextMenu;
        private System.Windows.Forms.ToolStripMenuItem CaptureSnippetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MathFunctionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HeaderStatementsToolStripMenuItem;
        private System.Windows.Forms.Panel m_buttonAreaPanel;
        private DevExpress.XtraEditors.SimpleButton Save_Button;
        private DevExpress.XtraEditors.SimpleButton OK_Button;
        private DevExpress.XtraEditors.SimpleButton Cancel_Button;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelSnippets;
        private DevExpress.XtraTab.XtraTabControl SnippetsTabControl1;
        private DevExpress.XtraTab.XtraTabPage SnippetsSystemTabPage;
        private Autodesk.iLogic.RuleEditor.SystemSnippetsControl m_systemSnippetsControl;
        private DevExpress.XtraTab.XtraTabPage SnippetsCustomTabPage;
        private Autodesk.iLogic.RuleEditor.CustomSnippetsControl m_customSnippetsControl;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.ImageList m_treeImageList;
    }
}
