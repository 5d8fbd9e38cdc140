/*
 * Writes If/ElseIf/End If rule code that shows a message when the named variable is below the
 * lower limit or above the upper one. It hands that code to the owning rule dialog through
 * SetSelectedText. RuleDialog must be set before Insert is clicked or the form closes, since both
 * use it. Closing also clears the dialog's ParamLimitsDialog reference.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using iLogic.My.Resources;

namespace iLogic.MainDialogs
{
	/// <summary>
	/// Writes into the rule a check that warns when a variable is outside the limits the user
	/// gives. Modeless: it stays open beside the Edit Rule dialog.
	/// </summary>
	internal partial class ParameterLimitsWizard : Form
	{
		internal ParameterLimitsWizard()
		{
			InitializeComponent();
		}

		internal EditRuleDialog RuleDialog { get; set; }

		internal string VariableName
		{
			get { return m_nameTextBox.Text.Trim(); }
			set { m_nameTextBox.Text = value.Trim(); }
		}

		internal string LimitsCheckText
		{
			get
			{
				string name = VariableName, lower = m_lowerTextBox.Text.Trim(), upper = m_upperTextBox.Text.Trim();
				string nl = Environment.NewLine;
				return "If " + name + " < " + lower + " Then" + nl
					+ "    " + MessageBoxLine(StringsA1.ParameterBelowLowerLimit, name, lower) + nl
					+ "ElseIf " + name + " > " + upper + " Then" + nl
					+ "    " + MessageBoxLine(StringsA1.ParameterAboveUpperLimit, name, upper) + nl
					+ "End If" + nl;
			}
		}

		private static string MessageBoxLine(string format, string name, string limit)
		{
			// The resource format gets the name, then the limit. Quotes in the result are doubled
			// so the message stays one VB string literal.
			string message = string.Format(CultureInfo.CurrentCulture, format, name, limit).Replace("\"", "\"\"");
			return "MessageBox.Show(\"" + message + "\", \"" + StringsA1.ParameterLimits + "\")";
		}

		private void InsertButton_Click(object sender, EventArgs e)
		{
			// Nothing is inserted while any of the three boxes is empty or blank, since that would
			// write an incomplete comparison.
			if (VariableName.Length == 0 || m_lowerTextBox.Text.Trim().Length == 0 || m_upperTextBox.Text.Trim().Length == 0)
				return;
			RuleDialog.SetSelectedText(LimitsCheckText);
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			RuleDialog.ParamLimitsDialog = null;
			base.OnFormClosed(e);
		}
	}
}
