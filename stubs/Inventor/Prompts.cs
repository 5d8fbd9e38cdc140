// Stand-in for the CAD host's prompt restrictions (namespace Inventor): whether the user may choose
// not to be asked the same question again, and for how long.
namespace Inventor
{
	[System.Flags]
	public enum PromptMessageRestrictionsEnum
	{
		/// <summary>The question is asked every time.</summary>
		kNoCancel = 0,
		kPromptModalMessageRestriction = 1,
		/// <summary>The user may keep the answer for the rest of the session.</summary>
		kPromptSessionMessageRestriction = 2,
	}
}
