/*
 * Builds one MessageBox.Show line of rule code from the form's two text boxes and two combo boxes.
 * The constructor fills the buttons list from the MessageBoxButtons names and selects the first
 * items, so MessageBoxText has choices to format.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace iLogic.MainDialogs
{
	/// <summary>
	/// Writes a MessageBox.Show line from the text, title, buttons and icon the user chooses.
	/// </summary>
	internal partial class MessageBoxWizard : Form
	{
		internal MessageBoxWizard()
		{
			InitializeComponent();
			m_buttonsComboBox.Items.AddRange(Enum.GetNames(typeof(MessageBoxButtons)));
			m_buttonsComboBox.SelectedIndex = 0;
			m_iconComboBox.SelectedIndex = 0;
		}

		internal string MessageBoxText
		{
			get
			{
				return string.Format(CultureInfo.InvariantCulture, "MessageBox.Show({0}, {1}, MessageBoxButtons.{2}, MessageBoxIcon.{3})",
					VbString(m_messageTextBox.Text), VbString(m_titleTextBox.Text), m_buttonsComboBox.SelectedItem, m_iconComboBox.SelectedItem)
					+ Environment.NewLine;
			}
		}

		private static string VbString(string text)
		{
			// Doubles each quote and wraps the text in quotes, making a VB string literal: He said
			// "hi" becomes "He said ""hi""".
			return "\"" + text.Replace("\"", "\"\"") + "\"";
		}
	}
}
