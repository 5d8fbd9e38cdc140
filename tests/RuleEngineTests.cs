/*
 * Runs rules against a TestHost part and checks parameter results, reported error lines and the
 * math helpers. It also checks the security flow for rules that call flagged members: the alert,
 * declining, approving with a scope, and the choices in the scope dialog. Run evaluates one rule
 * with a fresh error list and returns its status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.iLogic.Core;
using Autodesk.iLogic.Core.Security;
using iLogic.RuleStorage;
using iLogic.Security;
using Inventor;
using Xunit;
using static iLogic.Tests.TestHost;

namespace iLogic.Tests
{
	public class RuleEngineTests
	{
		/// <summary>
		/// The call on line two is what the security check reports, as "2: File.Delete".
		/// </summary>
		private const string UnsafeRule = "Length = 99\nSystem.IO.File.Delete(\"x.txt\")";

		private static Parameter AddLength(TestHost host)
		{
			return host.Part.ComponentDefinition.Parameters.UserParameters.AddByExpression("Length", "20 mm", "mm");
		}

		private static RuleEvalStatus Run(TestHost host, ILmiRule rule)
		{
			return new RuleEditAndRun(host.Part).RuleEvaluate(new RuleEvalContainer(rule, host.Part, new RuleEvalErrorList()));
		}

		[Fact]
		public void RuleAssignsParametersInTheirUnits()
		{
			using (var host = new TestHost())
			{
				Parameter length = AddLength(host);
				Parameter width = host.Part.ComponentDefinition.Parameters.UserParameters.AddByExpression("Width", "3 mm", "mm");
				// Worked: 2 cm × 2 + 1 in (2.54 cm) = 6.54 cm. A plain 7 is read in the
				// parameter's mm, giving 0.7 cm, and SetList writes its values as mm expressions.
				ILmiRule rule = RuleInDocument.Add(host.Part, "R", "Length = Length * 2 + 1 in\nParameter(\"Width\") = 7\nMultiValue.SetList(\"Width\", 5, 7)", new RuleOptions());
				Assert.Equal(0, Run(host, rule).status);
				Assert.Equal(6.54, (double)length.Value, 6);
				Assert.Equal(0.7, (double)width.Value, 6);
				Assert.Equal(new[] { "5 mm", "7 mm" }, width.ExpressionList.GetExpressionList());
			}
		}

		[Fact]
		public void ErrorsReportTheirLineInTheRuleText()
		{
			using (var host = new TestHost())
			{
				Parameter length = AddLength(host);
				// "If Then" on line three does not compile, so nothing runs and Length stays at
				// 2.0.
				RuleEvalStatus st = Run(host, RuleInDocument.Add(host.Part, "Bad", "Imports System.IO\nLength = 1\nIf Then\n", new RuleOptions()));
				Assert.NotEqual(0, st.status);
				Assert.Equal(3, st.errLineNum);
				Assert.Equal(2.0, (double)length.Value, 6);

				// An exception at run time reports the line of the Throw, with status RunError.
				st = Run(host, RuleInDocument.Add(host.Part, "Throws", "Length = 1\nThrow New InvalidOperationException(\"no\")", new RuleOptions()));
				Assert.Equal(RuleEvalStatus.RunError, st.status);
				Assert.Equal(2, st.errLineNum);
			}
		}

		[Fact]
		public void MathMenuFunctionsCompute()
		{
			using (var host = new TestHost())
			{
				Parameter length = AddLength(host);
				// Worked: 1 + 9 + 2 + 0 + 100 + 0 = 112 mm = 11.2 cm. 1.0005 lies within 0.001 of
				// 1, but 1.01 does not.
				ILmiRule rule = RuleInDocument.Add(host.Part, "R", "Length = MinOfMany(3, 1, 2) + MaxOfMany(4, 9) + Ceil(1.2) + Ln(1) + If(EqualWithinTolerance(1, 1.0005, 0.001), 100, 0) + If(EqualWithinTolerance(1, 1.01, 0.001), 1000, 0)", new RuleOptions());
				Assert.Equal(0, Run(host, rule).status);
				Assert.Equal(11.2, (double)length.Value, 6);
			}
		}

		[Fact]
		public void DeclinedRuleIsSilencedOnButtonRunsButAsksAgainOnEditRuleOk()
		{
			using (var host = new TestHost())
			{
				Parameter length = AddLength(host);
				ILmiRule rule = RuleInDocument.Add(host.Part, "Unsafe", UnsafeRule, new RuleOptions());
				Assert.Equal(new[] { "2: File.Delete" }, new RuleWithUnsafeItems(new RuleReference("Unsafe"), host.Part, UnsafeRule).UnsafeItems);
				var button = new Autodesk.iLogic.UiBuilder.InventorDocumentConnector(host.Part, host.App);
				// A button run shows the alert, and declining leaves Length at 2.0; the second
				// button run shows nothing at all.
				Assert.Equal(new[] { SecurityResources.SecurityAlert }, Answering(() => button.RunRule("Unsafe"), Click(SecurityResources.DoNotRunTheRule1)));
				Assert.Equal(2.0, (double)length.Value, 6);
				Assert.Empty(Answering(() => button.RunRule("Unsafe")));

				// OK in Edit Rule asks again even though the rule was declined before.
				List<string> shown = Answering(() => new EditRuleRunner(host.Part).RuleModifyAndEval(rule, true, out bool cancelled), Click("OK_Button"), Click(SecurityResources.DoNotRunTheRule1));
				Assert.Equal(new[] { "Edit Rule: Unsafe", SecurityResources.SecurityAlert }, shown);
				// Clearing the decline cache keeps this test's decline from reaching later tests.
				Assert.Null(ApprovalDialogController.RuleRunManually);
				DoNotWarnAgainCache.Clear();
			}
		}

		[Fact]
		public void ApprovalStoresTheScopeSoTheNextRunAsksNothing()
		{
			using (var host = new TestHost())
			{
				Parameter length = AddLength(host);
				ILmiRule rule = RuleInDocument.Add(host.Part, "Unsafe", UnsafeRule, new RuleOptions());
				// Running the rule, then OK on the scope dialog, shows two forms. The rule runs
				// (99 mm = 9.9 cm), and the acceptance is recorded with the part's file name.
				List<string> shown = Answering(() => Run(host, rule), Click(SecurityResources.RunTheRule1), Click("okButton"));
				Assert.Equal(2, shown.Count);
				Assert.Equal(9.9, (double)length.Value, 6);
				Assert.Equal(host.Part.FullFileName, AcceptedRules.Load(Autodesk.iLogic.Interfaces.iLogicRuleStorageScope.CurrentDocument).Single().Location);

				// Resetting Length and dropping compiled code forces a fresh compile, yet the run
				// asks nothing and sets 9.9 again.
				length.Expression = "20 mm";
				iLogicCentral.Instance.CodeTable.MarkForRemoveAll();
				Assert.Empty(Answering(() => Run(host, rule)));
				Assert.Equal(9.9, (double)length.Value, 6);
			}
		}

		[Fact]
		public void ScopeDialogChoicesMapToTheFourScopes()
		{
			using (var host = new TestHost())
			{
				// One rule stored in the document and one external rule with a file path, so both
				// kinds of scope can be reached.
				var docRule = new RuleWithUnsafeItems(new RuleReference("R"), host.Part, "Shell(\"x\")");
				var extRule = new RuleWithUnsafeItems(new ExternalRuleReference("E", Path.Combine(host.Folder, "E.vb")), host.Part, "Shell(\"x\")");
				// The second choice maps to Unaccepted unless the project option is enabled.
				Assert.Equal(AcceptedScope.Rule, Choose(docRule, false, "radioButton1"));
				Assert.Equal(AcceptedScope.Project, Choose(docRule, true, "radioButton2"));
				Assert.Equal(AcceptedScope.Unaccepted, Choose(docRule, false, "radioButton2"));
				Assert.Equal(AcceptedScope.ExternalRule, Choose(extRule, false, "radioButton1"));
				Assert.Equal(AcceptedScope.ExternalFolder, Choose(extRule, false, "radioButton2"));
			}
		}

		/// <summary>
		/// Shows the dialog modelessly with projectEnabled as the fourth argument and its negation
		/// as the third, ticks the named radio button, accepts, and reads the chosen scope.
		/// </summary>
		private static AcceptedScope Choose(RuleWithUnsafeItems rule, bool projectEnabled, string radioButton)
		{
			using (var dialog = new ApprovalScopeDialog(rule, System.Drawing.Point.Empty, !projectEnabled, projectEnabled))
			{
				dialog.Show();
				((RadioButton)dialog.Controls.Find(radioButton, true)[0]).Checked = true;
				dialog.AcceptButton.PerformClick();
				return dialog.AcceptedScope;
			}
		}
	}
}
