using System.Drawing;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>
	/// The colours of the host's user interface theme. The host here has the light theme only.
	/// </summary>
	internal static class ThemeState
	{
		internal static bool IsDarkTheme => false;

		internal static Color DialogBackgroundColor => SystemColors.Control;

		internal static Color ControlBackgroundColor => SystemColors.Window;

		internal static Color BorderColor => SystemColors.ControlDark;
	}
}
