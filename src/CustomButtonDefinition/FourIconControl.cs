/*
 * Shows the four icon images of a rule file on four buttons and lets the user replace each one.
 * Setting TargetItemFilename reloads all four images from the file names that
 * ExternalRulesButtonManager derives from the rule path. A click opens a file dialog and scales
 * the chosen image to 16 or 32 pixels square. It then saves the image as PNG under that button's
 * file name, shows it again and calls IconChangeNotify.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iLogic.My.Resources;

namespace iLogic.CustomButtonDefinition
{
	/// <summary>
	/// The four ribbon icons of a rule file: small and large, for the light and the dark theme.
	/// Clicking one chooses an image, which is saved at the icon's size beside the rule file.
	/// </summary>
	internal partial class FourIconControl : UserControl
	{
		private string m_targetItemFilename;

		internal FourIconControl()
		{
			InitializeComponent();
		}

		internal string TargetItemFilename
		{
			get { return m_targetItemFilename; }
			set
			{
				m_targetItemFilename = value;
				// Each button shows its file when that file exists, and otherwise no image.
				foreach (Button button in IconButtons)
					ShowIcon(button);
			}
		}

		internal Action IconChangeNotify { get; set; }

		private Button[] IconButtons
		{
			get { return new[] { m_smallLightButton, m_largeLightButton, m_smallDarkButton, m_largeDarkButton }; }
		}

		/// <summary>Gives the four buttons the width of the widest.</summary>
		internal void EnsureSameWidth()
		{
			// The widths come from each button's text while AutoSize is on. AutoSize is then
			// switched off so that the common width stays.
			int width = IconButtons.Max(b => b.Width);
			foreach (Button button in IconButtons)
			{
				button.AutoSize = false;
				button.Width = width;
			}
		}

		private bool IsLarge(Button button)
		{
			return button == m_largeLightButton || button == m_largeDarkButton;
		}

		private bool IsDark(Button button)
		{
			return button == m_smallDarkButton || button == m_largeDarkButton;
		}

		private int IconSize(Button button)
		{
			return IsLarge(button) ? 32 : 16;
		}

		private string IconFileName(Button button)
		{
			return ExternalRulesButtonManager.IconFileName(m_targetItemFilename, IsLarge(button), IsDark(button));
		}

		private void ShowIcon(Button button)
		{
			string fileName = IconFileName(button);
			// A missing file clears the button's image, so an icon deleted from disk disappears
			// when the file name is set again.
			button.Image = File.Exists(fileName) ? LoadImage(fileName, IconSize(button)) : null;
		}

		private static Bitmap LoadImage(string fileName, int size)
		{
			// File.ReadAllBytes closes the file before decoding. The Bitmap constructor draws a
			// scaled copy, so the returned image does not depend on the stream and image disposed
			// here.
			using (var stream = new MemoryStream(File.ReadAllBytes(fileName)))
			using (Image image = Image.FromStream(stream))
			{
				return new Bitmap(image, size, size);
			}
		}

		private void IconButton_Click(object sender, EventArgs e)
		{
			var button = (Button)sender;
			using (var openDialog = new OpenFileDialog { Filter = StringsA1.IconImageFilter })
			{
				// A cancelled dialog leaves the icon file, the button and the notification
				// untouched.
				if (openDialog.ShowDialog(this) != DialogResult.OK)
					return;
				using (Bitmap icon = LoadImage(openDialog.FileName, IconSize(button)))
				{
					// This overwrites any earlier icon of the same size and theme. For example,
					// the large dark button of C:\R\rule.iLogicVb writes C:\R\rule.large.dark.png.
					icon.Save(IconFileName(button), System.Drawing.Imaging.ImageFormat.Png);
				}
			}
			ShowIcon(button);
			IconChangeNotify?.Invoke();
		}
	}
}
