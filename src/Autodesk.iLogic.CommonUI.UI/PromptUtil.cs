using System.Collections.Generic;
using System.Windows.Forms;
using Inventor;
using iLogic.My.Resources;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>
	/// Questions to the user. Where the restrictions allow it, the user may keep the answer for
	/// the rest of the session; the question is then not asked again.
	/// </summary>
	internal static class PromptUtil
	{
		private static readonly Dictionary<string, DialogResult> s_sessionAnswers = new Dictionary<string, DialogResult>();

		internal static DialogResult ShowPrompt(string message, MessageBoxButtons buttons, MessageBoxIcon icon, PromptMessageRestrictionsEnum restrictions)
		{
			DialogResult answer;
			if (s_sessionAnswers.TryGetValue(message, out answer))
				return answer;

			if ((restrictions & PromptMessageRestrictionsEnum.kPromptSessionMessageRestriction) == 0)
				return OurMessageBox.Show(message, Titles.iLogic, buttons, icon);

			using (var dialog = new PromptDialog(message, buttons, icon))
			{
				answer = dialog.ShowDialog(OurMessageBox.Owner);
				// Cancel stops what asked; it is never taken as the answer for later questions.
				if (dialog.DoNotAskAgain && answer != DialogResult.Cancel)
					s_sessionAnswers[message] = answer;
			}
			return answer;
		}
	}
}
