/*
 * Shows two tree views in a tab control: the active document's rules and the rule files of the
 * external rule folder. The document rule tree is refilled on every active document change and
 * after a paste or rename. The external tree is refilled when its tab is selected or when the
 * external rule icons change. Each node's Tag holds the rule object that the context menus act on.
 * Right-clicking selects the node under the mouse first, so the menu handlers only need to read
 * the selection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.Core;
using DevExpress.XtraTab;
using iLogic.CustomButtonDefinition;
using iLogic.My.Resources;
using iLogic.RuleStorage;
using iLogic.UiBuilderConnect;

namespace iLogic
{
	/// <summary>
	/// The rule browser that the add-in shows in the host's dockable window: the rules of the
	/// active document and the external rules.
	/// </summary>
	internal class IlogicBrowser : UserControl
	{
		private readonly Inventor.Application m_app;
		/// <summary>
		/// HideSelection false keeps the selected node highlighted while the context menu or the
		/// rename box has the focus.
		/// </summary>
		private readonly TreeView m_ruleTree = new TreeView { Dock = DockStyle.Fill, Name = "ruleTree", HideSelection = false };
		private readonly TreeView m_externalRuleTree = new TreeView { Dock = DockStyle.Fill, Name = "externalRuleTree", HideSelection = false };
		private readonly ImageList m_externalRuleIcons = new ImageList();
		private readonly XtraTabPage m_externalRulesPage;
		private readonly ContextMenuStrip m_ruleMenu = new ContextMenuStrip { Name = "ruleContextMenu" };
		private readonly TabPageManager m_tabPageManager;
		private readonly ContextMenuStrip m_externalRuleMenu = new ContextMenuStrip { Name = "externalRuleContextMenu" };

		internal IlogicBrowser(Inventor.Application app)
		{
			m_app = app;
			Name = "IlogicBrowser";
			TabControl = new XtraTabControl { Dock = DockStyle.Fill, Name = "browserTabControl" };
			Controls.Add(TabControl);
			AddPage("rulesTabPage", StringsA1.Rules, m_ruleTree);
			m_externalRulesPage = AddPage("externalRulesTabPage", StringsA1.ExternalRules, m_externalRuleTree);
			m_tabPageManager = new TabPageManager(app, TabControl);
			VisibleChanged += (s, e) =>
			{
				if (Visible)
					m_tabPageManager.RestoreLauncherIfRequired();
			};

			// SelectedRule is read when the item is clicked; RuleMenu_Opening disables the item
			// when no rule is selected, so it is not null here.
			AddMenuItem("editRuleMenuItem", StringsA1.EditRule, () => EditRule(SelectedRule, SelectedRule.Document));
			AddMenuItem("copyRuleMenuItem", StringsA1.CopyRule, () => IlogicBrowserNodeOperations.CopyRule(SelectedRule));
			AddMenuItem("pasteRuleMenuItem", StringsA1.PasteRule, PasteRule);
			AddMenuItem("renameRuleMenuItem", StringsA1.RenameRule, BeginRename);
			m_ruleMenu.Opening += RuleMenu_Opening;
			m_ruleTree.ContextMenuStrip = m_ruleMenu;
			m_externalRuleMenu.Items.Add(new ToolStripMenuItem(StringsA1.EditRule, null, (s, e) => EditRule((ILmiRule)m_externalRuleTree.SelectedNode.Tag, m_app.ActiveDocument)) { Name = "editExternalRuleMenuItem" });
			// Cancelling hides the whole menu when no node is selected or no document is open, so
			// the edit handler never sees a null SelectedNode or a null document.
			m_externalRuleMenu.Opening += (s, e) => e.Cancel = m_externalRuleTree.SelectedNode == null || m_app.ActiveDocument == null;
			m_externalRuleTree.ContextMenuStrip = m_externalRuleMenu;
			m_externalRuleTree.ImageList = m_externalRuleIcons;
			ExternalRulesButtonManager.Instance.IconsChanged += ExternalRuleIconsChanged;
			foreach (TreeView tree in new[] { m_ruleTree, m_externalRuleTree })
			{
				// GetNodeAt returns null over empty space, which clears the selection, so
				// SelectedRule becomes null and the rule items are disabled.
				tree.MouseDown += (s, e) =>
				{
					if (e.Button == MouseButtons.Right)
						tree.SelectedNode = tree.GetNodeAt(e.Location);
				};
			}

			TabControl.SelectedIndexChanged += (s, e) =>
			{
				// The external folder is read only when its tab is shown, not on document changes.
				if (TabControl.SelectedTabPage == m_externalRulesPage)
					RefreshExternalRules();
			};
			m_app.ActiveDocumentChanged += App_ActiveDocumentChanged;
			RefreshRules();
		}

		internal XtraTabControl TabControl { get; }

		private RuleInDocument SelectedRule
		{
			get { return m_ruleTree.SelectedNode?.Tag as RuleInDocument; }
		}

		private XtraTabPage AddPage(string name, string text, TreeView tree)
		{
			var page = new XtraTabPage { Name = name, Text = text };
			page.Controls.Add(tree);
			TabControl.TabPages.Add(page);
			return page;
		}

		private void AddMenuItem(string name, string text, Action action)
		{
			m_ruleMenu.Items.Add(new ToolStripMenuItem(text, null, (s, e) => action()) { Name = name });
		}

		private void RuleMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool onRule = SelectedRule != null;
			m_ruleMenu.Items["editRuleMenuItem"].Enabled = onRule;
			m_ruleMenu.Items["copyRuleMenuItem"].Enabled = onRule;
			m_ruleMenu.Items["renameRuleMenuItem"].Enabled = onRule;
			// Paste needs a document to add the rule to and clipboard data in the format that
			// CopyRule writes.
			m_ruleMenu.Items["pasteRuleMenuItem"].Enabled = m_app.ActiveDocument != null && Clipboard.ContainsData(RuleForClipboard.FormatName);
		}

		private void App_ActiveDocumentChanged(object sender, EventArgs e)
		{
			RefreshRules();
		}

		/// <summary>
		/// Clearing the nodes loses the selection, so a name passed here is selected again. For
		/// example, pasting Rule1 into a document that already has Rule1 refreshes with "Rule1 1".
		/// </summary>
		private void RefreshRules(string selectedName = null)
		{
			m_ruleTree.BeginUpdate();
			m_ruleTree.Nodes.Clear();
			// With no document open, the tree is left empty.
			if (m_app.ActiveDocument != null)
			{
				foreach (RuleInDocument rule in RuleInDocument.GetRules(m_app.ActiveDocument))
				{
					TreeNode node = m_ruleTree.Nodes.Add(rule.Name);
					node.Tag = rule;
					if (rule.Name == selectedName)
						m_ruleTree.SelectedNode = node;
				}
			}
			m_ruleTree.EndUpdate();
		}

		private void RefreshExternalRules()
		{
			m_externalRuleTree.BeginUpdate();
			m_externalRuleTree.Nodes.Clear();
			m_externalRuleIcons.Images.Clear();
			// The blank first image means rule icons start at index 1, and a node with no icon
			// file, left at the default index, shows a blank image rather than another rule's
			// icon.
			m_externalRuleIcons.Images.Add(new Bitmap(16, 16));
			string folder = iLogicCentral.Instance.CommonSettings.ExternalRuleFolder;
			if (Directory.Exists(folder))
			{
				// Only .vb and .iLogicVb files match, ignoring case; a missing folder leaves the
				// tree empty.
				var files = Directory.GetFiles(folder).Where(f => f.EndsWith(".vb", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".iLogicVb", StringComparison.OrdinalIgnoreCase));
				// The sort is on the full paths of one folder, so the nodes come out in file name
				// order.
				foreach (string file in files.OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
				{
					var rule = new LmiRuleInFile(file);
					TreeNode node = m_externalRuleTree.Nodes.Add(rule.Name);
					node.Tag = rule;
					// The rule's small icon, read from its bytes so the file stays free.
					string icon = ExternalRulesButtonManager.IconFileName(file, false, ThemeState.IsDarkTheme);
					if (File.Exists(icon))
					{
						m_externalRuleIcons.Images.Add(Image.FromStream(new MemoryStream(File.ReadAllBytes(icon))));
						// Count - 1 is the index of the image just added.
						node.ImageIndex = node.SelectedImageIndex = m_externalRuleIcons.Images.Count - 1;
					}
				}
			}
			m_externalRuleTree.EndUpdate();
		}

		private void ExternalRuleIconsChanged(string rulePath)
		{
			// The path is not used: any icon change reloads the whole external list.
			RefreshExternalRules();
		}

		private static void EditRule(ILmiRule rule, Inventor.Document doc)
		{
			// For a document rule, the document passed is the rule's own; for an external rule, it
			// is the active document.
			new EditRuleRunner(doc).RuleModifyAndEval(rule, true, out bool cancelled);
		}

		private void PasteRule()
		{
			RuleInDocument rule = IlogicBrowserNodeOperations.PasteRule(m_app.ActiveDocument);
			// PasteRule returns null when the clipboard holds no rule, and then the tree is left
			// as it is.
			if (rule != null)
				RefreshRules(rule.Name);
		}

		private void BeginRename()
		{
			TreeNode node = m_ruleTree.SelectedNode;
			RuleInDocument rule = SelectedRule;
			// The callback's result decides whether the box closes. When RenameRule refuses an
			// empty or already used name, the callback returns false and the box stays open. On
			// success the tree is rebuilt with the new name selected.
			var dialog = new IlogicBrowserTreeEditDialog(rule.Name, newName =>
			{
				if (!IlogicBrowserNodeOperations.RenameRule(rule, newName))
					return false;
				RefreshRules(newName);
				return true;
			});
			// The box covers the node from its left edge to the tree's right edge. It is shown
			// over the parent control when there is one.
			dialog.ShowOver(Parent ?? this, m_ruleTree.PointToScreen(node.Bounds.Location), m_ruleTree.ClientSize.Width - node.Bounds.Left);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The handlers added in the constructor to the host application and to the icon
				// manager's instance are removed here, so that neither calls into this control
				// after it is disposed.
				m_app.ActiveDocumentChanged -= App_ActiveDocumentChanged;
				m_ruleMenu.Dispose();
				m_tabPageManager.Dispose();
				m_externalRuleMenu.Dispose();
				ExternalRulesButtonManager.Instance.IconsChanged -= ExternalRuleIconsChanged;
			}
			base.Dispose(disposing);
		}
	}
}
