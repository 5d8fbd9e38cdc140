using System.Linq;
using Autodesk.iLogic.UiBuilderCore.Data;

namespace Autodesk.iLogic.UiBuilderCore.Storage
{
	/// <summary>Keeps a form stored only while the launcher has a button for it.</summary>
	internal static class FormExistenceSynchronizer
	{
		/// <summary>Deletes the stored forms that no button of the launcher opens.</summary>
		internal static void Synchronize(UiStorage storage, FormSpecification launcherSpec)
		{
			var buttonNames = launcherSpec.Items.OfType<FormButtonControlSpec>().Select(button => button.Name).ToList();
			foreach (string name in storage.UsedNames(string.Empty))
			{
				if (name != FormSpecification.LauncherUiName && !buttonNames.Contains(name))
					storage.DeleteFormSpecification(name);
			}
		}
	}
}
