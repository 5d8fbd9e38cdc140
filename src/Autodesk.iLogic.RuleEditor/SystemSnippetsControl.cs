/*
 * Gives the snippet panel the snippets read from the SystemSnippets.xml resource embedded in this
 * assembly, and keeps the panel's layout in its own user setting.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using iLogic.Properties;

namespace Autodesk.iLogic.RuleEditor
{
	/// <summary>The snippets shipped with the plug-in (SystemSnippets.xml).</summary>
	internal class SystemSnippetsControl : SnippetsControl
	{
		protected override string LayoutSetting
		{
			get { return Settings.Default.SystemSnippetsLayout; }
			set { Settings.Default.SystemSnippetsLayout = value; }
		}

		protected override IEnumerable<CodeSnippet> LoadSnippets()
		{
			// XElement.Load reads the whole document before the using block disposes the stream.
			using (Stream stream = typeof(SystemSnippetsControl).Assembly.GetManifestResourceStream("SystemSnippets.xml"))
			{
				return CodeSnippet.Load(XElement.Load(stream));
			}
		}
	}
}
