// Replacement of the commercial control suite's docking (namespace DevExpress.XtraBars.Docking) on
// plain WinForms: panels docked to a side of a form or user control with a splitter, floated in a
// tool window by double-clicking their caption (double-click or closing the window docks them
// back), and a layout of their docking, size and visibility saved to and restored from XML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevExpress.XtraBars.Docking
{
	/// <summary>
	/// Only four styles exist here; the suite's DockingStyle also has Top and Right.
	/// </summary>
	public enum DockingStyle
	{
		Float,
		Bottom,
		Left,
		Fill,
	}

	public class SizingEventArgs : EventArgs
	{
		internal SizingEventArgs(DockPanel panel, Size newSize)
		{
			Panel = panel;
			NewSize = newSize;
		}

		public DockPanel Panel { get; }

		public Size NewSize { get; }

		public bool Cancel { get; set; }
	}

	public delegate void SizingEventHandler(object sender, SizingEventArgs e);

	public class DockManager : Component
	{
		private readonly List<DockPanel> m_panels = new List<DockPanel>();
		private BarAndDockingController m_controller;

		public DockManager(IContainer container)
		{
			container.Add(this);
		}

		public ContainerControl Form { get; set; }

		public BarAndDockingController Controller
		{
			get { return m_controller; }
			set
			{
				if (m_controller != null)
					m_controller.Changed -= Controller_Changed;
				m_controller = value;
				m_controller.Changed += Controller_Changed;
				Controller_Changed(this, EventArgs.Empty);
			}
		}

		public event SizingEventHandler Sizing;

		public void AddPanel(DockPanel panel)
		{
			m_panels.Add(panel);
			panel.Manager = this;
			panel.Place();
			panel.UpdateCaption();
		}

		/// <summary>
		/// Writes this stub's own XML of name, dock, visibility and bounds rather than the suite's
		/// layout format, so a layout saved by one cannot be read by the other.
		/// </summary>
		public void SaveLayoutToStream(Stream stream)
		{
			new XElement("DockLayout", m_panels.Select(p => p.SaveLayout())).Save(stream);
		}

		public void RestoreLayoutFromStream(Stream stream)
		{
			foreach (XElement element in XElement.Load(stream).Elements("Panel"))
				m_panels.Find(p => p.Name == (string)element.Attribute("Name"))?.RestoreLayout(element);
		}

		internal bool AcceptSize(DockPanel panel, Size newSize)
		{
			var args = new SizingEventArgs(panel, newSize);
			Sizing?.Invoke(this, args);
			return !args.Cancel;
		}

		internal Font CaptionFont(bool active)
		{
			return (active ? m_controller?.AppearancesDocking.PanelCaptionActive.Font : m_controller?.AppearancesDocking.PanelCaption.Font) ?? Form.Font;
		}

		private void Controller_Changed(object sender, EventArgs e)
		{
			foreach (DockPanel panel in m_panels)
				panel.UpdateCaption();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_panels.ForEach(p => p.Dispose());
			base.Dispose(disposing);
		}
	}

	public class DockPanel : Panel
	{
		private readonly Label m_caption = new Label { Dock = DockStyle.Top, TextAlign = ContentAlignment.MiddleLeft };
		private readonly Splitter m_splitter = new Splitter();
		private DockingStyle m_dock = DockingStyle.Left;
		private DockingStyle m_dockedStyle = DockingStyle.Left;
		private Form m_floatForm;
		private Rectangle m_floatBounds;
		private Size m_acceptedSize;
		private bool m_visible = true;
		private bool m_placing;

		public DockPanel()
		{
			Controls.Add(m_caption);
			m_caption.DoubleClick += (s, e) => Dock = m_dock == DockingStyle.Float ? m_dockedStyle : DockingStyle.Float;
			m_splitter.SplitterMoved += (s, e) => OnUserSized(this, Size);
		}

		internal DockManager Manager { get; set; }

		public new DockingStyle Dock
		{
			get { return m_dock; }
			set
			{
				m_dock = value;
				if (Manager != null)
					Place();
			}
		}

		internal void Place()
		{
			m_placing = true;
			if (m_dock == DockingStyle.Float)
			{
				if (m_floatForm == null)
				{
					if (m_floatBounds.IsEmpty)
						m_floatBounds = new Rectangle(Parent == null ? Point.Empty : PointToScreen(Point.Empty), Size);
					m_splitter.Parent = null;
					m_floatForm = new Form
					{
						FormBorderStyle = FormBorderStyle.SizableToolWindow,
						ShowInTaskbar = false,
						StartPosition = FormStartPosition.Manual,
						Text = Text,
						Owner = Manager.Form.FindForm(),
						Bounds = m_floatBounds,
					};
					base.Dock = DockStyle.Fill;
					Parent = m_floatForm;
					m_floatForm.Resize += (s, e) => OnUserSized(m_floatForm, m_floatForm.ClientSize);
					m_floatForm.Move += (s, e) => m_floatBounds.Location = m_floatForm.Location;
					m_floatForm.FormClosing += FloatForm_FormClosing;
					// Shown with its owner, so that it is not left behind it.
					Form owner = m_floatForm.Owner;
					if (owner == null || owner.Visible)
						m_floatForm.Visible = m_visible;
					else
						owner.Shown += (s, e) => { if (m_floatForm != null) m_floatForm.Visible = m_visible; };
				}
				m_floatForm.Bounds = m_floatBounds;
				m_acceptedSize = m_floatForm.ClientSize;
			}
			else
			{
				m_dockedStyle = m_dock;
				Size size = Size;
				Parent = null;
				DisposeFloatForm();
				base.Dock = (DockStyle)Enum.Parse(typeof(DockStyle), m_dock.ToString());
				Size = size;
				Parent = Manager.Form;
				m_splitter.Dock = base.Dock;
				m_splitter.Parent = m_dock == DockingStyle.Fill ? null : Manager.Form;
				m_splitter.SendToBack();
				SendToBack();
				m_acceptedSize = Size;
			}
			m_placing = false;
		}

		internal XElement SaveLayout()
		{
			Rectangle bounds = m_dock == DockingStyle.Float ? m_floatBounds : Bounds;
			return new XElement("Panel",
				new XAttribute("Name", Name),
				new XAttribute("Dock", m_dock),
				new XAttribute("Visible", m_visible),
				new XAttribute("X", bounds.X),
				new XAttribute("Y", bounds.Y),
				new XAttribute("Width", bounds.Width),
				new XAttribute("Height", bounds.Height));
		}

		internal void RestoreLayout(XElement element)
		{
			var bounds = new Rectangle((int)element.Attribute("X"), (int)element.Attribute("Y"), (int)element.Attribute("Width"), (int)element.Attribute("Height"));
			var dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), (string)element.Attribute("Dock"));
			if (dock == DockingStyle.Float)
				m_floatBounds = bounds;
			else
				Size = bounds.Size;
			Visible = (bool)element.Attribute("Visible");
			Dock = dock;
		}

		internal void UpdateCaption()
		{
			m_caption.Font = Manager.CaptionFont(ContainsFocus);
			m_caption.Height = m_caption.Font.Height + 6;
			m_caption.BackColor = ContainsFocus ? SystemColors.ActiveCaption : SystemColors.InactiveCaption;
			m_caption.ForeColor = ContainsFocus ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
		}

		protected override void SetVisibleCore(bool value)
		{
			m_visible = value;
			if (m_floatForm != null)
				m_floatForm.Visible = value;
			base.SetVisibleCore(value);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			m_caption.Text = Text;
			if (m_floatForm != null)
				m_floatForm.Text = Text;
			base.OnTextChanged(e);
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// The caption is docked first, so the added controls fill the space below it.
			if (e.Control != m_caption)
				m_caption.SendToBack();
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			UpdateCaption();
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			UpdateCaption();
		}

		private void OnUserSized(Control sized, Size newSize)
		{
			if (m_placing || Manager == null)
				return;
			if (Manager.AcceptSize(this, newSize))
			{
				m_acceptedSize = newSize;
				if (m_floatForm != null)
					m_floatBounds = m_floatForm.Bounds;
			}
			else if (sized == m_floatForm)
				m_floatForm.ClientSize = m_acceptedSize;
			else
				Size = m_acceptedSize;
		}

		private void DisposeFloatForm()
		{
			Form floatForm = m_floatForm;
			m_floatForm = null;
			floatForm?.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				DisposeFloatForm();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Closing the floating window by hand re-docks the panel here, whereas the suite's close
		/// button hides the panel.
		/// </summary>
		private void FloatForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Dock = m_dockedStyle;
			}
		}
	}
}
