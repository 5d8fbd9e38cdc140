using System;
using System.Windows.Forms;

namespace Autodesk.iLogic.CommonUI.UI
{
	internal static class ShowExceptionDialogLauncher
	{
		/// <summary>Shows an unexpected error: its message, with the details below.</summary>
		internal static void ShowException(Exception ex, string title)
		{
			MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + ex, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
