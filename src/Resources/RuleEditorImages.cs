using System.Drawing;

namespace iLogic.Resources
{
	/// <summary>The rule editor's tree images for the light theme (blank placeholders).</summary>
	internal static class RuleEditorLightImages
	{
		internal static Bitmap ParamNodeInv => new Bitmap(16, 16);

		internal static Bitmap PartDoc => new Bitmap(16, 16);
	}

	/// <summary>The rule editor's tree images for the dark theme (blank placeholders).</summary>
	internal static class RuleEditorDarkImages
	{
		internal static Bitmap ParamNodeInv => new Bitmap(16, 16);

		internal static Bitmap PartDoc => new Bitmap(16, 16);
	}
}
