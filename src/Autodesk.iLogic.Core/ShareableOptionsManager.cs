using System.IO;

namespace Autodesk.iLogic.Core
{
	/// <summary>Reads and writes the common settings in iLogic.config of the settings folder.</summary>
	internal class ShareableOptionsManager
	{
		private readonly iLogicCentral m_central;

		internal ShareableOptionsManager(iLogicCentral central)
		{
			m_central = central;
		}

		private static string ConfigPath
		{
			get { return Path.Combine(iLogicCentral.SettingsFolder, CommonSettings.FileName); }
		}

		internal void Load()
		{
			m_central.CommonSettings = CommonSettings.Load(ConfigPath);
		}

		internal void Save()
		{
			m_central.CommonSettings.Save(ConfigPath);
		}
	}
}
