using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Inventor;
using iLogic.Utility;

namespace iLogic.CaptureCurrentState
{
	/// <summary>
	/// Common part of the captures of assembly objects into rule lines: names and the variables
	/// the lines declare.
	/// </summary>
	internal abstract class CaptureCurrentStateBase
	{
		protected readonly AssemblyDocument m_doc;
		private readonly int m_cursorPosition;

		protected CaptureCurrentStateBase(AssemblyDocument doc, int cursorPosition)
		{
			m_doc = doc;
			m_cursorPosition = cursorPosition;
		}

		/// <summary>
		/// A component as rule code names it: "Plate:1", or {"Sub:1", "Plate:1"} for an occurrence
		/// inside others, the outermost first.
		/// </summary>
		internal static string FormatComponentOccurrencePath(List<ComponentOccurrence> path)
		{
			string[] names = path.Select(occ => StringUtil.QuotedString(occ.Name)).ToArray();
			return names.Length == 1 ? names[0] : "{" + string.Join(", ", names) + "}";
		}

		/// <summary>
		/// The rule method around the cursor: from the Sub or Function line before it to its End line,
		/// or the whole text where there is none.
		/// </summary>
		protected string MethodTextAroundCursor(string editorText)
		{
			int cursor = Math.Min(Math.Max(m_cursorPosition, 0), editorText.Length);
			MatchCollection starts = Regex.Matches(editorText.Substring(0, cursor), @"^[ \t]*(\w+[ \t]+)*(Sub|Function)[ \t]", RegexOptions.Multiline | RegexOptions.IgnoreCase);
			int start = starts.Count > 0 ? starts[starts.Count - 1].Index : 0;
			Match end = Regex.Match(editorText.Substring(cursor), @"^[ \t]*End[ \t]+(Sub|Function)\b", RegexOptions.Multiline | RegexOptions.IgnoreCase);
			int stop = end.Success ? cursor + end.Index : editorText.Length;
			return editorText.Substring(start, stop - start);
		}

		/// <summary>
		/// The base name, or it with the first free number, that is neither taken nor used as a
		/// word in the rule method around the cursor (rule code ignores case).
		/// </summary>
		protected string NewVariableName(string baseName, string editorText, ICollection<string> taken)
		{
			string method = MethodTextAroundCursor(editorText);
			for (int n = 0; ; n++)
			{
				string name = n == 0 ? baseName : baseName + n;
				if (!taken.Contains(name, StringComparer.OrdinalIgnoreCase)
					&& !Regex.IsMatch(method, @"\b" + name + @"\b", RegexOptions.IgnoreCase))
				{
					return name;
				}
			}
		}
	}
}
