using System;
using System.Windows.Forms;
using iLogic.RuleStorage;
using Inventor;

namespace iLogic
{
	/// <summary>What the rule browser's context menu does to document rules: copy, paste and rename.</summary>
	internal static class IlogicBrowserNodeOperations
	{
		/// <summary>
		/// Raised after a document rule was renamed, so that what refers to it by name follows.
		/// </summary>
		internal static event EventHandler<RuleRenamedEventArgs> RuleRenamed;

		internal static void CopyRule(ILmiRule rule)
		{
			Clipboard.SetData(RuleForClipboard.FormatName, new RuleForClipboard(rule));
		}

		/// <summary>
		/// Adds the rule on the clipboard to the document, under its name or, when that is taken,
		/// the name followed by the first free number. Returns null when the clipboard holds no rule.
		/// </summary>
		internal static RuleInDocument PasteRule(Document doc)
		{
			var copy = Clipboard.GetData(RuleForClipboard.FormatName) as RuleForClipboard;
			if (copy == null)
				return null;
			string name = copy.Name;
			for (int i = 1; RuleInDocument.Find(doc, name) != null; i++)
				name = copy.Name + " " + i;
			return RuleInDocument.Add(doc, name, copy.Text, copy.RuleOptions);
		}

		/// <summary>
		/// Renames the rule; an empty name or one another rule of the document has is refused.
		/// </summary>
		internal static bool RenameRule(RuleInDocument rule, string newName)
		{
			string oldName = rule.Name;
			if (newName == oldName)
				return true;
			if (newName.Length == 0 || RuleInDocument.Find(rule.Document, newName) != null)
				return false;
			rule.Name = newName;
			RuleRenamed?.Invoke(null, new RuleRenamedEventArgs(rule.Document, oldName, newName));
			return true;
		}
	}
}
