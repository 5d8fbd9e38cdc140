// Replacement of the commercial control suite's tree list (namespace DevExpress.XtraTreeList) on
// plain WinForms: unbound nodes show in a TreeView; once a DataSource (a list of row objects) is
// given, the rows show in a details ListView with a column per TreeListColumn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public class NodeEventArgs : EventArgs
	{
		internal NodeEventArgs(TreeListNode node)
		{
			Node = node;
		}

		public TreeListNode Node { get; }
	}

	/// <summary>
	/// Has no CanExpand here, so handlers cannot stop an expansion as they can with the suite's
	/// tree list.
	/// </summary>
	public class BeforeExpandEventArgs : NodeEventArgs
	{
		internal BeforeExpandEventArgs(TreeListNode node) : base(node)
		{
		}
	}

	/// <summary>
	/// Carries only the new node; the suite's arguments also give OldNode.
	/// </summary>
	public class FocusedNodeChangedEventArgs : NodeEventArgs
	{
		internal FocusedNodeChangedEventArgs(TreeListNode node) : base(node)
		{
		}
	}

	public delegate void NodeEventHandler(object sender, NodeEventArgs e);

	public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

	/// <summary>
	/// Only two kinds of hit here; the suite tells many more, such as column headers and expand
	/// buttons.
	/// </summary>
	public enum HitInfoType
	{
		None,
		Cell,
	}

	public class TreeListHitInfo
	{
		internal TreeListHitInfo(TreeListNode node, TreeListColumn column)
		{
			Node = node;
			Column = column;
		}

		public HitInfoType HitInfoType => Node == null ? HitInfoType.None : HitInfoType.Cell;

		public TreeListNode Node { get; }

		public TreeListColumn Column { get; }
	}

	public abstract class TreeListOptions
	{
		private readonly TreeList m_owner;

		internal TreeListOptions(TreeList owner)
		{
			m_owner = owner;
		}

		protected void Set(ref bool field, bool value)
		{
			field = value;
			m_owner.ApplyOptions();
		}
	}

	public class TreeListOptionsBehavior : TreeListOptions
	{
		private bool m_editable;

		internal TreeListOptionsBehavior(TreeList owner) : base(owner)
		{
		}

		public bool Editable { get { return m_editable; } set { Set(ref m_editable, value); } }

		/// <summary>
		/// Stored only; no code here reads it, while in the suite it turns on filtering.
		/// </summary>
		public bool EnableFiltering { get; set; }
	}

	public class TreeListOptionsCustomization
	{
		/// <summary>
		/// Stored only, as is EnableColumnMenu; nothing here reads either.
		/// </summary>
		public bool AllowQuickHideColumns { get; set; }
	}

	public class TreeListOptionsMenu
	{
		public bool EnableColumnMenu { get; set; }
	}

	public class TreeListOptionsSelection : TreeListOptions
	{
		private bool m_multiSelect;

		internal TreeListOptionsSelection(TreeList owner) : base(owner)
		{
		}

		public bool MultiSelect { get { return m_multiSelect; } set { Set(ref m_multiSelect, value); } }
	}

	public class TreeListOptionsView : TreeListOptions
	{
		private bool m_showCheckBoxes;
		private bool m_showButtons = true;
		private bool m_showRoot = true;
		private bool m_showColumns = true;

		internal TreeListOptionsView(TreeList owner) : base(owner)
		{
		}

		public bool ShowCheckBoxes { get { return m_showCheckBoxes; } set { Set(ref m_showCheckBoxes, value); } }

		public bool ShowButtons { get { return m_showButtons; } set { Set(ref m_showButtons, value); } }

		public bool ShowRoot { get { return m_showRoot; } set { Set(ref m_showRoot, value); } }

		public bool ShowColumns { get { return m_showColumns; } set { Set(ref m_showColumns, value); } }
	}

	public class TreeList : Control
	{
		private readonly TreeView m_tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
		private readonly ListView m_list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, Visible = false };
		private readonly TreeListNodes m_treeNodes;
		private readonly TreeListNodes m_rowNodes;
		private readonly List<TreeListNode> m_treeSelection = new List<TreeListNode>();
		private TreeListColumn[] m_shownColumns = new TreeListColumn[0];
		private object m_dataSource;
		private bool m_bound;
		private TreeListNode m_focusedNode;
		private ToolTipController m_toolTipController;

		public TreeList()
		{
			m_treeNodes = new TreeListNodes(this, null, m_tree.Nodes);
			m_rowNodes = new TreeListNodes(this, null, m_list.Items);
			OptionsBehavior = new TreeListOptionsBehavior(this);
			OptionsSelection = new TreeListOptionsSelection(this);
			OptionsView = new TreeListOptionsView(this);

			m_tree.BeforeExpand += (s, e) => BeforeExpand?.Invoke(this, new BeforeExpandEventArgs(NodeOf(e.Node)));
			m_tree.AfterExpand += (s, e) => AfterExpand?.Invoke(this, new NodeEventArgs(NodeOf(e.Node)));
			m_tree.AfterCollapse += (s, e) => AfterCollapse?.Invoke(this, new NodeEventArgs(NodeOf(e.Node)));
			m_tree.AfterSelect += (s, e) =>
			{
				if (ControlClickInMultiSelect)
					ChangeTreeSelection(selection => { });
				else
					SelectOnly(NodeOf(e.Node));
				UpdateFocusedNode();
			};
			m_tree.NodeMouseClick += Tree_NodeMouseClick;
			m_tree.MouseDown += Tree_MouseDown;
			m_list.SelectedIndexChanged += (s, e) => UpdateFocusedNode();
			m_list.Resize += (s, e) => FitColumns();
			foreach (Control view in new Control[] { m_tree, m_list })
			{
				view.MouseDown += (s, e) => OnMouseDown(e);
				view.MouseMove += (s, e) => OnMouseMove(e);
				view.MouseLeave += (s, e) => OnMouseLeave(e);
				view.MouseUp += (s, e) => OnMouseUp(e);
				view.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
				view.DoubleClick += (s, e) => OnDoubleClick(e);
				view.KeyDown += (s, e) => OnKeyDown(e);
				Controls.Add(view);
			}
			ApplyOptions();
		}

		public event BeforeExpandEventHandler BeforeExpand;

		public event NodeEventHandler AfterExpand;

		public event NodeEventHandler AfterCollapse;

		public event FocusedNodeChangedEventHandler FocusedNodeChanged;

		public TreeListOptionsBehavior OptionsBehavior { get; }

		public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();

		public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();

		public TreeListOptionsSelection OptionsSelection { get; }

		public TreeListOptionsView OptionsView { get; }

		public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();

		public TreeListNodes Nodes => m_bound ? m_rowNodes : m_treeNodes;

		public ImageList StateImageList
		{
			get { return m_tree.ImageList; }
			set { m_tree.ImageList = value; }
		}

		public ToolTipController ToolTipController
		{
			get { return m_toolTipController; }
			set
			{
				m_toolTipController = value;
				value.Attach(this);
			}
		}

		/// <summary>
		/// Rows show as a flat list here, whereas the suite's tree list can build a hierarchy from
		/// the rows' key and parent fields.
		/// </summary>
		public object DataSource
		{
			get { return m_dataSource; }
			set
			{
				m_dataSource = value;
				m_bound = true;
				m_tree.Visible = false;
				m_list.Visible = true;
				m_list.BeginUpdate();
				m_rowNodes.Clear();
				m_list.Columns.Clear();
				m_shownColumns = Columns.Where(c => c.Visible).ToArray();
				foreach (TreeListColumn column in m_shownColumns)
					m_list.Columns.Add(column.Caption, column.Width);
				if (value is IEnumerable rows)
				{
					foreach (object row in rows)
					{
						var item = new ListViewItem();
						var node = new TreeListNode(this, row, item);
						for (int i = 0; i < m_shownColumns.Length; i++)
						{
							string text = Convert.ToString(node[m_shownColumns[i].FieldName]);
							if (i == 0)
								item.Text = text;
							else
								item.SubItems.Add(text);
						}
						m_rowNodes.Add(node);
					}
				}
				m_list.EndUpdate();
				FitColumns();
				UpdateFocusedNode();
			}
		}

		public TreeListNode FocusedNode
		{
			get { return m_bound ? NodeOf(m_list.FocusedItem) : NodeOf(m_tree.SelectedNode); }
			set
			{
				if (m_bound)
				{
					m_list.SelectedItems.Clear();
					if (value != null)
					{
						value.m_item.Selected = true;
						value.m_item.Focused = true;
					}
					UpdateFocusedNode();
				}
				else
				{
					m_tree.SelectedNode = value?.m_treeNode;
				}
			}
		}

		public IList<TreeListNode> Selection
		{
			get
			{
				if (m_bound)
					return m_list.SelectedItems.Cast<ListViewItem>().Select(NodeOf).ToList();
				return m_treeSelection.Where(n => n.m_treeNode.TreeView == m_tree).ToList();
			}
		}

		/// <summary>
		/// Only values[0] is kept, as the node text; the suite stores one value per column and
		/// shows each in its column.
		/// </summary>
		public TreeListNode AppendNode(object[] values, TreeListNode parentNode)
		{
			TreeListNodes nodes = parentNode == null ? m_treeNodes : parentNode.Nodes;
			return nodes.Add(Convert.ToString(values[0]));
		}

		public void BeginUnboundLoad()
		{
			m_tree.BeginUpdate();
		}

		public void EndUnboundLoad()
		{
			m_tree.EndUpdate();
		}

		/// <summary>
		/// In unbound mode the hit never names a column here, unlike the suite.
		/// </summary>
		public TreeListHitInfo CalcHitInfo(Point point)
		{
			if (!m_bound)
				return new TreeListHitInfo(NodeOf(m_tree.GetNodeAt(point)), null);

			ListViewHitTestInfo hit = m_list.HitTest(point);
			if (hit.Item == null)
				return new TreeListHitInfo(null, null);
			int columnIndex = hit.SubItem == null ? 0 : hit.Item.SubItems.IndexOf(hit.SubItem);
			return new TreeListHitInfo(NodeOf(hit.Item), m_shownColumns.ElementAtOrDefault(columnIndex));
		}

		public void UpdateWidth(bool immediate)
		{
			PerformLayout();
			FitColumns();
		}

		internal void ApplyOptions()
		{
			m_tree.LabelEdit = OptionsBehavior.Editable;
			m_tree.CheckBoxes = OptionsView.ShowCheckBoxes;
			m_tree.ShowPlusMinus = OptionsView.ShowButtons;
			m_tree.ShowRootLines = OptionsView.ShowRoot;
			m_tree.ShowLines = OptionsView.ShowRoot || OptionsView.ShowButtons;
			m_list.LabelEdit = OptionsBehavior.Editable;
			m_list.MultiSelect = OptionsSelection.MultiSelect;
			m_list.HeaderStyle = OptionsView.ShowColumns ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			m_tree.BackColor = m_list.BackColor = BackColor;
			base.OnBackColorChanged(e);
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			m_tree.ForeColor = m_list.ForeColor = ForeColor;
			base.OnForeColorChanged(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			(m_bound ? (Control)m_list : m_tree).Focus();
		}

		private static TreeListNode NodeOf(TreeNode node) => node?.Tag as TreeListNode;

		private static TreeListNode NodeOf(ListViewItem item) => item?.Tag as TreeListNode;

		private bool ControlClickInMultiSelect => OptionsSelection.MultiSelect && ModifierKeys == Keys.Control;

		private void UpdateFocusedNode()
		{
			TreeListNode node = FocusedNode;
			if (node != m_focusedNode)
			{
				m_focusedNode = node;
				FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(node));
			}
		}

		private void Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Button == MouseButtons.Left && ControlClickInMultiSelect)
			{
				TreeListNode node = NodeOf(e.Node);
				ChangeTreeSelection(selection =>
				{
					if (!selection.Remove(node))
						selection.Add(node);
				});
			}
		}

		private void Tree_MouseDown(object sender, MouseEventArgs e)
		{
			TreeNode node = m_tree.GetNodeAt(e.Location);
			if (e.Button == MouseButtons.Right && node != null && !m_treeSelection.Contains(NodeOf(node)))
			{
				m_tree.SelectedNode = node;
				SelectOnly(NodeOf(node));
			}
		}

		private void SelectOnly(TreeListNode node)
		{
			ChangeTreeSelection(selection =>
			{
				selection.Clear();
				selection.Add(node);
			});
		}

		private void ChangeTreeSelection(Action<List<TreeListNode>> change)
		{
			foreach (TreeListNode node in m_treeSelection)
				node.m_treeNode.BackColor = node.m_treeNode.ForeColor = Color.Empty;
			change(m_treeSelection);
			foreach (TreeListNode node in m_treeSelection.Where(n => n.m_treeNode != m_tree.SelectedNode))
			{
				node.m_treeNode.BackColor = SystemColors.Highlight;
				node.m_treeNode.ForeColor = SystemColors.HighlightText;
			}
		}

		private void FitColumns()
		{
			int total = m_shownColumns.Sum(c => c.Width);
			int available = m_list.ClientSize.Width - 4;
			if (total <= 0 || available <= 0 || m_list.Columns.Count != m_shownColumns.Length)
				return;
			for (int i = 0; i < m_shownColumns.Length; i++)
				m_list.Columns[i].Width = m_shownColumns[i].Width * available / total;
		}
	}
}
