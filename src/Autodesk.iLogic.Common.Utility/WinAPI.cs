using System;
using System.Windows.Forms;

namespace Autodesk.iLogic.Common.Utility
{
	/// <summary>Window helpers, done through WinForms.</summary>
	internal static class WinAPI
	{
		/// <summary>
		/// Makes the form of the owner handle own the form of the window handle, so it stays above it.
		/// </summary>
		internal static void SetWindowOwner(IntPtr window, IntPtr owner)
		{
			if (Control.FromHandle(window) is Form form && Control.FromHandle(owner) is Form ownerForm && form != ownerForm)
				form.Owner = ownerForm;
		}
	}
}
