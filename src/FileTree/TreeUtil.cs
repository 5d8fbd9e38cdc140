using System.Drawing;
using System.Windows.Forms;
using Inventor;
using iLogic.Utility;

namespace iLogic.FileTree
{
	/// <summary>Helpers for the Edit Rule dialog's copies of the host's browser trees.</summary>
	internal static class TreeUtil
	{
		/// <summary>Adds the image to the list and returns its index.</summary>
		internal static int AddTreeImage(Bitmap image, ImageList imageList)
		{
			imageList.Images.Add(image);
			return imageList.Images.Count - 1;
		}

		/// <summary>
		/// The text of the node's copy: the object's name, or the node's label for a folder or an
		/// object without a name.
		/// </summary>
		internal static string NativeObjectName(BrowserNode node, object nativeObject)
		{
			return CadObjectUtil.GetPropertyValue(nativeObject, "Name") as string ?? node.BrowserNodeDefinition.Label;
		}
	}
}
