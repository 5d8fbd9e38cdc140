using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.CodeAnalysis;

namespace Autodesk.iLogic.RuleEditor
{
	/// <summary>
	/// The source files that rules add with AddVbFile, parsed once and parsed again only when the
	/// file changed. The rule editor lets them go when it closes.
	/// </summary>
	internal static class SyntaxEditorLanguage
	{
		private static readonly Dictionary<string, Tuple<DateTime, SyntaxTree>> s_projectSourceFiles = new Dictionary<string, Tuple<DateTime, SyntaxTree>>(StringComparer.OrdinalIgnoreCase);

		internal static SyntaxTree ProjectSourceFile(string path, Func<string, SyntaxTree> parse)
		{
			DateTime written = File.GetLastWriteTimeUtc(path);
			if (!s_projectSourceFiles.TryGetValue(path, out Tuple<DateTime, SyntaxTree> file) || file.Item1 != written)
				s_projectSourceFiles[path] = file = Tuple.Create(written, parse(File.ReadAllText(path)));
			return file.Item2;
		}

		internal static void ClearProjectSourceFiles()
		{
			s_projectSourceFiles.Clear();
		}
	}
}
