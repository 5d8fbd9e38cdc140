using Autodesk.iLogic.CommonUI.UI;
using DevExpress.XtraTreeList.Nodes;
using Inventor;
using iLogic.MainDialogs;
using iLogic.My.Resources;
using iLogic.RuleStorage;
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace iLogic;

internal class RuleCompileErrorListItem(RuleCompileError err)
{
    /// <summary>
    /// Error text is fixed when the item is built; later changes to err do not update it.
    /// </summary>
    public string Message { get; } = string.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionMsgs.RuleCompileErrorOnLine, err.lineNum, err.message);

    public RuleCompileError Error { get; } = err;

    public const string ErrorPropertyName = "Error";
}

/// <summary>
/// Properties in this class affect the custom listview
/// </summary>
internal class ParameterListRowData
{
    public const string ParameterPropertyName = "Parameter";
    /// <summary>
    /// Must match the property names below; tree cells are looked up by these strings.
    /// </summary>
    public const string ToolTipPropertyName = "ToolTip";  // Name of Display column that has tooltip

    public ParameterListRowData(Parameter p)
    {
        Parameter = p;
        Name = p.Name;
        var param = new CadParamWithExpression(p);
        Equation = param.ExpressionForDisplay;

        // all values for tooltip -- not used all the time, but prepare it anyway
        var toolTipText = new StringBuilder();
        foreach (string value in CadExpressionList.GetExpressionList(p))
        {
            // Lines are joined with newlines and no trailing separator; no expressions give an
            // empty tooltip.
            if (toolTipText.Length > 0)  // if beyond first, separate by line
            {
                toolTipText.Append(System.Environment.NewLine);
            }
            toolTipText.Append(value);
        }

        ToolTip = toolTipText.ToString();
    }

    public string Name { get; }

    public string Equation { get; }

    public string ToolTip { get; }

    public Parameter Parameter { get; }
}

/// <summary>
/// Opens the Edit Rule dialog for a rule and runs the rule after editing
/// </summary>
class EditRuleRunner
{
    private readonly RuleEditAndRun edRun;
    readonly Document m_doc;


    /// <summary>
    /// Expected constructor
    /// </summary>
    internal EditRuleRunner(Document doc) 
    {
        m_doc = doc;
        edRun = new RuleEditAndRun(doc);
    }

    /// <summary>Shows the Edit Rule dialog again as long as running the rule after editing reports an error.
    /// Returns the status of the last run (zero if there was no error).</summary>
    internal int RuleModifyAndEval(ILmiRule rule, bool allowRunAfterEdit, out bool cancelled)
    {
        cancelled = false;
        StandardAddInServer.Instance.RunningRules_Clear();
        StandardAddInServer.Instance.SaveSilentOperation();        // pretty much always do this

        var st = new RuleEvalStatus();
        var errorList = new RuleEvalErrorList();
        // The last argument is true only for a rule stored in the document.
        var trans = new ConditionalTransactionWithIdInform(StandardAddInServer.Instance.Application, m_doc, StringsA1.EditRule, rule is RuleInDocument);
        try
        {
            // Each pass reopens the editor; the loop ends only when the last run reports status
            // zero or the user cancels. A rule that is not run after closing leaves the status
            // from the previous pass, so it loops again only if that was an error.
            do
            {
                // this gets fresh copies every time through our loop
                var textBoxText = rule.RuleText;
                RuleOptions ruleOptions = rule.RuleOptions;
                var evalCont = new RuleEvalContainer(rule, m_doc, errorList);
                try
                {
                    using (var form = new EditRuleDialog(m_doc, rule.Name, evalCont, trans, allowRunAfterEdit))
                    {
                        form.RuleTextBox.Text = textBoxText;
                        form.SetRuleFlags(ruleOptions);
                        // Error line numbers are one-based while CurrentLineNum is zero-based, so
                        // an error on line 5 opens the editor at index 4.
                        if (st.status != 0)   // start at the line of the last error
                            form.CurrentLineNum = st.errLineNum - 1;
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            // Save-As can replace the rule object inside the container, so later
                            // passes edit and run the new rule.
                            if (rule != evalCont.Rule)                         // can change if have Save-As
                                rule = evalCont.Rule;
                            ruleOptions = rule.RuleOptions;
                            if (allowRunAfterEdit && !ruleOptions.IsSuppressed && form.RunRuleAfterClosing)  // otherwise just close dialog
                            {
                                Security.ApprovalDialogController.RuleRunManually = rule;
                                st = edRun.RuleEvaluate(evalCont);  // l-o-n-g operation
                                Autodesk.iLogic.Core.iLogicCentral.Instance.ClearErrorDisabling();  // as a convenience for current user, we un-suppress any suppressed rule when run directly from Edit Rule
                            }
                        }
                        else
                        {
                            cancelled = true;
                            break;
                        }
                    }
                }
                finally
                {
                    // Detach runs even when the dialog throws, so no container from an earlier
                    // pass stays attached.
                    evalCont.Detach();
                }
            } while (st.status != 0);
        }
        catch (Exception ex)
        {
            trans.Abort();
            ShowExceptionDialogLauncher.ShowException(ex, StringsA1.EditRule);
        }
        // Reached after an abort as well, since the catch does not rethrow; the transaction is
        // ended on every path.
        trans.End();
        return st.status;
    }

}
