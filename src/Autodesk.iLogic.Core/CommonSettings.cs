/*
 * Holds machine-wide settings read from and written to an XML file by XmlSerializer. A missing
 * file loads as defaults: no external rule folder, rule inspection on, and AllRulesEnabled as the
 * events filter.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Autodesk.iLogic.Core
{
	/// <summary>
	/// The settings shared by all users of this machine's configuration, kept in iLogic.config.
	/// </summary>
	[Serializable]
	public class CommonSettings
	{
		internal const string FileName = "iLogic.config";

		public string ExternalRuleFolder { get; set; }

		/// <summary>
		/// The initializer also applies when the file lacks this element.
		/// </summary>
		public bool RuleInspectionEnabled { get; set; } = true;

		public RulesOnEventsFilter RulesOnEventsFilter { get; set; }

		internal static CommonSettings Load(string path)
		{
			if (!File.Exists(path))
				return new CommonSettings();
			using (var stream = File.OpenRead(path))
			{
				return (CommonSettings)new XmlSerializer(typeof(CommonSettings)).Deserialize(stream);
			}
		}

		internal void Save(string path)
		{
			// Creates the folder first so the first save works; File.Create then overwrites any
			// existing file.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (var stream = File.Create(path))
			{
				new XmlSerializer(typeof(CommonSettings)).Serialize(stream, this);
			}
		}
	}

	public enum RulesOnEventsFilter
	{
		AllRulesEnabled,
		AfterOpenDisabled,
		AllEventsDisabled,
	}
}
