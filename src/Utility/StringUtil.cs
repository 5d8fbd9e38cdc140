namespace iLogic.Utility
{
	/// <summary>Text helpers for writing rule code.</summary>
	internal static class StringUtil
	{
		/// <summary>Doubles the quotes, as a rule string literal needs them.</summary>
		internal static string EscapeQuotes(string text)
		{
			return text.Replace("\"", "\"\"");
		}

		/// <summary>The text as a rule string literal.</summary>
		internal static string QuotedString(string text)
		{
			return "\"" + EscapeQuotes(text) + "\"";
		}

		/// <summary>
		/// True for a character that can be part of a host parameter name: a letter, an underscore
		/// and, when allowed, a digit.
		/// </summary>
		internal static bool IsCharOfCadParam(char c, bool allowDigit)
		{
			return char.IsLetter(c) || c == '_' || (allowDigit && char.IsDigit(c));
		}
	}
}
