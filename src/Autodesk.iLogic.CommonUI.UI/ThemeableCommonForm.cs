using DevExpress.XtraEditors;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>
	/// The base of the dialogs that take their colours from the theme (ThemeState) themselves.
	/// </summary>
	internal class ThemeableCommonForm : XtraForm
	{
	}
}
