/*
 * Decides whether a rule with flagged code may run. It first checks a session cache of rules the
 * user chose not to be warned about, then shows the alert dialog and, if the user agrees, a scope
 * dialog. An accepted scope is stored through AcceptedRules unless the check is preliminary; a
 * refusal with don't-show-again set adds the rule to DoNotWarnAgainCache. The static
 * RuleRunManually lets a rule launched by hand bypass that cache and prompt again.
 */
using Autodesk.iLogic.Common.Utility;
using Autodesk.iLogic.Core;
using Autodesk.iLogic.Core.Security;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace iLogic.Security
{
  class ApprovalDialogController
  {
    readonly RuleWithUnsafeItems ruleWui;

    /// <summary>
    /// Static and shared by every controller; when it matches the rule being checked, the cache
    /// entry is ignored.
    /// </summary>
    internal static ILmiRule RuleRunManually { get; set; }

    internal ApprovalDialogController(RuleWithUnsafeItems rule)
    {
      this.ruleWui = rule;
    }

    internal bool GetApproval()
    {
      // A cached rule is refused silently, with no dialog, unless it is the one run manually.
      if (DoNotWarnAgainCache.Contains(this.ruleWui.SourceCodeId) && !IsManuallyRun(this.ruleWui)) return false;

      // Declared dynamic because ShowDialogs returns anonymous types; each return must keep the
      // AcceptedScope and DoNotShowAgain names.
      dynamic results = ShowDialogs();

      AcceptedScope acceptedScope = results.AcceptedScope;

      bool okToRun = acceptedScope != AcceptedScope.Unaccepted;

      if (okToRun && !ruleWui.PreliminaryOnly)
      {
        AcceptedRules.StoreAcceptedScope(acceptedScope, ruleWui.Document, ruleWui.Rule);
      }
      else if (results.DoNotShowAgain)
      {
        DoNotWarnAgainCache.Add(ruleWui.SourceCodeId, ruleWui);
      }

      return okToRun;
    }

    /// <summary>
    /// External rules match by file path ignoring case; in-document rules match by name and by
    /// document reference; any exception during comparison gives false.
    /// </summary>
    static bool IsManuallyRun(RuleWithUnsafeItems ruleWui)
    {
      if (RuleRunManually != null)
      {
        if (ruleWui.Rule is ExternalRuleReference ruleRef)
        {
          if (RuleRunManually is LmiRuleInFile ruleInFile)
          {
            return string.Equals(ruleInFile.FileName, ruleRef.FilePath, System.StringComparison.OrdinalIgnoreCase);
          }
        }
        else if (RuleRunManually is RuleStorage.RuleInDocument ridRule)
        {
          try
          {
            return ridRule.Name == ruleWui.Rule.Name && ridRule.Document == ruleWui.Document;
          }
          catch { }
        }
      }

      return false;
    }

    dynamic ShowDialogs()
    {
      bool isDefaultProject = InventorProject.CurrentProjectIsDefault(iLogicCentral.Instance.InventorServerObject as Inventor.InventorServer);
      bool docInProj = InventorProject.IsInCurrentProject(ruleWui.Document);

      AlertDialogResult alertResult;

      // Back in the scope dialog returns to the alert dialog; only refusing in the alert dialog
      // leaves the loop.
      while (true)
      {
        // A mark is offered for external rules or for documents that have been saved, i.e. have a
        // non-empty full file name.
        bool canMarkAsSafe = ruleWui.RuleIsExternal || !string.IsNullOrEmpty(ruleWui.Document.FullFileName);

        alertResult = AlertDialogLauncher.ShowDialog(GetParentDialog(), ruleWui, canMarkAsSafe);

        if (!alertResult.OkToRun) break;

        // Preliminary checks skip the scope dialog and report rule scope without persisting
        // anything.
        if (ruleWui.PreliminaryOnly)
        {
          return new
          {
            AcceptedScope = AcceptedScope.Rule,
            DoNotShowAgain = false
          };
        }

        using (var dialog = new ApprovalScopeDialog(ruleWui, Point.Empty, isDefaultProject, docInProj))
        {
          if (dialog.ShowDialog() == DialogResult.OK)
          {
            return new
            {
              dialog.AcceptedScope,
              DoNotShowAgain = alertResult.DoNotShowAgain
            };
          }
        }
      }

      return new
      {
        AcceptedScope = AcceptedScope.Unaccepted,
        DoNotShowAgain = alertResult.DoNotShowAgain
      };
    }

    /// <summary>
    /// Prefers the active modal WinForms form as owner so the alert stacks above it, falling back
    /// to the Inventor main frame handle.
    /// </summary>
    IntPtr GetParentDialog()
    {
      try
      {
        Form activeForm = Form.ActiveForm;

        if (activeForm?.Modal == true)
        {
          return activeForm.Handle;
        }
      }
      catch { }

      return iLogicCentral.Instance.Application.MainFrameHWND;
    }
  }
}
