using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>The place of the rule log's level in the options; rules here write no log.</summary>
	internal class LogLevelControls : UserControl
	{
		internal void ApplyTheme()
		{
			BackColor = Color.Transparent;
		}
	}
}
