using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace iLogic
{
	/// <summary>
	/// Adds the nodes of a long list to a tree list a page at a time: the first page at once, the
	/// others while the application is idle, so the tree can be used before all are loaded.
	/// </summary>
	internal class TreeListScrollLoader<T> : IDisposable
	{
		private const int PageSize = 50;

		private readonly TreeList m_tree;
		private readonly IEnumerator<T> m_items;
		private readonly Func<TreeListNodes, T, TreeListNode> m_addNode;

		internal TreeListScrollLoader(TreeList tree, IEnumerator<T> items, Func<TreeListNodes, T, TreeListNode> addNode)
		{
			m_tree = tree;
			m_items = items;
			m_addNode = addNode;
		}

		internal void InitialAddNodes()
		{
			if (AddPage())
				Application.Idle += Application_Idle;
		}

		private void Application_Idle(object sender, EventArgs e)
		{
			if (m_tree.IsDisposed || !AddPage())
				Dispose();
		}

		private bool AddPage()
		{
			m_tree.BeginUnboundLoad();
			try
			{
				for (int i = 0; i < PageSize; i++)
				{
					if (!m_items.MoveNext())
						return false;
					m_addNode(m_tree.Nodes, m_items.Current);
				}
				return true;
			}
			finally
			{
				m_tree.EndUnboundLoad();
			}
		}

		/// <summary>Stops loading.</summary>
		public void Dispose()
		{
			Application.Idle -= Application_Idle;
		}
	}
}
