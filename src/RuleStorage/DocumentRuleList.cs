using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Autodesk.iLogic.Core;
using Autodesk.iLogic.RuleEditor;
using Inventor;

namespace iLogic.RuleStorage
{
	/// <summary>Goes through the rules stored in a document.</summary>
	internal static class DocumentRuleListTraverse
	{
		/// <summary>
		/// Hands the rules of the document from the one at firstIndex on to the visitor, those the
		/// filter (if any) accepts.
		/// </summary>
		internal static void VisitAllRules(Document doc, int firstIndex, RuleVisitorTextReplace visitor, Predicate<RuleInDocument> filter)
		{
			List<RuleInDocument> rules = RuleInDocument.GetRules(doc);
			for (int i = firstIndex; i < rules.Count; i++)
			{
				if (filter == null || filter(rules[i]))
					visitor.Visit(rules[i]);
			}
		}
	}

	/// <summary>
	/// Replaces a text in the rules it visits, except in the rule being edited, and counts the
	/// rules it changed.
	/// </summary>
	internal class RuleVisitorTextReplace
	{
		private readonly string m_editedRuleName;
		private readonly Regex m_find;
		private readonly string m_replaceText;

		internal RuleVisitorTextReplace(string editedRuleName, string findText, string replaceText, bool matchCase, bool wholeWord)
		{
			m_editedRuleName = editedRuleName;
			m_find = RuleEditorControl.FindRegex(findText, matchCase, wholeWord);
			m_replaceText = replaceText;
		}

		internal int RulesChangedCount { get; private set; }

		/// <summary>A changed rule is compiled again when it runs next.</summary>
		internal void Visit(ILmiRule rule)
		{
			if (rule.Name == m_editedRuleName)
				return;
			string text = rule.RuleText;
			string replaced = m_find.Replace(text, m => m_replaceText);
			if (replaced == text)
				return;
			rule.RuleText = replaced;
			RuleEditAndRun.RuleClearRuntimeData(rule, iLogicCentral.Instance, true);
			RulesChangedCount++;
		}
	}

	internal static class DocumentRuleListUtil
	{
		private const string LanguageSetName = "iLogicRuleLanguage";
		private const string LanguageAttributeName = "Language";
		private const string Vb = "VB";

		/// <summary>
		/// The language of the document's rules, kept in the document; with update, the document
		/// is marked as holding rules in VB, the language of the rules this add-in writes.
		/// </summary>
		internal static string RuleLanguage(Document doc, Inventor.Application app, bool update)
		{
			AttributeSets sets = doc.AttributeSets;
			if (!sets.get_NameIsUsed(LanguageSetName))
			{
				if (!update)
					return null;
				sets.Add(LanguageSetName).Add(LanguageAttributeName, Vb);
			}
			return (string)sets[LanguageSetName][LanguageAttributeName].Value;
		}
	}
}
