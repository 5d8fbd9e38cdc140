using System.Windows.Forms;

namespace iLogic.MainDialogs
{
	/// <summary>Asks how the captured view is to be sized when the rule restores it.</summary>
	internal partial class CaptureViewDialog : Form
	{
		internal enum SizeOption
		{
			SetExtentsOnRestore,
			FitOnRestore,
			NoChangeOnRestore,
		}

		internal CaptureViewDialog()
		{
			InitializeComponent();
		}

		internal SizeOption Option
		{
			get
			{
				if (m_fitRadioButton.Checked)
					return SizeOption.FitOnRestore;
				if (m_noChangeRadioButton.Checked)
					return SizeOption.NoChangeOnRestore;
				return SizeOption.SetExtentsOnRestore;
			}
		}
	}
}
