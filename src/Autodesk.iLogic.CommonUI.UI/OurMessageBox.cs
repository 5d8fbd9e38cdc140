using System.Windows.Forms;
using Autodesk.iLogic.Core;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>
	/// Message boxes owned by the plug-in's active window, or else by the host's main window.
	/// </summary>
	internal static class OurMessageBox
	{
		internal static IWin32Window Owner
		{
			get { return Form.ActiveForm ?? (IWin32Window)iLogicCentral.Instance?.Application.MainWindow; }
		}

		internal static DialogResult Show(string text, string caption, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None)
		{
			return MessageBox.Show(Owner, text, caption, buttons, icon);
		}
	}
}
