using System.Linq;
using DevExpress.XtraTreeList;

namespace iLogic.Utility
{
	internal static class TreeListUtils
	{
		/// <summary>Adds a node for the text, kept in its Tag, unless the list has one already.</summary>
		internal static void AddUniqueStringItem(TreeList list, string text)
		{
			if (list.Nodes.Any(n => (string)n.Tag == text))
				return;
			list.Nodes.Add(text).Tag = text;
		}
	}
}
