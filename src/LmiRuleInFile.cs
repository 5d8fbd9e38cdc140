using System.Collections.Generic;
using System.IO;
using iLogic.RuleStorage;

namespace iLogic
{
	/// <summary>An external rule: a .vb or .iLogicVb text file in the external rule folder.</summary>
	internal class LmiRuleInFile : ILmiRule
	{
		// The saved options of each rule file, for as long as the program runs.
		private static readonly Dictionary<string, RuleOptions> s_options = new Dictionary<string, RuleOptions>();

		internal LmiRuleInFile(string fileName)
		{
			FileName = fileName;
			RuleOptions = s_options.TryGetValue(fileName, out RuleOptions options) ? options.Clone() : new RuleOptions();
		}

		internal string FileName { get; }

		public string Name
		{
			get { return Path.GetFileNameWithoutExtension(FileName); }
		}

		public string RuleText
		{
			get { return File.ReadAllText(FileName); }
			set { File.WriteAllText(FileName, value); }
		}

		public RuleOptions RuleOptions { get; }

		public void SaveOptions()
		{
			s_options[FileName] = RuleOptions.Clone();
		}
	}
}
