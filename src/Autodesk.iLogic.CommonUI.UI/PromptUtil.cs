using System.Windows.Forms;
using Inventor;
using iLogic.My.Resources;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>Questions to the user, asked in the add-in's message box.</summary>
	internal static class PromptUtil
	{
		internal static DialogResult ShowPrompt(string message, MessageBoxButtons buttons, MessageBoxIcon icon, PromptMessageRestrictionsEnum restrictions)
		{
			return OurMessageBox.Show(message, Titles.iLogic, buttons, icon);
		}
	}
}
