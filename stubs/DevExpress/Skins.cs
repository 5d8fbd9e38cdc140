// Replacement of the commercial control suite's skins (namespace DevExpress.Skins): a form's look and
// feel, handed to the painter of its border. Forms here have the system's look only.
namespace DevExpress.Skins
{
	public interface ISkinProvider
	{
	}

	public class UserLookAndFeel : ISkinProvider
	{
	}
}
