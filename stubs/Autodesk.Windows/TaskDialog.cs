// Stand-in for the task dialog of the host's UI library (namespace Autodesk.Windows): a plain
// WinForms dialog with a title, a main instruction beside its icon, the content text, command
// links and expandable details. No layout file is read.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Windows
{
	public enum TaskDialogIcon
	{
		None,
		Shield,
	}

	public class TaskDialogButton
	{
		public int ButtonId { get; set; }

		public string ButtonText { get; set; }
	}

	public class TaskDialog
	{
		public const int CancelButtonId = 2;

		public static TaskDialog CreateFromFile(Uri layout, object dataContext, IDictionary<string, string> fields)
		{
			return new TaskDialog();
		}

		public string WindowTitle { get; set; }

		public string MainInstruction { get; set; }

		public string Id { get; set; }

		public TaskDialogIcon MainIcon { get; set; }

		public string ContentText { get; set; }

		public string ExpandedText { get; set; }

		public bool ExpandFooterArea { get; set; }

		public string ExpandedControlText { get; set; }

		public string CollapsedControlText { get; set; }

		public int CommonButtons { get; set; }

		public bool VerificationFlagChecked { get; set; }

		public bool AllowDialogCancellation { get; set; }

		public bool UseCommandLinks { get; set; }

		public List<TaskDialogButton> Buttons { get; } = new List<TaskDialogButton>();

		public int Show(IntPtr owner, out bool verificationFlagChecked, out bool expanded)
		{
			using (var form = new TaskDialogForm(this))
			{
				form.ShowDialog(Control.FromHandle(owner));
				verificationFlagChecked = VerificationFlagChecked;
				expanded = form.Expanded;
				return form.Result;
			}
		}

		private class TaskDialogForm : Form
		{
			private readonly TaskDialog m_dialog;
			private readonly TextBox m_details;
			private readonly Button m_toggle;

			internal TaskDialogForm(TaskDialog dialog)
			{
				m_dialog = dialog;
				Name = dialog.Id;
				Text = dialog.WindowTitle;
				FormBorderStyle = FormBorderStyle.FixedDialog;
				MinimizeBox = MaximizeBox = ShowInTaskbar = false;
				StartPosition = FormStartPosition.CenterParent;
				KeyPreview = true;
				AutoSize = true;
				AutoSizeMode = AutoSizeMode.GrowAndShrink;

				var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12), WrapContents = false };
				var heading = new FlowLayoutPanel { AutoSize = true, Margin = new Padding(0, 0, 0, 9) };
				if (dialog.MainIcon == TaskDialogIcon.Shield)
					heading.Controls.Add(new PictureBox { Image = SystemIcons.Shield.ToBitmap(), Size = new Size(32, 32) });
				heading.Controls.Add(new Label { Text = dialog.MainInstruction, AutoSize = true, ForeColor = Color.Navy, Font = new Font(Font.FontFamily, 12f), Margin = new Padding(3, 8, 3, 3) });
				panel.Controls.Add(heading);
				panel.Controls.Add(new Label { Text = dialog.ContentText, AutoSize = true, MaximumSize = new Size(520, 0) });

				m_details = new TextBox { Text = dialog.ExpandedText, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Size = new Size(520, 140), Visible = false };
				m_toggle = new Button { AutoSize = true, Text = dialog.CollapsedControlText };
				m_toggle.Click += (s, e) => SetExpanded(!Expanded);
				if (!dialog.ExpandFooterArea)
					AddDetails(panel);
				foreach (TaskDialogButton button in dialog.Buttons)
				{
					var link = new Button { Text = button.ButtonText, TextAlign = ContentAlignment.MiddleLeft, Size = new Size(520, 48), FlatStyle = dialog.UseCommandLinks ? FlatStyle.Flat : FlatStyle.Standard };
					int id = button.ButtonId;
					link.Click += (s, e) => Choose(id);
					panel.Controls.Add(link);
				}
				if (dialog.ExpandFooterArea)
					AddDetails(panel);
				Controls.Add(panel);
			}

			internal int Result { get; private set; } = CancelButtonId;

			internal bool Expanded => m_details.Visible;

			private void AddDetails(FlowLayoutPanel panel)
			{
				if (string.IsNullOrEmpty(m_dialog.ExpandedText))
					return;
				panel.Controls.Add(m_toggle);
				panel.Controls.Add(m_details);
			}

			private void SetExpanded(bool expanded)
			{
				m_details.Visible = expanded;
				m_toggle.Text = expanded ? m_dialog.ExpandedControlText : m_dialog.CollapsedControlText;
			}

			private void Choose(int id)
			{
				Result = id;
				DialogResult = DialogResult.OK;
			}

			protected override void OnKeyDown(KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Escape && m_dialog.AllowDialogCancellation)
					DialogResult = DialogResult.Cancel;
				base.OnKeyDown(e);
			}

			protected override void OnFormClosing(FormClosingEventArgs e)
			{
				// Without cancellation only a command link closes the dialog.
				if (DialogResult != DialogResult.OK && !m_dialog.AllowDialogCancellation && m_dialog.Buttons.Count > 0)
					e.Cancel = true;
				base.OnFormClosing(e);
			}
		}
	}
}
