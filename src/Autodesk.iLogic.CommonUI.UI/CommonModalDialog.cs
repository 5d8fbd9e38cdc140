using System;
using System.Drawing;
using System.Windows.Forms;
using iLogic.My.Resources;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>
	/// A modal dialog with OK, Cancel and an optional Help button along its bottom; the content is
	/// docked above them. OK calls OnOkButton, then closes the dialog.
	/// </summary>
	public class CommonModalDialog : CommonForm
	{
		private readonly FlowLayoutPanel m_buttonPanel = new FlowLayoutPanel();
		private readonly Button m_okButton = new Button();
		private readonly Button m_cancelButton = new Button();

		public CommonModalDialog()
		{
			m_okButton.Text = Titles.OK;
			m_okButton.Name = "okButton";
			m_okButton.Click += (s, e) =>
			{
				OnOkButton();
				DialogResult = DialogResult.OK;
			};
			m_cancelButton.Text = Titles.Cancel;
			m_cancelButton.Name = "cancelButton";
			m_cancelButton.DialogResult = DialogResult.Cancel;
			TheHelpButton.Text = Titles.Help;
			TheHelpButton.Visible = false;
			m_buttonPanel.FlowDirection = FlowDirection.RightToLeft;
			m_buttonPanel.Dock = DockStyle.Bottom;
			m_buttonPanel.AutoSize = true;
			m_buttonPanel.Padding = new Padding(6);
			m_buttonPanel.Controls.AddRange(new Control[] { m_cancelButton, m_okButton, TheHelpButton });
			Controls.Add(m_buttonPanel);
			AcceptButton = m_okButton;
			CancelButton = m_cancelButton;
			FormBorderStyle = FormBorderStyle.Sizable;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		public HelpButton TheHelpButton { get; } = new HelpButton();

		public bool ShowHelpButton
		{
			get { return TheHelpButton.Visible; }
			set { TheHelpButton.Visible = value; }
		}

		public bool SupportOldTheme
		{
			get { return m_okButton.FlatStyle == FlatStyle.Standard; }
			set
			{
				foreach (Button button in new Button[] { m_okButton, m_cancelButton, TheHelpButton })
					button.FlatStyle = value ? FlatStyle.Standard : FlatStyle.Flat;
			}
		}

		/// <summary>Called when OK is clicked, before the dialog closes.</summary>
		protected virtual void OnOkButton()
		{
		}
	}
}
