using System.Windows.Forms;

namespace iLogic.MainDialogs
{
	/// <summary>Asks how the captured view is to be sized when the rule restores it.</summary>
	internal partial class CaptureViewDialog : Form
	{
		internal enum SizeOption
		{
			/// <summary>The view gets the captured size.</summary>
			SetExtentsOnRestore,
			/// <summary>The model is fitted into the view.</summary>
			FitOnRestore,
			/// <summary>The view keeps its size.</summary>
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
