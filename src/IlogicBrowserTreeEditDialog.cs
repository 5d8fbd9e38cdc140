using System;
using System.Drawing;
using System.Windows.Forms;
using iLogic.Uia;

namespace iLogic
{
	/// <summary>
	/// The small box the rule browser shows over a node to edit its name in place: Enter accepts
	/// the text, Escape or leaving the box cancels.
	/// </summary>
	internal partial class IlogicBrowserTreeEditDialog : Form
	{
		private readonly Func<string, bool> m_accept;

		/// <param name="accept">Takes the edited text; false refuses it and keeps the box open.</param>
		internal IlogicBrowserTreeEditDialog(string text, Func<string, bool> accept)
		{
			InitializeComponent();
			m_accept = accept;
			editTextBox.Text = text;
		}

		/// <summary>
		/// Shows the box inside the owner (the browser's dock panel) at the given screen location.
		/// </summary>
		internal void ShowOver(Control owner, Point screenLocation, int width)
		{
			TopLevel = false;
			owner.Controls.Add(this);
			Location = owner.PointToClient(screenLocation);
			ClientSize = new Size(width, editTextBox.PreferredHeight);
			BringToFront();
			Show();
			editTextBox.Focus();
			editTextBox.SelectAll();
		}

		internal void Accept()
		{
			if (m_accept(editTextBox.Text.Trim()))
				Close();
			else
				editTextBox.SelectAll();
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Enter:
					Accept();
					return true;
				case Keys.Escape:
					Close();
					return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		private void editTextBox_LostFocus(object sender, EventArgs e)
		{
			if (!IsDisposed && !Disposing)
				Close();
		}

		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new IlogicBrowserTreeEditDialogAccessible(this, null);
		}
	}
}
