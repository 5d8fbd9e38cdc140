using System.Linq;
using System.Text;
using Inventor;
using iLogic.MainDialogs;
using iLogic.Utility;

namespace iLogic.ManagedDrawing
{
	/// <summary>
	/// Writes the lines that place the views of a sheet, or one of them, as they are now: the model
	/// file, position on the sheet in mm and scale.
	/// </summary>
	internal class DrawingAnnotationsCapture
	{
		internal const string ThisObjectName = "DrawingViews";

		private readonly Sheet m_sheet;
		private readonly string m_viewName;

		internal DrawingAnnotationsCapture(Sheet sheet, string viewName = null)
		{
			m_sheet = sheet;
			m_viewName = viewName;
		}

		internal static bool CaptureEnabled => true;

		internal string CaptureCurrentStateAnnotations()
		{
			var text = new StringBuilder();
			foreach (DrawingView view in m_sheet.DrawingViews.Cast<DrawingView>().Where(v => m_viewName == null || v.Name == m_viewName))
			{
				text.AppendLine(ThisObjectName + ".Add(" + StringUtil.QuotedString(m_sheet.Name) + ", " + StringUtil.QuotedString(view.Name)
								+ ", " + StringUtil.QuotedString(System.IO.Path.GetFileName(view.ReferencedDocumentDescriptor.FullDocumentName))
								+ ", position:=" + ConvInvariant.MmArray(view.Position) + ", scale:=" + ConvInvariant.CStrDot(view.Scale) + ")");
			}
			return text.ToString();
		}
	}
}
