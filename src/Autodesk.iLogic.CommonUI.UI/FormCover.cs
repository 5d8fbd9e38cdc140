using System;
using System.Windows.Forms;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>Covers a form's slow loading steps with the busy cursor.</summary>
	internal static class FormCover
	{
		/// <summary>Shows the busy cursor until the message loop is idle again.</summary>
		internal static void AdvanceProgress()
		{
			Cursor.Current = Cursors.WaitCursor;
			Application.Idle -= EndProgress;
			Application.Idle += EndProgress;
		}

		private static void EndProgress(object sender, EventArgs e)
		{
			Application.Idle -= EndProgress;
			Cursor.Current = null;
		}
	}
}
