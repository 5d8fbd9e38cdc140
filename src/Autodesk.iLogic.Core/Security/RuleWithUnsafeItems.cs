/*
 * Scans a rule's code line by line for a case-insensitive pattern of file, process, registry,
 * network, reflection and native-call words, and records each match as its one-based line number
 * and the matched text. It also fingerprints the whole code with SHA-256 as uppercase hex without
 * dashes. Both results are computed once in the constructor, and the properties only return them.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using iLogic.RuleExecution;
using Inventor;

namespace Autodesk.iLogic.Core.Security
{
	/// <summary>
	/// A rule about to run with the potentially dangerous items found in its code, each as
	/// "line: text".
	/// </summary>
	internal class RuleWithUnsafeItems
	{
		// File deletion and writing, process start, registry, network, reflection, native calls.
		private static readonly Regex s_unsafe = new Regex(
			@"\b(File\s*\.\s*(Delete|Write\w*|Append\w*|Move|Replace|Create\w*|Open\w*)|Directory\s*\.\s*(Delete|Move)|Kill|RmDir|FileSystem\s*\.\s*(Delete|Move|Write)\w*"
			+ @"|StreamWriter|FileStream|Process\s*\.\s*Start|Shell|Registry\w*|WebClient|WebRequest|HttpClient|TcpClient|UdpClient|Sockets?"
			+ @"|Reflection|Assembly\s*\.\s*Load\w*|Activator|InvokeMember|Declare|DllImport|Marshal)\b", RegexOptions.IgnoreCase);

		internal RuleWithUnsafeItems(RuleReference rule, Document document, string code)
		{
			Rule = rule;
			Document = document;
			// Each line is first passed through RuleCompiler.CodeOnly, and only what that returns
			// is scanned; the index gives the reported line, so a match on the third piece is
			// reported as "3: Kill".
			string[] lines = code.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				foreach (Match match in s_unsafe.Matches(RuleCompiler.CodeOnly(lines[i])))
					UnsafeItems.Add((i + 1) + ": " + match.Value);
			}
			// The hash is taken over the raw code, not the CodeOnly text, so any change to the
			// text gives a different SourceCodeId.
			using (var sha = SHA256.Create())
				SourceCodeId = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(code))).Replace("-", "");
		}

		internal RuleReference Rule { get; }

		internal Document Document { get; }

		internal List<string> UnsafeItems { get; } = new List<string>();

		internal string SourceCodeId { get; }

		internal bool RuleIsExternal => Rule is ExternalRuleReference;

		internal bool PreliminaryOnly { get; }
	}
}
