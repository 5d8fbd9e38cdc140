using System;
using System.Linq;
using Autodesk.iLogic.UiBuilderCore;
using Autodesk.iLogic.UiBuilderCore.Data;
using Autodesk.iLogic.UiBuilderCore.Storage;

namespace Autodesk.iLogic.UiBuilder
{
	/// <summary>
	/// Brings the global launcher in line with the forms folder after files were added or removed
	/// there: a button for each form file, none for a missing one.
	/// </summary>
	internal class GlobalLauncherReloader
	{
		private readonly UiFileStorage m_storage;
		private readonly FormImplementation m_launcherSpec;
		private readonly Action<UiStorage> m_saveAndReload;

		internal GlobalLauncherReloader(UiFileStorage storage, FormImplementation launcherSpec, Action<UiStorage> saveAndReload)
		{
			m_storage = storage;
			m_launcherSpec = launcherSpec;
			m_saveAndReload = saveAndReload;
		}

		internal void Reload()
		{
			var formNames = m_storage.UsedNames(string.Empty);
			formNames.Remove(FormSpecification.LauncherUiName);
			foreach (FormButtonControl button in m_launcherSpec.Elements.OfType<FormButtonControl>().ToList())
			{
				if (!formNames.Remove(button.Name))
					m_launcherSpec.Remove(button);
			}
			foreach (string name in formNames)
				m_launcherSpec.Add(new FormButtonControl(new FormButtonControlSpec { Name = name }));
			m_saveAndReload(m_storage);
		}
	}
}
