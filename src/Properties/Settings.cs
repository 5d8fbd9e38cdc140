using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Autodesk.iLogic.Core;

namespace iLogic.Properties
{
	/// <summary>
	/// The user's settings of the rule editor, kept in RuleEditor.settings.xml in the settings
	/// folder. Each change is written at once.
	/// </summary>
	internal sealed class Settings
	{
		private const string FileName = "RuleEditor.settings.xml";

		private static Settings s_default;

		private readonly string m_path;
		private readonly Dictionary<string, string> m_values = new Dictionary<string, string>();

		private Settings(string path)
		{
			m_path = path;
			if (File.Exists(path))
			{
				foreach (XElement setting in XElement.Load(path).Elements())
					m_values[(string)setting.Attribute("name")] = setting.Value;
			}
		}

		internal static Settings Default
		{
			get
			{
				string path = Path.Combine(iLogicCentral.SettingsFolder, FileName);
				if (s_default == null || s_default.m_path != path)
					s_default = new Settings(path);
				return s_default;
			}
		}

		internal bool EditRuleDynaParamInCompo { get { return Get(false); } set { Set(value); } }

		internal int EditRuleTopHgt { get { return Get(0); } set { Set(value); } }

		internal int EditRuleComponentsTreeWidth { get { return Get(0); } set { Set(value); } }

		internal int EditRuleParameterTreeWidth { get { return Get(0); } set { Set(value); } }

		/// <summary>The model tree the Edit Rule dialog opens at: 0 the components tree, 1 the parameters tree.</summary>
		internal int EditRuleModelTree { get { return Get(1); } set { Set(value); } }

		/// <summary>0: the system snippets tab is selected, 1: the custom snippets tab.</summary>
		internal int EditRuleSnippetsCurrentTree { get { return Get(0); } set { Set(value); } }

		internal string SnippetsDockPanelLayout { get { return Get(string.Empty); } set { Set(value); } }

		/// <summary>Whether the rule editor shows its header editor; the user's last choice.</summary>
		internal bool RuleEditorHeaderIsVisible { get { return Get(true); } set { Set(value); } }

		/// <summary>The height of the rule editor's header editor, 0 before it was saved.</summary>
		internal int RuleEditorHeaderHeight { get { return Get(0); } set { Set(value); } }

		/// <summary>The layout of the system snippets' code panel.</summary>
		internal string SystemSnippetsLayout { get { return Get(string.Empty); } set { Set(value); } }

		/// <summary>The layout of the custom snippets' code panel.</summary>
		internal string CustomSnippetsLayout { get { return Get(string.Empty); } set { Set(value); } }

		private T Get<T>(T defaultValue, [CallerMemberName] string name = null)
		{
			string text;
			if (!m_values.TryGetValue(name, out text))
				return defaultValue;
			return (T)System.Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
		}

		private void Set<T>(T value, [CallerMemberName] string name = null)
		{
			m_values[name] = System.Convert.ToString(value, CultureInfo.InvariantCulture);
			Directory.CreateDirectory(Path.GetDirectoryName(m_path));
			new XElement("Settings", m_values.Select(v => new XElement("Setting", new XAttribute("name", v.Key), v.Value))).Save(m_path);
		}
	}
}
