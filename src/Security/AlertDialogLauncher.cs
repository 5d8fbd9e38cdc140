/*
 * Shows a shield-icon task dialog warning that a rule with flagged code was blocked, and turns the
 * user's choice into a run/don't-run decision plus a don't-show-again flag. The expanded details
 * list at most ten flagged items. The main text changes with whether the rule is external and with
 * the canMarkAsSafe flag. AlertDialogResult carries the two booleans back to the caller.
 */
using Autodesk.iLogic.Core;
using Autodesk.iLogic.Core.Security;
using Autodesk.Windows;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iLogic.Security
{
  class AlertDialogLauncher
  {
    /// <summary>
    /// Relative URI of the XAML template that TaskDialog.CreateFromFile loads before the properties
    /// below are set.
    /// </summary>
    static readonly Uri s_alertUri = new Uri("Autodesk.iLogic;component/Security/AlertDialog.xaml", UriKind.Relative);

    /// <summary>
    /// Custom command-link ids; Show returns the id of the clicked button, and the result is read
    /// by comparing it with these.
    /// </summary>
    const int DoNotRunButtonId = 1001;
    const int RunButtonId = 1002;

    internal static AlertDialogResult ShowDialog(IntPtr ownerWindow, RuleWithUnsafeItems ruleWui, bool canMarkAsSafe)
    {
      string contentIssues = string.Format(SecurityResources.WarningAboutRuleSource, CadDocUtil.DisplayNameExt(ruleWui.Document));
      contentIssues += Environment.NewLine;
      contentIssues += Environment.NewLine;
      contentIssues += SecurityResources.PotentiallyDangerousCode + Environment.NewLine;
      // Caps the listing at ten items: with 14 items the first 10 are joined and a "..." line
      // follows because 10 < 14.
      int stop = Math.Min(ruleWui.UnsafeItems.Count, 10);
      contentIssues += string.Join(Environment.NewLine, ruleWui.UnsafeItems.ToArray(), 0, stop);
      if (stop < ruleWui.UnsafeItems.Count)
      {
        contentIssues += Environment.NewLine + "...";
      }

      RuleReference rule = ruleWui.Rule;
      string filename = CadDocUtil.DisplayNameExt(ruleWui.Document);
      // This is a composite format string, filled later by string.Format with the rule name as
      // argument 0 and the display file name as argument 1.
      string contentMainFormat = SecurityResources.iLogicHasDisabledARule + " ";
      if (!(rule is ExternalRuleReference))
      {
        contentMainFormat += SecurityResources.RuleInFile;
      }
      else
      {
        contentMainFormat += SecurityResources.ExternalRuleRunningFromFile;
      }
      contentMainFormat += System.Environment.NewLine + Environment.NewLine;
      contentMainFormat += (canMarkAsSafe ? SecurityResources.IfYouTrustTheContents : SecurityResources.IfYouTrustTheContentsWithSave);

      Dictionary<string, string> fields = new Dictionary<string, string>();

      try
      {
        TaskDialog taskDialog = TaskDialog.CreateFromFile(s_alertUri, null, fields);
        taskDialog.WindowTitle = SecurityResources.SecurityAlert;
        taskDialog.MainInstruction = SecurityResources.SecurityAlert;
        taskDialog.Id = "iLogicRuleSecurity";
        taskDialog.MainIcon = TaskDialogIcon.Shield;
        taskDialog.ExpandedText = contentIssues;
        taskDialog.ExpandFooterArea = true;
        taskDialog.ContentText = string.Format(contentMainFormat, rule.Name, filename);
        // With no common buttons and links added only when canMarkAsSafe is true, the dialog
        // otherwise offers only cancellation, which never yields RunButtonId.
        taskDialog.CommonButtons = 0;
        taskDialog.ExpandedControlText = SecurityResources.HideDetails;
        taskDialog.CollapsedControlText = SecurityResources.ShowDetails;
        taskDialog.VerificationFlagChecked = false;
        taskDialog.AllowDialogCancellation = true;
        taskDialog.UseCommandLinks = true;
        taskDialog.Buttons.Clear();

        if (canMarkAsSafe)
        {
          taskDialog.Buttons.Add(new TaskDialogButton()
          {
            ButtonId = DoNotRunButtonId,
            ButtonText = SecurityResources.DoNotRunTheRule1 + "\n" + SecurityResources.DoNotRunTheRule2
          });

          taskDialog.Buttons.Add(new TaskDialogButton()
          {
            ButtonId = RunButtonId,
            ButtonText = SecurityResources.RunTheRule1 + "\n" + string.Format(SecurityResources.RunTheRule2, rule.Name)
          });
        }

        bool dontShowAgain;
        int result = taskDialog.Show(ownerWindow, out dontShowAgain, out _);

        // Replaces the verification-flag output: don't-show-again is true whenever canMarkAsSafe
        // is set and either custom link was clicked, whatever the checkbox state, and false on
        // cancel.
        dontShowAgain = canMarkAsSafe && (result == RunButtonId || result == DoNotRunButtonId);

        return new AlertDialogResult(result == RunButtonId, dontShowAgain);
      }
      catch (Exception) { }

      // Reached only when building or showing the dialog throws; the rule is then not run and
      // nothing is remembered.
      return new AlertDialogResult(false, false);
    }
  }

  /// <summary>
  /// Immutable pair returned by ShowDialog and read once by the approval controller.
  /// </summary>
  class AlertDialogResult
  {
    internal bool OkToRun { get; private set; }
    internal bool DoNotShowAgain { get; private set; }

    internal AlertDialogResult(bool okToRun, bool doNotShowAgain)
    {
      OkToRun = okToRun;
      DoNotShowAgain = doNotShowAgain;
    }
  }
}
