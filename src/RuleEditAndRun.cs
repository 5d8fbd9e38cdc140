using System;
using System.IO;
using Autodesk.iLogic.Core;
using Autodesk.iLogic.Core.Security;
using iLogic.RuleExecution;
using iLogic.RuleStorage;
using iLogic.Security;
using Inventor;

namespace iLogic
{
	/// <summary>
	/// Runs the rules of a document.
	/// </summary>
	internal class RuleEditAndRun
	{
		private readonly Document m_doc;

		internal RuleEditAndRun(Document doc)
		{
			m_doc = doc;
		}

		internal static string RuleKey(ILmiRule rule)
		{
			return rule is LmiRuleInFile file ? file.FileName : ((RuleInDocument)rule).Document.InternalName + "|" + rule.Name;
		}

		private static CompiledCodeTable CodeTableOf(ILmiRule rule, iLogicCentral central)
		{
			return rule is LmiRuleInFile ? central.ExternalRules : central.CodeTable;
		}

		private static string RuleFolder(ILmiRule rule)
		{
			return rule is LmiRuleInFile file ? Path.GetDirectoryName(file.FileName) : iLogicCentral.Instance.CommonSettings.ExternalRuleFolder;
		}

		/// <summary>
		/// Runs the rule of the container. A suppressed rule, one disabled after an error, one that
		/// is running already and one declined in the approval do not run and report no error.
		/// </summary>
		internal RuleEvalStatus RuleEvaluate(RuleEvalContainer evalCont)
		{
			var st = new RuleEvalStatus();
			ILmiRule rule = evalCont.Rule;
			string key = RuleKey(rule);
			iLogicCentral central = iLogicCentral.Instance;
			StandardAddInServer addIn = StandardAddInServer.Instance;
			evalCont.ErrorList.Clear();
			if (rule.RuleOptions.IsSuppressed || central.ErrorDisabledRules.Contains(key) || !addIn.RunningRules_Add(key))
				return st;
			bool silent = !rule.RuleOptions.NoisyOperation;
			if (silent)
				central.Application.SilentOperation = true;
			try
			{
				string text = rule.RuleText;
				CompiledRule code = CodeTableOf(rule, central).Find(key, text);
				if (code == null)
				{
					if (!Approved(rule, text))
						return st;
					code = RuleCompiler.Compile(text, rule.RuleOptions.IsStraightVb, m_doc, RuleFolder(rule), evalCont.ErrorList);
					if (code == null)
						return Failed(st, RuleEvalStatus.CompileError, evalCont.ErrorList.Errors[0].lineNum, key);
					CodeTableOf(rule, central).Store(key, code);
				}
				try
				{
					code.Run(m_doc);
				}
				catch (Exception ex)
				{
					int line = code.ErrorLine(ex);
					evalCont.ErrorList.Errors.Add(new RuleCompileError(line, ex.Message));
					return Failed(st, RuleEvalStatus.RunError, line, key);
				}
				return st;
			}
			finally
			{
				// The rule editor's run by hand ends with this run.
				ApprovalDialogController.RuleRunManually = null;
				addIn.RunningRules_Remove(key);
				if (silent)
					addIn.RestoreSilentOperation();
			}
		}

		private static RuleEvalStatus Failed(RuleEvalStatus st, int status, int line, string key)
		{
			st.status = status;
			st.errLineNum = line;
			iLogicCentral.Instance.ErrorDisabledRules.Add(key);
			return st;
		}

		/// <summary>
		/// Compiles rule text without running it or keeping its code, for the editor: the errors
		/// and warnings go to the container's error list.
		/// </summary>
		internal RuleEvalStatus RuleCompile(RuleEvalContainer evalCont, string ruleText, bool isStraightVb)
		{
			var st = new RuleEvalStatus();
			evalCont.ErrorList.Clear();
			if (RuleCompiler.Compile(ruleText, isStraightVb, m_doc, RuleFolder(evalCont.Rule), evalCont.ErrorList) == null)
			{
				st.status = RuleEvalStatus.CompileError;
				st.errLineNum = evalCont.ErrorList.Errors[0].lineNum;
			}
			return st;
		}

		private bool Approved(ILmiRule rule, string text)
		{
			if (!iLogicCentral.Instance.CommonSettings.RuleInspectionEnabled)
				return true;
			RuleReference reference = rule is LmiRuleInFile file ? new ExternalRuleReference(file.Name, file.FileName) : new RuleReference(rule.Name);
			var ruleWui = new RuleWithUnsafeItems(reference, m_doc, text);
			return ruleWui.UnsafeItems.Count == 0 || AcceptedRules.IsAccepted(m_doc, reference) || new ApprovalDialogController(ruleWui).GetApproval();
		}

		/// <summary>Forgets that the rule failed; with clearCode its compiled code too.</summary>
		internal static void RuleClearRuntimeData(ILmiRule rule, iLogicCentral central, bool clearCode)
		{
			central.ErrorDisabledRules.Remove(RuleKey(rule));
			if (clearCode)
				ClearCodeAssembly(rule, central);
		}

		internal static void ClearCodeAssembly(ILmiRule rule, iLogicCentral central)
		{
			CodeTableOf(rule, central).Remove(RuleKey(rule));
		}

		/// <summary>
		/// After the editor saved a rule: its options are kept with it, and the rule's runtime data and
		/// code are cleared so it is compiled again.
		/// </summary>
		internal static void RuleSaveStateAfterChange(RuleEvalContainer evalCont)
		{
			evalCont.Rule.SaveOptions();
			RuleClearRuntimeData(evalCont.Rule, iLogicCentral.Instance, true);
		}
	}
}
