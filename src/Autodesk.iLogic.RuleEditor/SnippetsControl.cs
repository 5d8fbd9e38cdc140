/*
 * Shows the snippets that a subclass's LoadSnippets returns in a two-level tree: categories at the
 * top and snippet nodes below them, each snippet node holding its CodeSnippet in Tag. Initialize
 * must run first: it finds the rule editor among the dialog's controls, attaches the code dock
 * panel, restores that panel's layout from a string setting and fills the tree. Selecting a node
 * shows its code, double-clicking a snippet inserts it into the editor, and SaveSettings writes
 * the dock layout back as UTF-8 text.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Autodesk.iLogic.RuleEditor
{
	/// <summary>
	/// A tree of snippet categories and their snippets, with the selected snippet's code in a dock
	/// panel. Double-clicking a snippet inserts it into the rule editor.
	/// </summary>
	internal abstract partial class SnippetsControl : UserControl
	{
		protected SnippetsControl()
		{
			InitializeComponent();
		}

		protected RuleEditorControl Editor { get; private set; }

		protected IEnumerable<CodeSnippet> Snippets
		{
			// Reads snippets in tree order from second-level nodes only, so category nodes, whose
			// Tag is null, are never cast.
			get { return m_tree.Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>()).Select(n => (CodeSnippet)n.Tag); }
		}

		protected abstract string LayoutSetting { get; set; }

		protected abstract IEnumerable<CodeSnippet> LoadSnippets();

		/// <summary>Fills the tree and docks the code panel with the dialog's caption fonts.</summary>
		internal void Initialize(Form dialog, BarAndDockingController controller)
		{
			Editor = FindEditor(dialog);
			m_dockManager.Form = this;
			m_dockManager.Controller = controller;
			m_dockManager.AddPanel(m_codePanel);
			// An empty setting keeps the designer's layout.
			if (LayoutSetting.Length > 0)
			{
				using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(LayoutSetting)))
				{
					m_dockManager.RestoreLayoutFromStream(stream);
				}
			}
			foreach (CodeSnippet snippet in LoadSnippets())
				AddSnippetNode(snippet);
		}

		internal void SaveSettings()
		{
			using (var stream = new MemoryStream())
			{
				m_dockManager.SaveLayoutToStream(stream);
				LayoutSetting = System.Text.Encoding.UTF8.GetString(stream.ToArray());
			}
		}

		protected TreeNode AddSnippetNode(CodeSnippet snippet)
		{
			// Categories are matched by exact, case-sensitive text; the first snippet of a new
			// category creates its node, so categories appear in the order they were first seen.
			TreeNode category = m_tree.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == snippet.Category) ?? m_tree.Nodes.Add(snippet.Category);
			TreeNode node = category.Nodes.Add(snippet.Name);
			node.Tag = snippet;
			node.ToolTipText = snippet.Code;
			return node;
		}

		private static RuleEditorControl FindEditor(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				// A depth-first search: the first RuleEditorControl found is used, and null is
				// returned when the dialog contains none.
				RuleEditorControl editor = child as RuleEditorControl ?? FindEditor(child);
				if (editor != null)
					return editor;
			}
			return null;
		}

		private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// A category node has no CodeSnippet, so selecting one clears the code box.
			m_codeBox.Text = (e.Node.Tag as CodeSnippet)?.Code;
		}

		private void Tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Node.Tag is CodeSnippet snippet)
			{
				// This replaces the selection in the editor's active box, which may be the header
				// box or the code box.
				Editor.SelectedText = snippet.Code;
				Editor.Focus();
			}
		}
	}
}
