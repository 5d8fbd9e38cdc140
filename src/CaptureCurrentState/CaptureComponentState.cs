using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Inventor;
using iLogic.MainDialogs;
using iLogic.Utility;

namespace iLogic.CaptureCurrentState
{
	/// <summary>
	/// Writes the line that adds an occurrence of the assembly as it is now: its file (declared once
	/// in a variable per file) or its library row, position in mm and grounding.
	/// </summary>
	internal class CaptureComponentState : CaptureCurrentStateBase
	{
		private readonly bool m_ruleIsExternal;

		internal CaptureComponentState(AssemblyDocument doc, int cursorPosition, bool ruleIsExternal)
			: base(doc, cursorPosition)
		{
			m_ruleIsExternal = ruleIsExternal;
		}

		internal bool CaptureStandardCCPartsByKeyColumns { get; set; }

		/// <summary>
		/// The lines for the occurrence. usedVariables maps the files already declared in this
		/// capture to their variables, and gets the new ones.
		/// </summary>
		internal string CaptureCurrentState(ComponentOccurrence compo, string editorText, Dictionary<string, string> usedVariables)
		{
			var text = new StringBuilder();
			string source = LibrarySource(compo);
			string adder = "Components.AddContentCenterPart(";
			if (source == null)
			{
				adder = "Components.Add(";
				string path = FilePath(compo.ReferencedDocumentDescriptor.FullDocumentName);
				if (!usedVariables.TryGetValue(path, out source))
				{
					string baseName = Regex.Replace(Path.GetFileNameWithoutExtension(path), @"\W", "_");
					source = NewVariableName(char.ToLowerInvariant(baseName[0]) + baseName.Substring(1) + "File", editorText, usedVariables.Values);
					usedVariables[path] = source;
					text.AppendLine("Dim " + source + " = " + StringUtil.QuotedString(path));
				}
			}
			text.AppendLine(adder + StringUtil.QuotedString(compo.Name) + ", " + source
							+ ", position:=" + ConvInvariant.MmArray(compo.Position) + ", grounded:=" + compo.Grounded + ")");
			return text.ToString();
		}

		private string LibrarySource(ComponentOccurrence compo)
		{
			var part = compo.Definition as PartComponentDefinition;
			if (part == null || !part.IsContentMember)
			{
				return null;
			}
			string familyName = string.Empty;
			ContentTableRow row = null;
			new ContentCenterProvider(m_doc.Application).GetDocumentCCFamilyRow((Document)part.Document, ref familyName, ref row);
			if (row == null || row.Parent.IsCustom)
			{
				return null;
			}
			string key = StringUtil.QuotedString(row.Designation);
			if (CaptureStandardCCPartsByKeyColumns)
			{
				var pairs = row.Parent.KeyColumns.Zip(row.KeyValues, (column, value) => StringUtil.QuotedString(column) + ", " + StringUtil.QuotedString(value));
				key = "{" + string.Join(", ", pairs) + "}";
			}
			return StringUtil.QuotedString(familyName) + ", " + key;
		}

		private string FilePath(string fullName)
		{
			string folder = Path.GetDirectoryName(m_doc.FullFileName);
			if (m_ruleIsExternal || string.IsNullOrEmpty(folder)
				|| !fullName.StartsWith(folder + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
			{
				return fullName;
			}
			return fullName.Substring(folder.Length + 1);
		}
	}
}
