// Replacement of the commercial control suite's tree list nodes (namespace
// DevExpress.XtraTreeList.Nodes): each node wraps a WinForms TreeNode (unbound tree) or a ListViewItem
// (a row of the bound list).
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode
	{
		internal readonly TreeNode m_treeNode;
		internal readonly ListViewItem m_item;
		private readonly object m_row;

		internal TreeListNode(TreeList treeList, TreeListNode parent, string text)
		{
			TreeList = treeList;
			ParentNode = parent;
			m_treeNode = new TreeNode(text) { Tag = this };
			Nodes = new TreeListNodes(treeList, this, m_treeNode.Nodes);
		}

		internal TreeListNode(TreeList treeList, object row, ListViewItem item)
		{
			TreeList = treeList;
			m_row = row;
			m_item = item;
			item.Tag = this;
			Nodes = new TreeListNodes(treeList, this, new ArrayList());
		}

		public TreeList TreeList { get; }

		public TreeListNode ParentNode { get; }

		public TreeListNodes Nodes { get; }

		public object Tag { get; set; }

		/// <summary>
		/// Uses the tree node's own image slot here, not a separate state image as in the suite.
		/// </summary>
		public int StateImageIndex
		{
			get { return m_treeNode.ImageIndex; }
			set
			{
				m_treeNode.ImageIndex = value;
				m_treeNode.SelectedImageIndex = value;
			}
		}

		/// <summary>
		/// Only bound rows have values here; unbound nodes give null for every field, unlike the
		/// suite, where they keep their cell values.
		/// </summary>
		public object this[string fieldName]
		{
			get { return m_row == null ? null : TypeDescriptor.GetProperties(m_row)[fieldName]?.GetValue(m_row); }
		}

		public void Expand()
		{
			m_treeNode.Expand();
		}

		internal object ViewItem => (object)m_treeNode ?? m_item;
	}

	public class TreeListNodes : IEnumerable<TreeListNode>
	{
		private readonly List<TreeListNode> m_nodes = new List<TreeListNode>();
		private readonly TreeList m_treeList;
		private readonly TreeListNode m_parent;
		private readonly IList m_viewItems;

		internal TreeListNodes(TreeList treeList, TreeListNode parent, IList viewItems)
		{
			m_treeList = treeList;
			m_parent = parent;
			m_viewItems = viewItems;
		}

		public int Count => m_nodes.Count;

		public TreeListNode this[int index] => m_nodes[index];

		public TreeListNode Add(string text)
		{
			var node = new TreeListNode(m_treeList, m_parent, text);
			Add(node);
			return node;
		}

		internal void Add(TreeListNode node)
		{
			m_nodes.Add(node);
			m_viewItems.Add(node.ViewItem);
		}

		public void Remove(TreeListNode node)
		{
			m_nodes.Remove(node);
			m_viewItems.Remove(node.ViewItem);
		}

		public void Clear()
		{
			m_nodes.Clear();
			m_viewItems.Clear();
		}

		public IEnumerator<TreeListNode> GetEnumerator() => m_nodes.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
