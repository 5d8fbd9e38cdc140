using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>Gives controls the colours of the current theme (ThemeState).</summary>
	internal static class WinFormsTheme
	{
		internal static void SetDefaultValues(TabControl tabControl)
		{
			SetDefaultValues(tabControl, ThemeState.DialogBackgroundColor);
		}

		internal static void SetDefaultValues(TabControl tabControl, Color pageBackColor)
		{
			foreach (TabPage page in tabControl.TabPages)
			{
				page.BackColor = pageBackColor;
			}
		}

		/// <summary>A tree or a list of one column (hideColumnHeaders) shows no column header.</summary>
		internal static void SetDefaultValues(TreeList treeList, bool hideColumnHeaders)
		{
			treeList.BackColor = ThemeState.ControlBackgroundColor;
			treeList.OptionsView.ShowColumns = !hideColumnHeaders;
		}
	}
}
