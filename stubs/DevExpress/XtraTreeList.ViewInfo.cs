// Replacement of the commercial control suite's tree list view info (namespace
// DevExpress.XtraTreeList.ViewInfo): the identity of a cell a tooltip is shown for.
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.ViewInfo
{
	public class TreeListCellToolTipInfo
	{
		private readonly TreeListNode m_node;
		private readonly TreeListColumn m_column;

		public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object cellInfo)
		{
			m_node = node;
			m_column = column;
		}

		public override bool Equals(object obj)
		{
			return obj is TreeListCellToolTipInfo other && other.m_node == m_node && other.m_column == m_column;
		}

		public override int GetHashCode()
		{
			return m_node.GetHashCode();
		}
	}
}
