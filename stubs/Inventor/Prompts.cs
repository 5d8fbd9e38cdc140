// Stand-in for the CAD host's prompt restrictions (namespace Inventor): whether the user may choose
// not to be asked the same question again, and for how long.
namespace Inventor
{
	[System.Flags]
	public enum PromptMessageRestrictionsEnum
	{
		kNoCancel = 0,
		kPromptModalMessageRestriction = 1,
		kPromptSessionMessageRestriction = 2,
	}
}
