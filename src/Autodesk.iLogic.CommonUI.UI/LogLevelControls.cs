using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>The level of the rules' log messages: a label and a list of the levels.</summary>
	internal partial class LogLevelControls : UserControl
	{
		internal LogLevelControls()
		{
			InitializeComponent();
			comboBoxLevel.Items.AddRange(new object[] { "Trace", "Debug", "Info", "Warn", "Error", "Fatal" });
			comboBoxLevel.SelectedIndex = 2;
		}

		internal void ApplyTheme()
		{
			BackColor = Color.Transparent;
			comboBoxLevel.BackColor = ThemeState.ControlBackgroundColor;
		}
	}
}
