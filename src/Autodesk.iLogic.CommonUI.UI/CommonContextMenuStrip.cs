using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>A context menu that looks like the plug-in's other controls.</summary>
	internal class CommonContextMenuStrip : ContextMenuStrip
	{
		/// <summary>Takes on the current theme's colour and the control suite's default font.</summary>
		internal void UpdateTheme()
		{
			BackColor = ThemeState.DialogBackgroundColor;
			Font = WindowsFormsSettings.DefaultFont;
		}
	}
}
