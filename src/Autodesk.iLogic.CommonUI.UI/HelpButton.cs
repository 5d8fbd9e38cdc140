using System;
using System.Drawing;
using System.Windows.Forms;
using iLogic.My.Resources;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>
	/// The Help button of a dialog. No help is installed with the add-in, so a click names the topic.
	/// </summary>
	public class HelpButton : Button
	{
		public string HelpTopic { get; set; }

		/// <summary>
		/// Keeps the button in the standard light system colours whatever the dialog's colours.
		/// </summary>
		public void SupportLightThemeOnly()
		{
			BackColor = SystemColors.Control;
			ForeColor = SystemColors.ControlText;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			MessageBox.Show(FindForm(), string.Format(StringsA1.HelpTopicNotInstalled, HelpTopic), Text);
		}
	}
}
