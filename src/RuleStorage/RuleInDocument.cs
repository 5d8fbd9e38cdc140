using System;
using System.Collections.Generic;
using Inventor;

namespace iLogic.RuleStorage
{
	/// <summary>
	/// A rule stored in one attribute set of its document, so it is saved, undone and copied with
	/// the document. The set holds the rule's name, text and options.
	/// </summary>
	internal class RuleInDocument : ILmiRule
	{
		private const string SetPrefix = "iLogicRule_";
		private const string NameAttribute = "Name";
		private const string TextAttribute = "Text";
		private const string OptionsAttribute = "Options";

		private readonly AttributeSet m_set;

		private RuleInDocument(Document doc, AttributeSet set)
		{
			Document = doc;
			m_set = set;
			RuleOptions = ((RuleOptions)m_set[OptionsAttribute].Value).Clone();
		}

		internal Document Document { get; }

		public string Name
		{
			get { return (string)m_set[NameAttribute].Value; }
			internal set { m_set[NameAttribute].Value = value; }
		}

		public string RuleText
		{
			get { return (string)m_set[TextAttribute].Value; }
			set { m_set[TextAttribute].Value = value; }
		}

		public RuleOptions RuleOptions { get; }

		/// <summary>Writes the options of this object to the document.</summary>
		public void SaveOptions()
		{
			m_set[OptionsAttribute].Value = RuleOptions.Clone();
		}

		/// <summary>The rules of the document, in the order they were added.</summary>
		internal static List<RuleInDocument> GetRules(Document doc)
		{
			var rules = new List<RuleInDocument>();
			foreach (AttributeSet set in doc.AttributeSets)
			{
				if (set.Name.StartsWith(SetPrefix, StringComparison.Ordinal))
					rules.Add(new RuleInDocument(doc, set));
			}
			return rules;
		}

		internal static RuleInDocument Find(Document doc, string name)
		{
			return GetRules(doc).Find(r => r.Name == name);
		}

		internal static RuleInDocument Add(Document doc, string name, string text, RuleOptions options)
		{
			AttributeSet set = doc.AttributeSets.Add(SetPrefix + Guid.NewGuid().ToString("N"));
			set.Add(NameAttribute, name);
			set.Add(TextAttribute, text);
			set.Add(OptionsAttribute, options.Clone());
			return new RuleInDocument(doc, set);
		}
	}
}
