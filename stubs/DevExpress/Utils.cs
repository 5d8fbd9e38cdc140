// Replacement of the commercial control suite's utilities (namespace DevExpress.Utils): appearance
// settings and a tooltip controller that asks its owner per mouse position which tooltip to show,
// built on the plain WinForms ToolTip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public class AppearanceObject
	{
		private Font m_font;
		private Color m_borderColor;

		public Font Font
		{
			get { return m_font; }
			set { m_font = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		public Color BorderColor
		{
			get { return m_borderColor; }
			set { m_borderColor = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		internal event EventHandler Changed;
	}

	public class ToolTipControlInfo
	{
		public ToolTipControlInfo(object obj, string text)
		{
			Object = obj;
			Text = text;
		}

		public object Object { get; }

		public string Text { get; }
	}

	public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
	{
		internal ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
		{
			SelectedControl = control;
			ControlMousePosition = position;
		}

		public Control SelectedControl { get; }

		public Point ControlMousePosition { get; }

		public ToolTipControlInfo Info { get; set; }
	}

	public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

	public class ToolTipController : Component
	{
		private readonly ToolTip m_toolTip = new ToolTip();
		private object m_shownObject;

		public ToolTipController(IContainer container)
		{
			container.Add(this);
		}

		public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

		internal void Attach(Control control)
		{
			control.MouseMove += (s, e) => ShowFor(control, e.Location);
			control.MouseLeave += (s, e) => Hide(control);
		}

		private void ShowFor(Control control, Point position)
		{
			var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, position);
			GetActiveObjectInfo?.Invoke(this, args);
			if (args.Info == null || string.IsNullOrEmpty(args.Info.Text))
			{
				Hide(control);
			}
			else if (!Equals(args.Info.Object, m_shownObject))
			{
				m_shownObject = args.Info.Object;
				m_toolTip.Show(args.Info.Text, control, position.X + 12, position.Y + 18);
			}
		}

		private void Hide(Control control)
		{
			m_shownObject = null;
			m_toolTip.Hide(control);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
