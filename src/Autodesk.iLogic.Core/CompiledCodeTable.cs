using System;
using System.Collections.Generic;
using System.Linq;
using iLogic.RuleExecution;

namespace Autodesk.iLogic.Core
{
	/// <summary>
	/// Compiled rules kept between runs, by rule key. An entry is used only while the rule text is
	/// the one it was compiled from.
	/// </summary>
	internal class CompiledCodeTable
	{
		private readonly Dictionary<string, CompiledRule> m_code = new Dictionary<string, CompiledRule>(StringComparer.OrdinalIgnoreCase);

		internal CompiledRule Find(string key, string ruleText)
		{
			return m_code.TryGetValue(key, out CompiledRule code) && code.RuleText == ruleText ? code : null;
		}

		internal void Store(string key, CompiledRule code)
		{
			m_code[key] = code;
		}

		internal void Remove(string key)
		{
			m_code.Remove(key);
		}

		/// <summary>
		/// Drops all compiled code, so every rule is compiled and inspected again on its next run.
		/// </summary>
		internal void MarkForRemoveAll()
		{
			m_code.Clear();
		}

		internal void ClearCompiledCode(Func<string, bool> match)
		{
			foreach (string key in m_code.Keys.Where(match).ToList())
				m_code.Remove(key);
		}
	}
}
