// Replacement of the commercial control suite's editors (namespace DevExpress.XtraEditors), built on
// plain WinForms controls.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Skins.XtraForm;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public class SimpleButton : Button
	{
	}

	public static class WindowsFormsSettings
	{
		public static Font DefaultFont { get; set; } = Control.DefaultFont;
	}

	public class GroupControl : GroupBox
	{
	}

	public class PanelControl : Panel
	{
		public PanelControl()
		{
			Padding = new Padding(1);
			SetStyle(ControlStyles.ResizeRedraw, true);
			Appearance.Changed += (s, e) => Invalidate();
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (var pen = new Pen(Appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : Appearance.BorderColor))
				e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
		}
	}

	public class RadioGroup : FlowLayoutPanel
	{
		public RadioGroup()
		{
			FlowDirection = FlowDirection.TopDown;
			WrapContents = false;
		}

		public void AddItem(string text)
		{
			Controls.Add(new RadioButton { Text = text, AutoSize = true, Checked = Controls.Count == 0 });
		}

		/// <summary>
		/// Read-only here, unlike the suite's RadioGroup, where code can also set SelectedIndex.
		/// </summary>
		public int SelectedIndex => Controls.OfType<RadioButton>().ToList().FindIndex(b => b.Checked);
	}

	public class XtraForm : Form
	{
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

		protected virtual FormPainter CreateFormBorderPainter()
		{
			return new FormPainter(this, LookAndFeel);
		}

		protected override void OnLoad(EventArgs e)
		{
			HelpButton = CreateFormBorderPainter().HelpButtonShown;
			base.OnLoad(e);
		}
	}
}
