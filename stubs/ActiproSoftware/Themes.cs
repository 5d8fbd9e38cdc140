// Replacement of the commercial theme library's theme manager (namespace
// ActiproSoftware.Windows.Themes): native themes are the WinForms visual styles.
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ActiproSoftware.Windows.Themes
{
	public static class ThemeManager
	{
		public static bool AreNativeThemesEnabled
		{
			get { return Application.VisualStyleState != VisualStyleState.NoneEnabled; }
			set { Application.VisualStyleState = value ? VisualStyleState.ClientAndNonClientAreasEnabled : VisualStyleState.NoneEnabled; }
		}
	}
}
