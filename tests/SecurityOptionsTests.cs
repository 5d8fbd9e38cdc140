/*
 * Drives the security options controls and the do-not-warn editor as a user would, finding child
 * controls by name and setting or clicking them. Each test then checks what the save paths leave
 * in the shared settings, the compiled-code table, the settings file, the accepted-rule lists or
 * the do-not-warn cache. Each test builds its own TestHost, so its settings folder is new.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.iLogic.Core;
using Autodesk.iLogic.Core.Security;
using Autodesk.iLogic.Interfaces;
using iLogic.RuleStorage;
using iLogic.Security;
using Xunit;
using static iLogic.Tests.TestHost;

namespace iLogic.Tests
{
	public class SecurityOptionsTests
	{
		/// <summary>
		/// PerformClick raises a button's click only when the control can be selected, so a control
		/// whose buttons are clicked is docked into a shown form. The caller disposes the returned
		/// form.
		/// </summary>
		private static Form Shown(Control control)
		{
			var form = new Form();
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			form.Show();
			return form;
		}

		[Fact]
		public void SwitchingInspectionOnDropsCompiledCodeAndWritesTheConfig()
		{
			using (var host = new TestHost())
			{
				// Inspection is off beforehand, so the run below leaves compiled code in the
				// table, which gives SaveChanges something to drop.
				iLogicCentral.Instance.CommonSettings.RuleInspectionEnabled = false;
				ILmiRule rule = RuleInDocument.Add(host.Part, "R", "Dim a = 1", new RuleOptions());
				new RuleEditAndRun(host.Part).RuleEvaluate(new RuleEvalContainer(rule, host.Part, new RuleEvalErrorList()));
				Assert.NotNull(iLogicCentral.Instance.CodeTable.Find(RuleEditAndRun.RuleKey(rule), rule.RuleText));

				var control = new SecurityOptionsControl();
				Find<CheckBox>(control, "inspectRulesCheckBox").Checked = true;
				control.SaveChanges();
				Assert.Null(iLogicCentral.Instance.CodeTable.Find(RuleEditAndRun.RuleKey(rule), rule.RuleText));
				Assert.Contains("<RuleInspectionEnabled>true<", File.ReadAllText(Path.Combine(host.Folder, CommonSettings.FileName)));
			}
		}

		[Fact]
		public void EventsFilterRoundTripsThroughSaveAndLoad()
		{
			using (var host = new TestHost())
			{
				var control = new SecurityOptionsControl();
				Find<RadioButton>(control, "afterOpenDisabled").Checked = true;
				control.SaveChanges();
				// Reloading from disk shows that the filter was written out and not only held in
				// memory. The fresh control must then read it back.
				host.AddIn.ShareableOptionsManager.Load();
				Assert.Equal(RulesOnEventsFilter.AfterOpenDisabled, iLogicCentral.Instance.CommonSettings.RulesOnEventsFilter);
				Assert.True(Find<RadioButton>(new SecurityOptionsControl(), "afterOpenDisabled").Checked);
			}
		}

		[Fact]
		public void TrustedLocationIsSavedAndAnInvalidOneRefused()
		{
			using (var host = new TestHost())
			using (var list = new SecurityItemListControl { Scope = iLogicRuleStorageScope.ExternalRuleFolder })
			using (Shown(list))
			{
				// A relative path is refused with a message. The absolute folder added next is
				// stored only under the ExternalRuleFolder scope.
				Find<TextBox>(list, "locationTextBox").Text = "relative/rules";
				Find<Button>(list, "addButton").PerformClick();
				Assert.Equal(SecurityResources.LocationMustBeValidAbsolutePath, Find<Label>(list, "messageLabel").Text);
				Find<TextBox>(list, "locationTextBox").Text = host.Folder;
				Find<Button>(list, "addButton").PerformClick();
				list.SaveChanges();
				Assert.Equal(host.Folder, AcceptedRules.Load(iLogicRuleStorageScope.ExternalRuleFolder).Single().Location);
				Assert.Empty(AcceptedRules.Load(iLogicRuleStorageScope.ExternalRule));
			}
		}

		[Fact]
		public void UncheckedRuleInTheEditorLeavesTheCache()
		{
			using (var host = new TestHost())
			{
				DoNotWarnAgainCache.Add("a", new RuleWithUnsafeItems(new RuleReference("A"), host.Part, "Shell(\"a\")"));
				DoNotWarnAgainCache.Add("b", new RuleWithUnsafeItems(new RuleReference("B"), host.Part, "Shell(\"b\")"));
				using (var editor = new DoNotWarnListEditorDialog())
				{
					editor.Show();
					// Items are matched by the rule reference name, while the cache is keyed by
					// the first argument of Add.
					Find<ListView>(editor, "ruleListView").Items.Cast<ListViewItem>().First(i => i.Text == "A").Checked = false;
					Find<Button>(editor, "okButton").PerformClick();
				}
				Assert.Equal(new[] { "b" }, DoNotWarnAgainCache.Rules.Keys);
				// The cache is static and outlives the host, so it is emptied for later tests.
				DoNotWarnAgainCache.Clear();
			}
		}
	}
}
