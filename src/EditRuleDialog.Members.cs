/*
 * Holds the edit-rule dialog's state and its helpers for compiling, showing compile messages,
 * inserting text and working with the model trees. The constructor records the document and rule
 * container. It marks the rule read-only when its file is, and fills the tree options and the
 * insert menus. RuleCompile compiles the editor text, and UpdateErrorLists fills the error and
 * warning lists. The parameters context menu asks CaptureIntoRule for items for the selected tree
 * nodes. Choosing one captures those nodes, then their collected constraints and iMate results,
 * into rule text at the cursor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.Windows.Themes;
using Autodesk.iLogic.Common.Utility;
using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.Core.ManagedAssembly;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using iLogic.MainDialogs;
using iLogic.My.Resources;
using iLogic.Properties;
using iLogic.Utility;
using Inventor;

namespace iLogic
{
	partial class EditRuleDialog
	{
		private readonly Document m_doc;
		private readonly string m_ruleName;
		private RuleEvalContainer m_evalCont;
		/// <summary>
		/// This is set to the same container as m_evalCont. ListViewFiles_Fill reads the documents
		/// it scanned through it.
		/// </summary>
		private RuleParamContainer m_paramsCont;
		private readonly ConditionalTransaction m_ruleTransaction;
		private readonly bool m_allowRunAfterEdit;
		private readonly bool m_rootIsAssem;
		private readonly bool m_ruleReadOnly;
		private readonly StandardAddInServer m_ourAddin = StandardAddInServer.Instance;
		/// <summary>
		/// The list starts with only the current rule, and AnyRulesChanged checks every entry's
		/// IsChanged.
		/// </summary>
		private List<RuleBeingEdited> m_rulesList;
		private RuleBeingEdited m_currentRule;
		private bool m_ruleModified;
		private bool isLoaded;
		private int m_currentLineNum;
		private bool m_curDirIsReverse;
		private ParameterLimitsWizard m_paramLimitsDialog;
		private ContextMenuStrip m_parametersMenu;

		private bool m_paramTreeShown;
		private bool m_compoTreeShown;
		private bool m_fileListShown;
		private int m_treeIconInvParams;
		private TreeList m_curTreeView;
		private bool m_inAutoExpand;
		/// <summary>
		/// Expansion indices per tree node; ReleaseTrees clears them together with the trees.
		/// </summary>
		private readonly Dictionary<TreeListNode, NodeExpansionIndices> m_nodeExpandIndices = new Dictionary<TreeListNode, NodeExpansionIndices>();
		private BrowserNodesEnumerator _componentsTreeSecondLevelNodes;
		private IEnumerator<Document> _docFileEnumerator;
		private IEnumerator<BrowserNode> _browserNodeEnumerator;
		private TreeListScrollLoader<Document> _fileTreeLoader;
		/// <summary>
		/// These loaders add tree nodes as the list scrolls, and ReleaseTrees disposes them.
		/// </summary>
		private TreeListScrollLoader<BrowserNode> _componentsTreeLoader;

		internal EditRuleDialog(Document doc, string ruleName, RuleEvalContainer evalCont, ConditionalTransaction trans, bool allowRunAfterEdit)
		{
			InitializeComponent();

			m_doc = doc;
			m_ruleName = ruleName;
			m_evalCont = evalCont;
			m_paramsCont = evalCont;
			m_ruleTransaction = trans;
			m_allowRunAfterEdit = allowRunAfterEdit;
			m_rootIsAssem = doc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject;
			m_currentRule = new RuleBeingEdited(evalCont.Rule);
			m_rulesList = new List<RuleBeingEdited> { m_currentRule };
			// A rule with no file is never read-only here. A read-only rule's text is not written
			// back on compile.
			m_ruleReadOnly = m_currentRule.Filename != null && FileUtility.IsFileReadOnly(m_currentRule.Filename);

			ReadOnlyTreeList_SetOptions(treeListDocuments, true, true);
			ReadOnlyTreeList_SetOptions(treeListComponents, true, true);
			foreach (TreeList list in new[] { treeListFileParams, treeListCompoParams, treeListComponentNames, treeListFilesList, treeListCompileErrors, treeListCompileWarnings })
				ReadOnlyTreeList_SetOptions(list);

			// An entry with a second element uses it as the argument text. Otherwise "()" is
			// appended, so {"f"} gives "f()" and {"f", "(x)"} gives "f(x)".
			foreach (string[] function in MathFunctions)
				AddInsertMenuItem(MathFunctionsToolStripMenuItem, function[0] + (function.Length > 1 ? function[1] : "()"), false);
			foreach (string statement in headerStatements)
				AddInsertMenuItem(HeaderStatementsToolStripMenuItem, statement, true);
		}

		private bool RespondToDocumentIsModifiedChanged { get; set; } = true;

		private int RuleCompile()
		{
			string text = RuleTextBox.Text;
			// The editor text goes into both the edit copy and the rule only when the rule is
			// writable. A read-only rule is still compiled from the editor text, but the text is
			// not kept.
			if (!m_ruleReadOnly)
			{
				m_currentRule.RuleText = text;
				m_currentRule.Rule.RuleText = text;
			}
			RuleEvalStatus st = new RuleEditAndRun(m_doc).RuleCompile(m_evalCont, text, CheckBoxStraightVB.Checked);
			// errLineNum is 1-based and HiliteInit takes a 0-based line, hence the - 1. The
			// highlight moves only when there are errors, not for warnings alone.
			if (UpdateErrorLists())
				RuleTextBox.HiliteInit(st.errLineNum - 1);
			return st.status;
		}

		private bool AnyRulesChanged()
		{
			return m_ruleModified || m_rulesList.Exists(r => r.IsChanged);
		}

		private bool UpdateErrorLists()
		{
			RuleEvalErrorList errorList = m_evalCont.ErrorList;
			treeListCompileErrors.DataSource = errorList.Errors.Select(err => new RuleCompileErrorListItem(err)).ToList();
			treeListCompileWarnings.DataSource = errorList.Warnings.Select(err => new RuleCompileErrorListItem(err)).ToList();
			// When there are any messages, the errors tab comes forward. It shows errors if there
			// are some, and warnings otherwise. When there are none, the tabs stay where the user
			// left them.
			if (errorList.Errors.Count + errorList.Warnings.Count > 0)
			{
				TabControlErrors.SelectedTabPage = errorList.Errors.Count > 0 ? TabPageErrors : TabPageWarnings;
				TabControl1.SelectedTabPage = TabErrors;
			}
			return errorList.Errors.Count > 0;
		}

		private void ErrorList_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// FocusedNode is null when nothing is focused, and the pattern test then fails, so the
			// double-click does nothing.
			if (((TreeList)sender).FocusedNode?[RuleCompileErrorListItem.ErrorPropertyName] is RuleCompileError err)
			{
				RuleTextBox.HiliteInit(err.lineNum - 1);
			}
		}

		private void RuleTextBox_HiliteUpdateAll()
		{
			RuleTextBox.HiliteInit(0);
		}

		private void ApplyTheme()
		{
			// Native themes give the editor and the snippet panels the dark colours; OnFormClosing
			// switches them off again.
			if (ThemeState.IsDarkTheme)
			{
				ThemeManager.AreNativeThemesEnabled = true;
			}
			dockPanelSnippets.BackColor = ThemeState.DialogBackgroundColor;
			WinFormsTheme.SetDefaultValues(SnippetsTabControl1, ThemeState.ControlBackgroundColor);
			WinFormsTheme.SetDefaultValues(TabControlErrors, ThemeState.ControlBackgroundColor);
		}

		private void AddInsertMenuItem(ToolStripMenuItem menu, string text, bool headerStatement)
		{
			// The lambda captures text and headerStatement for each item, so every menu item
			// inserts its own string. A header statement also gets its own line end.
			menu.DropDownItems.Add(new ToolStripMenuItem(text, null, (s, e) =>
			{
				if (headerStatement)
					RuleTextBox.HiliteInit(0);
				SetSelectedText(headerStatement ? text + System.Environment.NewLine : text);
			}));
		}

		private void RuleOption_CheckedChanged(object sender, EventArgs e)
		{
			// Option changes made while the dialog is hidden do not mark the rule as modified.
			if (Visible)
				MarkRuleAsModified();
		}

		private void ListViewParams_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			AnyListViewParams_MouseDoubleClick((TreeList)sender);
		}

		private void ListViewNames_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (((TreeList)sender).FocusedNode?.Tag is string name)
			{
				RuleTextBox.Select();
				// The node's Tag holds the name, which is inserted in quotes: Plate:1 becomes
				// "Plate:1".
				SetSelectedText("\"" + name + "\"");
			}
		}

		#region Model trees

		private void ModelTreeInitialChoice()
		{
			// The components tree is opened only for an assembly whose saved choice is that tree.
			// Every other case opens the parameters tree.
			if (m_rootIsAssem && Settings.Default.EditRuleModelTree == (int)ModelTreeIndex.ComponentsTree)
			{
				TabControl1.SelectedTabPage = TabComponents;
				TreeViewComponents_Fill();
			}
			else
			{
				TabControl1.SelectedTabPage = TabParameters;
				TreeViewParameters_Fill();
			}
		}

		private void ModelTreeSaveChoice()
		{
			// Any other selected tab leaves the saved choice as it was.
			if (TabControl1.SelectedTabPage == TabComponents)
				Settings.Default.EditRuleModelTree = (int)ModelTreeIndex.ComponentsTree;
			else if (TabControl1.SelectedTabPage == TabParameters)
				Settings.Default.EditRuleModelTree = (int)ModelTreeIndex.ParametersTree;
		}

		private void AddParametersUnderNode(TreeListNode node, Document doc)
		{
			Parameters parameters = RuleParamContainer.DocParameters(doc);
			AddParametersNode(node, StringsA1.ParametersUser, parameters.UserParameters, parameters.UserParameters.Count);
			AddParametersNode(node, StringsA1.ParametersModel, parameters.ModelParameters, parameters.ModelParameters.Count);
			AddParametersNode(node, StringsA1.ParametersReference, parameters.ReferenceParameters, parameters.ReferenceParameters.Count);
		}

		private void AddParametersNode(TreeListNode parent, string text, object parameters, int count)
		{
			// Empty groups get no node. Each added node carries its parameter collection in Tag
			// and shows the parameters icon.
			if (count == 0)
				return;
			TreeListNode node = parent.Nodes.Add(text);
			node.Tag = parameters;
			node.StateImageIndex = m_treeIconInvParams;
		}

		private void TreeViewComponentsAddName(object nativeObject)
		{
			// Objects without a string Name property value are skipped.
			if (CadObjectUtil.GetPropertyValue(nativeObject, "Name") is string name)
				TreeListUtils.AddUniqueStringItem(treeListComponentNames, name);
		}

		private void ListViewFiles_Fill()
		{
			treeListFilesList.BeginUnboundLoad();
			// The edited document comes first, followed by each document the parameter container
			// scanned.
			foreach (Document doc in new[] { m_doc }.Concat(m_paramsCont.DocsScanned))
				TreeListUtils.AddUniqueStringItem(treeListFilesList, doc.FullFileName);
			treeListFilesList.EndUnboundLoad();
		}

		private void InitializeComponentsTreeLoadOnScroll()
		{
			// The loader is built only while the field is null, so later calls leave the existing
			// loader and its enumerator as they are. Each loaded browser node goes under the first
			// root node, at level 1.
			if (_componentsTreeLoader == null)
			{
				_componentsTreeLoader = new TreeListScrollLoader<BrowserNode>(
					treeListComponents,
					_browserNodeEnumerator,
					(treeNodes, item) => AddTreeNodeCopy(treeNodes[0].Nodes, item, m_doc, 1, true)
				);
				_componentsTreeLoader.InitialAddNodes();
			}
		}

		private void ReleaseTrees()
		{
			_fileTreeLoader?.Dispose();
			_componentsTreeLoader?.Dispose();
			foreach (TreeList tree in new[] { treeListDocuments, treeListComponents })
				tree.Nodes.Clear();
			treeListFileParams.DataSource = null;
			treeListCompoParams.DataSource = null;
			m_nodeExpandIndices.Clear();
			_componentsTreeSecondLevelNodes = null;
		}

		private void ParametersMenuInit()
		{
			m_parametersMenu = new ContextMenuStrip();
			m_parametersMenu.Opening += ParametersMenu_Opening;
			// One menu serves both trees, and ParametersMenu_Opening picks the tree from the
			// selected tab.
			treeListDocuments.ContextMenuStrip = m_parametersMenu;
			treeListComponents.ContextMenuStrip = m_parametersMenu;
		}

		private void ParametersMenuClose()
		{
			// Returns at once if the menu was never created or has already been closed.
			if (m_parametersMenu == null)
				return;
			treeListDocuments.ContextMenuStrip = null;
			treeListComponents.ContextMenuStrip = null;
			m_parametersMenu.Dispose();
			m_parametersMenu = null;
		}

		private void ParametersMenu_Opening(object sender, CancelEventArgs e)
		{
			TreeList tree = TabControl1.SelectedTabPage == TabComponents ? treeListComponents : treeListDocuments;
			// Only selected nodes with a Tag take part. If there are none, or CaptureIntoRule
			// offers no items, the menu is cancelled and does not open.
			List<object> nodes = tree.Selection.Select(n => n.Tag).Where(tag => tag != null).ToList();
			List<string> items = nodes.Count == 0 ? null : new CaptureIntoRule(m_doc).GetMenuItems(nodes);
			m_parametersMenu.Items.Clear();
			if (items == null || items.Count == 0)
			{
				e.Cancel = true;
				return;
			}
			foreach (string item in items)
				m_parametersMenu.Items.Add(item, null, (s, a) => CaptureNodes(nodes, item));
		}

		private void CaptureNodes(List<object> nodes, string menuItemText)
		{
			// The capture gets the cursor position, the whole editor text, the chosen menu text
			// and the dynamic-components option.
			var capture = new CaptureIntoRule(m_doc, m_evalCont, CheckBoxCaptureDynaCompo.Checked, new UcsToUcsConstraintCapture(),
											  RuleTextBox.SelectionStartInText, menuItemText, RuleTextBox.Text);
			foreach (object node in nodes)
				capture.CaptureParametersFromInventorNode(node);
			// Constraints and iMate results collected from the nodes are captured in a second
			// pass. ToList copies them before this loop, so the loop runs only over the items
			// collected up to that point.
			foreach (object constraint in capture.CollectedConstraints.Cast<object>().Concat(capture.CollectediMateResults).ToList())
				capture.CaptureParametersFromInvObject(constraint, false);
			RuleTextBox.Select();
			// All captured lines go in as a single insertion at the selection.
			SetSelectedText(capture.Text);
		}

		#endregion
	}
}
