using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.iLogic.Core;
using iLogic.My.Resources;
using iLogic.Properties;

namespace Autodesk.iLogic.RuleEditor
{
	/// <summary>
	/// The user's own snippets, kept in CustomSnippets.xml in the settings folder. A snippet is
	/// captured from the selected rule text and renamed by editing its label.
	/// </summary>
	internal class CustomSnippetsControl : SnippetsControl
	{
		private bool m_changed;
		// Set while the code starts a rename: a click on the selected node starts none, so a
		// double-click inserts the snippet.
		private bool m_renaming;

		internal CustomSnippetsControl()
		{
			m_tree.LabelEdit = true;
			m_tree.BeforeLabelEdit += (s, e) => e.CancelEdit = !m_renaming;
			m_tree.AfterLabelEdit += Tree_AfterLabelEdit;
		}

		private static string FileName
		{
			get { return Path.Combine(iLogicCentral.SettingsFolder, "CustomSnippets.xml"); }
		}

		protected override string LayoutSetting
		{
			get { return Settings.Default.CustomSnippetsLayout; }
			set { Settings.Default.CustomSnippetsLayout = value; }
		}

		protected override IEnumerable<CodeSnippet> LoadSnippets()
		{
			return File.Exists(FileName) ? CodeSnippet.Load(XElement.Load(FileName)) : new List<CodeSnippet>();
		}

		/// <summary>
		/// Makes a snippet of the rule editor's selected text, in the category of the selected
		/// node, named after its first line.
		/// </summary>
		internal void CaptureSnippet()
		{
			string code = Editor.SelectedText;
			string name = code.Trim().Split('\n')[0].Trim();
			TreeNode selected = m_tree.SelectedNode;
			string category = selected == null ? StringsA1.CapturedSnippets : (selected.Parent ?? selected).Text;
			AddCustomSnippet(new CodeSnippet(category, name, code));
		}

		/// <summary>Adds the snippet and starts the editing of its name.</summary>
		internal void AddCustomSnippet(CodeSnippet snippet)
		{
			TreeNode node = AddSnippetNode(snippet);
			m_tree.SelectedNode = node;
			m_changed = true;
			m_renaming = m_tree.Visible;
			if (m_renaming)
				node.BeginEdit();
			m_renaming = false;
		}

		internal void SaveChanges()
		{
			if (!m_changed)
				return;
			Directory.CreateDirectory(iLogicCentral.SettingsFolder);
			CodeSnippet.Save(Snippets, FileName);
			m_changed = false;
		}

		private void Tree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(e.Label))
			{
				e.CancelEdit = true;
				return;
			}
			((CodeSnippet)e.Node.Tag).Name = e.Label;
			m_changed = true;
		}
	}
}
