using System;
using System.Collections.Generic;
using System.IO;

namespace iLogic.CustomButtonDefinition
{
	/// <summary>
	/// The ribbon icons of external rules: four image files beside the rule file (small and large, for
	/// the light and the dark theme).
	/// </summary>
	internal sealed class ExternalRulesButtonManager
	{
		private readonly HashSet<string> m_heldBack = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		private string m_rulePathToIgnore;

		internal static ExternalRulesButtonManager Instance { get; } = new ExternalRulesButtonManager();

		/// <summary>Raised with the rule file's path when its icons changed.</summary>
		internal event Action<string> IconsChanged;

		internal string RulePathToIgnore
		{
			get { return m_rulePathToIgnore; }
			set
			{
				string released = m_rulePathToIgnore;
				m_rulePathToIgnore = value;
				if (released != null && m_heldBack.Remove(released))
					IconsChanged?.Invoke(released);
			}
		}

		internal static string IconFileName(string rulePath, bool large, bool dark)
		{
			return Path.ChangeExtension(rulePath, null) + (large ? ".large" : ".small") + (dark ? ".dark" : ".light") + ".png";
		}

		/// <summary>
		/// Reports that the icons of the rule changed; previousRulePath is the rule's former file
		/// when it was saved under another name, else null.
		/// </summary>
		internal void UpdateButtonAndBrowserIcons(string rulePath, string previousRulePath)
		{
			foreach (string path in new[] { rulePath, previousRulePath })
			{
				if (path == null)
					continue;
				if (string.Equals(path, m_rulePathToIgnore, StringComparison.OrdinalIgnoreCase))
					m_heldBack.Add(path);
				else
					IconsChanged?.Invoke(path);
			}
		}
	}
}
