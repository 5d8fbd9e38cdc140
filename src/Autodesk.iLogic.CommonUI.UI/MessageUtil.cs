/*
 * Shows an OK-only message under the iLogic title with an information or warning icon, going
 * through OurMessageBox so the box gets the plug-in's owner window.
 */
using System.Windows.Forms;
using iLogic.My.Resources;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>Information and warning messages under the plug-in's title.</summary>
	internal static class MessageUtil
	{
		internal static void ShowInfoMessage(string message)
		{
			OurMessageBox.Show(message, Titles.iLogic, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		internal static void ShowWarningMessage(string message)
		{
			OurMessageBox.Show(message, Titles.iLogic, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
}
