// Stand-in for the CAD host's drawing objects (namespace Inventor): sheets and the views on them that
// show a model document. A plain record, nothing is drawn.
using System.Linq;

namespace Inventor
{
	public partial class DrawingDocument
	{
		private Sheets m_sheets;

		public Sheets Sheets => m_sheets ?? (m_sheets = new Sheets(this));
	}

	public class Sheets : HostCollection<Sheet>
	{
		private readonly DrawingDocument m_parent;

		internal Sheets(DrawingDocument parent)
		{
			m_parent = parent;
		}

		public Sheet Add()
		{
			var sheet = new Sheet(m_parent, "Sheet:" + (Count + 1));
			Items.Add(sheet);
			return sheet;
		}
	}

	public class Sheet
	{
		internal Sheet(DrawingDocument parent, string name)
		{
			Parent = parent;
			Name = name;
			DrawingViews = new DrawingViews(this);
		}

		public string Name { get; }

		public ObjectTypeEnum Type => ObjectTypeEnum.kSheetObject;

		public DrawingDocument Parent { get; }

		public DrawingViews DrawingViews { get; }
	}

	public class DrawingViews : HostCollection<DrawingView>
	{
		private readonly Sheet m_sheet;

		internal DrawingViews(Sheet sheet)
		{
			m_sheet = sheet;
		}

		/// <summary>
		/// The host takes a Point2d position plus orientation and style arguments. Here plain x and
		/// y are used, and no orientation or style is kept.
		/// </summary>
		public DrawingView AddBaseView(Document model, double x, double y, double scale)
		{
			int n = m_sheet.Parent.Sheets.Items.Sum(s => s.DrawingViews.Count) + 1;
			var view = new DrawingView(m_sheet, "VIEW" + n, new DocumentDescriptor(model.FullFileName, model), new[] { x, y }, scale);
			Items.Add(view);
			return view;
		}
	}

	public class DrawingView
	{
		internal DrawingView(Sheet parent, string name, DocumentDescriptor descriptor, double[] position, double scale)
		{
			Parent = parent;
			Name = name;
			ReferencedDocumentDescriptor = descriptor;
			Position = position;
			Scale = scale;
		}

		public string Name { get; }

		public ObjectTypeEnum Type => ObjectTypeEnum.kDrawingViewObject;

		public Sheet Parent { get; }

		public DocumentDescriptor ReferencedDocumentDescriptor { get; }

		public double[] Position { get; }

		public double Scale { get; }
	}
}
