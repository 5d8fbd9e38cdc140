using System.Drawing;
using DevExpress.XtraEditors;

namespace iLogic.Utility
{
	internal static class CommonFormExtensions
	{
		/// <summary>Makes the system's dialog font the control suite's default font.</summary>
		internal static void SetDevExpressDefaultFont()
		{
			WindowsFormsSettings.DefaultFont = SystemFonts.MessageBoxFont;
		}
	}
}
