/*
 * Holds one snippet and converts lists of snippets to and from the XML snippet layout. Load
 * flattens the Snippet children of every Category element into one list and turns every line break
 * into Environment.NewLine. Save groups snippets by category, in order of first appearance, and
 * writes one Category element per group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Autodesk.iLogic.RuleEditor
{
	/// <summary>
	/// A piece of rule code to insert, named and in a category. Snippet files hold
	/// &lt;Snippets&gt;&lt;Category Name=""&gt;&lt;Snippet Name=""&gt;code&lt;/Snippet&gt;...
	/// </summary>
	internal class CodeSnippet
	{
		internal CodeSnippet(string category, string name, string code)
		{
			Category = category;
			Name = name;
			Code = code;
		}

		internal string Category { get; }

		/// <summary>
		/// This is settable so that renaming a snippet's node in the tree can update the snippet.
		/// </summary>
		internal string Name { get; set; }

		internal string Code { get; }

		internal static List<CodeSnippet> Load(XElement snippets)
		{
			// A missing Name attribute gives a null name through the string cast, not an
			// exception; "\r?\n" matches both bare and CRLF breaks.
			return snippets.Elements("Category")
				.SelectMany(c => c.Elements("Snippet").Select(s => new CodeSnippet((string)c.Attribute("Name"), (string)s.Attribute("Name"), Regex.Replace(s.Value, "\r?\n", Environment.NewLine))))
				.ToList();
		}

		internal static void Save(IEnumerable<CodeSnippet> snippets, string fileName)
		{
			new XElement("Snippets", snippets.GroupBy(s => s.Category).Select(c => new XElement("Category", new XAttribute("Name", c.Key),
				c.Select(s => new XElement("Snippet", new XAttribute("Name", s.Name), s.Code))))).Save(fileName);
		}
	}
}
