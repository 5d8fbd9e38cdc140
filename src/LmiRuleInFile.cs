using System.IO;
using iLogic.RuleStorage;

namespace iLogic
{
	/// <summary>An external rule: a .vb or .iLogicVb text file in the external rule folder.</summary>
	internal class LmiRuleInFile : ILmiRule
	{
		internal LmiRuleInFile(string fileName)
		{
			FileName = fileName;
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

		public RuleOptions RuleOptions { get; } = new RuleOptions();
	}
}
