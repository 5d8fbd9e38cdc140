/*
 * Process-wide static registry, keyed by source code id, of rules the user asked not to be warned
 * about again. Each entry is a RuleWithPath snapshot of the rule's name, document path, internal
 * name and external rule path, and it lasts until Remove or Clear.
 */
using System.Collections.Generic;
using Autodesk.iLogic.Core;
using Autodesk.iLogic.Core.Security;

namespace iLogic.Security
{
  class DoNotWarnAgainCache
  {
    static Dictionary<string, RuleWithPath> rules;

    static DoNotWarnAgainCache()
    {
      rules = new Dictionary<string, RuleWithPath>();
    }

    internal static bool Contains(string id)
    {
      return rules.ContainsKey(id);
    }

    internal static void Add(string id, RuleWithUnsafeItems ruleWui)
    {
      // The indexer replaces any existing entry with the same id instead of throwing.
      rules[id] = new RuleWithPath(ruleWui);
    }

    internal static void Remove(string id)
    {
      rules.Remove(id);
    }

    /// <summary>
    /// Returns the live dictionary rather than a copy, so changes through it alter the cache.
    /// </summary>
    internal static IDictionary<string, RuleWithPath> Rules
    {
      get { return rules; }
    }

    internal static void Clear()
    {
      rules.Clear();
    }
  }

  class RuleWithPath
  {
    internal string RuleName { get; private set; }
    internal string DocumentPath { get; private set; }
    internal string DocumentInternalName { get; private set; }
    internal string ExternalRulePath { get; private set; }

    /// <summary>
    /// External rules report their own file path; in-document rules fall back to the document's
    /// full file name.
    /// </summary>
    internal string Path
    {
      get
      {
        if (!string.IsNullOrEmpty(ExternalRulePath)) return ExternalRulePath;
        return DocumentPath;
      }
    }

    /// <summary>
    /// Values are captured at construction and do not follow later renames or saves.
    /// </summary>
    internal RuleWithPath(RuleWithUnsafeItems ruleWui)
    {
      if (ruleWui.Rule is ExternalRuleReference ruleRef)
      {
        ExternalRulePath = ruleRef.FilePath;
      }

      RuleName = ruleWui.Rule.Name;
      DocumentPath = ruleWui.Document.FullFileName;
      DocumentInternalName = ruleWui.Document.InternalName;
    }
  }
}
