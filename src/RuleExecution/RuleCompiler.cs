/*
 * Turns rule text into a VB compilation and runs the result. Compile keeps the leading directive,
 * blank, comment, Option and Imports lines as a header and treats the rest as the body. Unless the
 * rule is straight VB, the body is wrapped in class ThisRule, which inherits RuleBase, has a
 * public field for each document parameter the text names, and gets a Sub Main when the text has
 * none. Numbers with units are rewritten as plain values, and Roslyn emits the assembly and a
 * portable PDB into memory. CompiledRule.Run feeds parameter values through those fields, and
 * ErrorLine maps an exception back to a rule line through the PDB and LineMap.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Text.RegularExpressions;
using Autodesk.iLogic.Common.Utility;
using Autodesk.iLogic.Exec;
using Autodesk.iLogic.RuleEditor;
using iLogic.My.Resources;
using iLogic.RuleStorage;
using Inventor;
using Document = Inventor.Document;
using Parameter = Inventor.Parameter;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Emit;
using Microsoft.CodeAnalysis.VisualBasic;

namespace iLogic.RuleExecution
{
	/// <summary>
	/// A rule compiled into a VB class: its Main, the document parameters that are fields of the
	/// class, and the rule-text line of each line of the generated code.
	/// </summary>
	internal class CompiledRule
	{
		internal string RuleText { get; set; }

		internal MethodInfo Main { get; set; }

		/// <summary>
		/// Portable PDB bytes from the same emit as Main's assembly; ErrorLine reads its sequence
		/// points.
		/// </summary>
		internal byte[] Pdb { get; set; }

		/// <summary>
		/// Names of document parameters declared as public fields of ThisRule; always empty for
		/// straight VB.
		/// </summary>
		internal List<string> ParamFields { get; } = new List<string>();

		/// <summary>
		/// One entry per generated line, indexed by the zero-based generated line: the one-based
		/// rule line, or 0 for lines Compile adds itself (class, Inherits, fields, Sub Main, End
		/// Sub, End Class).
		/// </summary>
		internal List<int> LineMap { get; } = new List<int>();

		/// <summary>
		/// The rule line of a zero-based generated line: of the nearest rule line at or above it.
		/// </summary>
		internal int RuleLine(int generatedLine)
		{
			for (int i = Math.Min(generatedLine, LineMap.Count - 1); i >= 0; i--)
			{
				if (LineMap[i] > 0)
					return LineMap[i];
			}
			return 1;
		}

		/// <summary>
		/// Runs Main with the parameter fields set from the document, then writes the fields that
		/// changed back to the parameters. The rule's own exception is passed on.
		/// </summary>
		internal void Run(Document doc)
		{
			Type type = Main.DeclaringType;
			// A Shared Main is invoked with no instance.
			object rule = Main.IsStatic ? null : Activator.CreateInstance(type);
			if (rule is RuleBase ruleBase)
				ruleBase.Document = doc;
			Parameters parameters = RuleParamContainer.DocParameters(doc);
			var before = new Dictionary<string, object>();
			foreach (string name in ParamFields)
			{
				// The starting value is kept so that only fields the rule changed are written
				// back.
				before[name] = RuleBase.GetValue(parameters[name], doc.UnitsOfMeasure);
				type.GetField(name).SetValue(rule, before[name]);
			}
			try
			{
				Main.Invoke(rule, null);
			}
			catch (TargetInvocationException ex)
			{
				// Rethrows the rule's own exception with its stack trace kept, so ErrorLine sees
				// the frames in the rule assembly; the write-back below is then skipped.
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
			}
			foreach (string name in ParamFields)
			{
				object value = type.GetField(name).GetValue(rule);
				// Equals compares the boxed values, so a field still equal to its starting value
				// leaves its parameter untouched.
				if (!Equals(value, before[name]))
					RuleBase.SetValue(parameters[name], value, doc.UnitsOfMeasure);
			}
		}

		/// <summary>
		/// The rule line where the rule's exception was thrown, or where it called what threw it; 1
		/// when unknown.
		/// </summary>
		internal int ErrorLine(Exception ex)
		{
			// Frames run from the throw point outward, so the first frame in the rule assembly is
			// the innermost rule code; frames of libraries the rule called are skipped.
			foreach (StackFrame frame in new StackTrace(ex, false).GetFrames() ?? new StackFrame[0])
			{
				MethodBase method = frame.GetMethod();
				if (method?.Module.Assembly != Main.DeclaringType.Assembly || frame.GetILOffset() < 0)
					continue;
				// The line of the nearest sequence point at or before the frame's IL offset, from the rule's PDB.
				using (MetadataReaderProvider provider = MetadataReaderProvider.FromPortablePdbImage(ImmutableArray.Create(Pdb)))
				{
					MetadataReader reader = provider.GetMetadataReader();
					// The method's metadata token also keys its debug information in the PDB,
					// because both came from one emit.
					MethodDefinitionHandle handle = MetadataTokens.MethodDefinitionHandle(method.MetadataToken);
					SequencePoint point = reader.GetMethodDebugInformation(handle).GetSequencePoints()
						.LastOrDefault(p => !p.IsHidden && p.Offset <= frame.GetILOffset());
					// A default SequencePoint has a nil document. Points in AddVbRule or AddVbFile
					// trees do not match MainPath, so the search moves to outer frames. StartLine
					// is one-based and LineMap is zero-based.
					if (!point.Document.IsNil && reader.GetString(reader.GetDocument(point.Document).Name) == RuleCompiler.MainPath)
						return RuleLine(point.StartLine - 1);
				}
			}
			return 1;
		}
	}

	/// <summary>
	/// Turns rule text into VB code and compiles it.
	/// </summary>
	internal static class RuleCompiler
	{
		internal const string MainPath = "Rule.vb";
		private const string ClassName = "ThisRule";

		private static readonly Regex s_directive = new Regex(@"^\s*(AddReference|AddVbRule|AddVbFile)\s+""([^""]+)""", RegexOptions.IgnoreCase);
		private static readonly Regex s_vbHeader = new Regex(@"^\s*(Option|Imports)\s", RegexOptions.IgnoreCase);
		private static readonly Regex s_subMain = new Regex(@"^\s*((Public|Private)\s+)?(Shared\s+)?Sub\s+Main\s*\(", RegexOptions.IgnoreCase);
		/// <summary>
		/// The lookbehind skips member names after a dot: in "d0 + Part.d1", "d0" and "Part" match
		/// but "d1" does not.
		/// </summary>
		private static readonly Regex s_name = new Regex(@"(?<![\w.])[A-Za-z_]\w*");
		private static readonly VisualBasicParseOptions s_parseOptions = VisualBasicParseOptions.Default.WithLanguageVersion(LanguageVersion.Latest);
		/// <summary>
		/// Matches a number followed by a word, such as "10 mm", "2.5in" or "1e3 mm"; a number
		/// preceded by a letter, as in "x12 mm", does not match.
		/// </summary>
		private static readonly Regex s_numberWithUnit = new Regex(@"(?<![\w.])(\d+\.?\d*(?:[eE][+-]?\d+)?)\s*([A-Za-z]\w*)\b");

		static RuleCompiler()
		{
			// Assemblies a rule refers to by file are loaded before it runs; the rule finds them here.
			AppDomain.CurrentDomain.AssemblyResolve += (s, e) => AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName == e.Name);
		}

		/// <summary>The line with string contents and the comment blanked out, of the same length.</summary>
		internal static string CodeOnly(string line)
		{
			// Quotes stay, so a doubled quote toggles twice: in "a""b" both letters are blanked.
			// An apostrophe, or REM between whitespace or line ends, blanks the rest of the line.
			// The length is kept so match indexes apply to the original line.
			var code = new StringBuilder(line);
			bool inString = false;
			for (int i = 0; i < code.Length; i++)
			{
				char c = code[i];
				if (c == '"')
					inString = !inString;
				else if (inString)
					code[i] = ' ';
				else if (c == '\'' || (string.Compare(line, i, "REM", 0, 3, StringComparison.OrdinalIgnoreCase) == 0
					&& (i == 0 || char.IsWhiteSpace(line[i - 1])) && (i + 3 == line.Length || char.IsWhiteSpace(line[i + 3]))))
				{
					for (int j = i; j < code.Length; j++)
						code[j] = ' ';
					break;
				}
			}
			return code.ToString();
		}

		/// <summary>
		/// Compiles the rule text; null when it has errors. Errors and warnings go to the list.
		/// </summary>
		internal static CompiledRule Compile(string text, bool straightVb, Document doc, string ruleFolder, RuleEvalErrorList errors)
		{
			var compiled = new CompiledRule { RuleText = text };
			// Only CRLF is normalised; the rule line of split index i is i + 1.
			string[] lines = text.Replace("\r\n", "\n").Split('\n');
			var source = new StringBuilder();
			var extraTrees = new Dictionary<SyntaxTree, int>();
			var references = new List<MetadataReference>();
			foreach (Type type in new[] { typeof(object), typeof(Uri), typeof(Enumerable), typeof(System.Windows.Forms.Form), typeof(System.Drawing.Point), typeof(Microsoft.VisualBasic.Constants), typeof(RuleBase) })
				references.Add(MetadataReference.CreateFromFile(type.Assembly.Location));

			int first = 0;
			// The header ends at the first line that is not a directive, blank, comment-only,
			// Option or Imports line. Header lines are emitted before the class line, where VB
			// requires them.
			for (; first < lines.Length; first++)
			{
				string code = CodeOnly(lines[first]);
				Match directive = s_directive.Match(lines[first]);
				if (directive.Success)
				{
					string error = AddDirective(directive.Groups[1].Value.ToLowerInvariant(), directive.Groups[2].Value, doc, ruleFolder, references, extraTrees, first + 1);
					if (error != null)
						errors.Errors.Add(new RuleCompileError(first + 1, error));
					// A directive leaves an empty line, so its rule line still has a LineMap
					// entry.
					AddLine(compiled, source, string.Empty, first + 1);
				}
				else if (code.Trim().Length == 0 || s_vbHeader.IsMatch(code))
					AddLine(compiled, source, lines[first], first + 1);
				else
					break;
			}

			// VB names are case-insensitive; of parameters differing only in case, the first is
			// kept.
			Dictionary<string, Parameter> docParams = RuleParamContainer.DocParameters(doc).Cast<Parameter>()
				.GroupBy(p => p.Name, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
			var body = new List<string>();
			bool hasMain = false;
			for (int i = first; i < lines.Length; i++)
			{
				string code = CodeOnly(lines[i]);
				hasMain |= s_subMain.IsMatch(code);
				List<Parameter> named = s_name.Matches(code).Cast<Match>().Where(m => docParams.ContainsKey(m.Value)).Select(m => docParams[m.Value]).ToList();
				// With straight VB no fields are made, but the named parameters still choose the
				// unit target.
				foreach (Parameter param in straightVb ? new List<Parameter>() : named)
				{
					// A parameter named like a VB keyword would make an invalid field declaration,
					// so it gets no field.
					if (!compiled.ParamFields.Contains(param.Name) && SyntaxFacts.GetKeywordKind(param.Name) == SyntaxKind.None)
						compiled.ParamFields.Add(param.Name);
				}
				// The target is the first numeric parameter named on the line: in "Length = 10
				// in", 10 inches is rewritten in Length's units.
				body.Add(ConvertUnits(lines[i], code, named.FirstOrDefault(p => !p.IsText && !p.IsBoolean), doc.UnitsOfMeasure));
			}

			if (!straightVb)
			{
				AddLine(compiled, source, "Public Class " + ClassName, 0);
				AddLine(compiled, source, "Inherits " + typeof(RuleBase).FullName, 0);
				foreach (string name in compiled.ParamFields)
				{
					Parameter param = docParams[name];
					AddLine(compiled, source, "Public " + name + " As " + (param.IsText ? "String" : param.IsBoolean ? "Boolean" : "Double"), 0);
				}
				if (!hasMain)
					AddLine(compiled, source, "Public Sub Main()", 0);
			}
			for (int i = 0; i < body.Count; i++)
				AddLine(compiled, source, body[i], first + i + 1);
			if (!straightVb)
			{
				if (!hasMain)
					AddLine(compiled, source, "End Sub", 0);
				AddLine(compiled, source, "End Class", 0);
			}
			// Directive errors stop the compile before Roslyn runs.
			if (errors.Errors.Count > 0)
				return null;

			SyntaxTree mainTree = VisualBasicSyntaxTree.ParseText(source.ToString(), s_parseOptions, MainPath, Encoding.UTF8);
			var options = new VisualBasicCompilationOptions(OutputKind.DynamicallyLinkedLibrary,
				globalImports: GlobalImport.Parse("System", "System.Collections.Generic", "System.Linq", "Microsoft.VisualBasic", "System.Math", "System.Windows.Forms"),
				optionStrict: OptionStrict.Off, optionInfer: true, optionExplicit: true);
			var trees = new List<SyntaxTree> { mainTree };
			trees.AddRange(extraTrees.Keys);
			// A fresh GUID gives each compile a distinct assembly name.
			VisualBasicCompilation compilation = VisualBasicCompilation.Create("Rule" + Guid.NewGuid().ToString("N"), trees, references, options);
			using (var pe = new MemoryStream())
			using (var pdb = new MemoryStream())
			{
				EmitResult result = compilation.Emit(pe, pdb, options: new EmitOptions(debugInformationFormat: DebugInformationFormat.PortablePdb));
				foreach (Diagnostic diagnostic in result.Diagnostics)
				{
					// Diagnostics below warning severity are dropped.
					List<RuleCompileError> list = diagnostic.Severity == DiagnosticSeverity.Error ? errors.Errors
						: diagnostic.Severity == DiagnosticSeverity.Warning ? errors.Warnings : null;
					list?.Add(ErrorOf(diagnostic, compiled, extraTrees));
				}
				if (!result.Success)
					return null;
				compiled.Pdb = pdb.ToArray();
				Assembly assembly = Assembly.Load(pe.ToArray());
				// For straight VB, the first type with a parameterless Main is used, of any
				// visibility, static or instance, in any case. Otherwise only a public
				// ThisRule.Main is found, so a Private Sub Main gives null and the
				// RuleHasNoSubMain error.
				compiled.Main = straightVb
					? assembly.GetTypes().Select(t => t.GetMethod("Main", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.IgnoreCase, null, Type.EmptyTypes, null)).FirstOrDefault(m => m != null)
					: assembly.GetType(ClassName).GetMethod("Main");
			}
			if (compiled.Main == null)
			{
				errors.Errors.Add(new RuleCompileError(1, ExceptionMsgs.RuleHasNoSubMain));
				return null;
			}
			return compiled;
		}

		private static void AddLine(CompiledRule compiled, StringBuilder source, string line, int ruleLine)
		{
			// Appending "\n" keeps Roslyn line numbers equal to LineMap indexes; every appended
			// line must add exactly one LineMap entry.
			source.Append(line).Append('\n');
			compiled.LineMap.Add(ruleLine);
		}

		private static RuleCompileError ErrorOf(Diagnostic diagnostic, CompiledRule compiled, Dictionary<SyntaxTree, int> extraTrees)
		{
			string message = diagnostic.GetMessage(CultureInfo.CurrentUICulture);
			if (!diagnostic.Location.IsInSource)
				return new RuleCompileError(1, message);
			int line = diagnostic.Location.GetLineSpan().StartLinePosition.Line;
			// An error in an extra tree is reported at the directive's rule line, prefixed with
			// that file's name and its one-based line.
			if (extraTrees.TryGetValue(diagnostic.Location.SourceTree, out int directiveLine))
				return new RuleCompileError(directiveLine, diagnostic.Location.SourceTree.FilePath + " (" + (line + 1) + "): " + message);
			return new RuleCompileError(compiled.RuleLine(line), message);
		}

		private static string AddDirective(string kind, string name, Document doc, string ruleFolder, List<MetadataReference> references, Dictionary<SyntaxTree, int> extraTrees, int ruleLine)
		{
			if (kind == "addvbrule")
			{
				RuleInDocument other = RuleInDocument.Find(doc, name);
				if (other == null)
					return string.Format(ExceptionMsgs.RuleNotFound, name);
				extraTrees.Add(VisualBasicSyntaxTree.ParseText(other.RuleText, s_parseOptions, name), ruleLine);
				return null;
			}
			// A name without an extension gets ".dll" for AddReference and ".vb" for AddVbFile.
			string path = FindFile(name, kind == "addreference" ? ".dll" : ".vb", ruleFolder);
			if (kind == "addvbfile")
			{
				if (path == null)
					return string.Format(ExceptionMsgs.FileNotFound, name);
				extraTrees.Add(SyntaxEditorLanguage.ProjectSourceFile(path, text => VisualBasicSyntaxTree.ParseText(text, s_parseOptions, Path.GetFileName(path))), ruleLine);
				return null;
			}
#pragma warning disable CS0618 // an assembly of the GAC by its short name
			// A file found on disk is referenced through the copy TempFiles returns; otherwise the
			// short name is looked up in the GAC.
			string copy = path != null ? TempFiles.Copy(path) : null;
			Assembly assembly = copy != null ? Assembly.LoadFrom(copy) : Assembly.LoadWithPartialName(Path.GetFileNameWithoutExtension(name));
#pragma warning restore CS0618
			if (assembly == null)
				return string.Format(ExceptionMsgs.FileNotFound, name);
			references.Add(MetadataReference.CreateFromFile(copy ?? assembly.Location));
			return null;
		}

		private static string FindFile(string name, string extension, string ruleFolder)
		{
			if (!Path.HasExtension(name))
				name += extension;
			// The first folder holding the file wins; an empty rule folder is skipped.
			foreach (string folder in new[] { ruleFolder, AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(typeof(RuleCompiler).Assembly.Location) })
			{
				if (!string.IsNullOrEmpty(folder) && File.Exists(Path.Combine(folder, name)))
					return Path.Combine(folder, name);
			}
			return null;
		}

		private static string ConvertUnits(string line, string code, Parameter target, UnitsOfMeasure units)
		{
			var result = new StringBuilder(line);
			// Matches come from code-only text, so numbers in strings and comments stay. Replacing
			// from the end keeps the earlier match indexes valid when a replacement changes
			// length.
			foreach (Match match in s_numberWithUnit.Matches(code).Cast<Match>().Reverse())
			{
				string number = match.Groups[1].Value, unit = match.Groups[2].Value;
				double value;
				try
				{
					// Dividing by the value of "1" in the target units expresses the quantity as a
					// count of target units.
					value = target != null
						? units.GetValueFromExpression(number + " " + unit, target.Units) / units.GetValueFromExpression("1", target.Units)
						: units.GetValueFromExpression(number + " " + unit, unit);
				}
				catch (ArgumentException)
				{
					continue;   // not a unit name
				}
				// "R" with the invariant culture gives round-trip text with a period as decimal
				// separator, as VB literals need.
				result.Remove(match.Index, match.Length).Insert(match.Index, value.ToString("R", CultureInfo.InvariantCulture));
			}
			return result.ToString();
		}
	}
}
