using System.Drawing;
using System.Windows.Forms;
using iLogic.My.Resources;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>A message box with a "do not ask again in this session" check box.</summary>
	internal partial class PromptDialog : Form
	{
		internal PromptDialog(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			InitializeComponent();
			Text = Titles.iLogic;
			m_messageLabel.Text = message;
			Icon systemIcon = SystemIconFor(icon);
			if (systemIcon != null)
				m_iconBox.Image = systemIcon.ToBitmap();
			foreach (DialogResult answer in Answers(buttons))
			{
				var button = new Button { Text = answer.ToString(), DialogResult = answer, AutoSize = true };
				m_buttonPanel.Controls.Add(button);
				if (answer == DialogResult.Cancel)
					CancelButton = button;
			}
			// The buttons flow right to left, so the first answer is the last control.
			AcceptButton = (IButtonControl)m_buttonPanel.Controls[m_buttonPanel.Controls.Count - 1];
		}

		internal bool DoNotAskAgain
		{
			get { return m_doNotAskAgainCheckBox.Checked; }
		}

		private static DialogResult[] Answers(MessageBoxButtons buttons)
		{
			switch (buttons)
			{
				case MessageBoxButtons.OKCancel: return new[] { DialogResult.Cancel, DialogResult.OK };
				case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Ignore, DialogResult.Retry, DialogResult.Abort };
				case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Cancel, DialogResult.No, DialogResult.Yes };
				case MessageBoxButtons.YesNo: return new[] { DialogResult.No, DialogResult.Yes };
				case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Cancel, DialogResult.Retry };
				default: return new[] { DialogResult.OK };
			}
		}

		private static Icon SystemIconFor(MessageBoxIcon icon)
		{
			switch (icon)
			{
				case MessageBoxIcon.Error: return SystemIcons.Error;
				case MessageBoxIcon.Question: return SystemIcons.Question;
				case MessageBoxIcon.Warning: return SystemIcons.Warning;
				case MessageBoxIcon.Information: return SystemIcons.Information;
				default: return null;
			}
		}
	}
}
