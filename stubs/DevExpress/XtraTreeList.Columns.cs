// Replacement of the commercial control suite's tree list columns (namespace
// DevExpress.XtraTreeList.Columns): a column of the bound list shows the rows' property FieldName.
namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		public string FieldName { get; set; }

		public string Caption { get; set; }

		public int Width { get; set; } = 100;

		public bool Visible { get; set; } = true;
	}
}
