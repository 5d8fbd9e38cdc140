/*
 * Drives the Edit Rule dialog through its own controls while the editor runner has it open, and
 * checks what ends up in the document. Edit opens a rule and gives each modal form that appears to
 * the next step in order. It returns the list Answering collects, which the tests compare with
 * form titles. Steps cast the form to the dialog, type into the rule text box, set check boxes and
 * press buttons by control name. The tests then read the stored rule, the parameter values and the
 * transactions the host recorded. Each test builds and disposes its own TestHost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using iLogic.RuleStorage;
using Inventor;
using Xunit;
using static iLogic.Tests.TestHost;

namespace iLogic.Tests
{
	/// <summary>The Edit Rule dialog as the browser's Edit Rule opens it, driven by its controls.</summary>
	public class EditRuleDialogTests
	{
		/// <summary>
		/// Adds user parameter Length at 20 mm; its Value is read in centimetres, so it reads 2.0
		/// until a rule changes it.
		/// </summary>
		private static Parameter AddLength(TestHost host)
		{
			return host.Part.ComponentDefinition.Parameters.UserParameters.AddByExpression("Length", "20 mm", "mm");
		}

		/// <summary>
		/// The second argument is passed as true, and the cancelled flag is thrown away, so the
		/// tests judge the outcome only from the stored rule, the parameters and the forms shown.
		/// </summary>
		private static List<string> Edit(TestHost host, ILmiRule rule, params Action<Form>[] steps)
		{
			return Answering(() => new EditRuleRunner(host.Part).RuleModifyAndEval(rule, true, out bool cancelled), steps);
		}

		/// <summary>
		/// Adapts a step written against EditRuleDialog to the plain Form that Answering hands
		/// over; the cast throws if the form at that step is another window.
		/// </summary>
		private static Action<Form> InDialog(Action<EditRuleDialog> act)
		{
			return form => act((EditRuleDialog)form);
		}

		/// <summary>
		/// Setting SelectedText replaces the selection or inserts at the caret, so with the caret
		/// at the start the typed text goes in front of the existing rule.
		/// </summary>
		private static void Type(EditRuleDialog dialog, string text)
		{
			dialog.RuleTextBox.SelectedText = text;
		}

		/// <summary>
		/// Looks the button up by control name, not caption, and runs its click handlers as a user
		/// click would.
		/// </summary>
		private static void Press(Form dialog, string button)
		{
			Find<Button>(dialog, button).PerformClick();
		}

		/// <summary>
		/// Children of the first root of the documents tree, where the tests look for the node
		/// whose Tag is the UserParameters collection.
		/// </summary>
		private static TreeListNodes DocumentTree(EditRuleDialog dialog)
		{
			return Find<TreeList>(dialog, "treeListDocuments").Nodes[0].Nodes;
		}

		[Fact]
		public void OkSavesTheTextAndRunsTheRule()
		{
			using (var host = new TestHost())
			{
				Parameter length = AddLength(host);
				ILmiRule rule = RuleInDocument.Add(host.Part, "R", "Length = 30", new RuleOptions());
				Edit(host, rule, InDialog(d =>
				{
					// After this the caret sits at offset 0, as the saved text shows, so the typed
					// line and the comment mark go in front of the old assignment.
					d.RuleTextBox.HiliteInit(0);
					Type(d, "Length = 50" + Environment.NewLine + "' ");
					// Ticking this box is expected to come back as DoNotFireOnParamChange in the
					// saved options.
					Find<CheckBox>(d, "CheckBoxNotAutomatic").Checked = true;
					Press(d, "OK_Button");
				}));

				RuleInDocument saved = RuleInDocument.Find(host.Part, "R");
				// "Length = 50", a newline, then "' " in front of "Length = 30" turns the old
				// assignment into a comment, so only the new one runs.
				Assert.Equal("Length = 50" + Environment.NewLine + "' Length = 30", saved.RuleText);
				Assert.True(saved.RuleOptions.DoNotFireOnParamChange);
				// 50 mm read in centimetres is 5.0, which shows that OK both saved the rule and
				// ran it.
				Assert.Equal(5.0, (double)length.Value, 6);
				// Saving and running under OK is expected to make exactly one transaction.
				Assert.Single(host.AddIn.TransactionIds);
			}
		}

		[Fact]
		public void ErrorsKeepOrReopenTheDialogAtTheirLine()
		{
			using (var host = new TestHost())
			{
				AddLength(host);
				// The length of firstLine is the text offset where line two begins, which is where
				// both errors are expected to put the caret.
				string firstLine = "Length = 50" + Environment.NewLine;
				ILmiRule rule = RuleInDocument.Add(host.Part, "R", firstLine + "Dim x As = 5", new RuleOptions());
				var shownAt = new List<string>();
				// Records the caret offset and the number of compile-error nodes each time the
				// dialog is checked.
				Action<EditRuleDialog> note = d => shownAt.Add(d.RuleTextBox.SelectionStartInText + " " + Find<TreeList>(d, "treeListCompileErrors").Nodes.Count);
				Edit(host, rule, InDialog(d =>
				{
					// "Dim x As = 5" does not compile, so OK leaves the dialog open with the error
					// listed.
					Press(d, "OK_Button");
					note(d);
					// The Throw compiles but fails when run, so OK closes the dialog and the
					// runner reopens it for the second step.
					d.RuleTextBox.Text = firstLine + "Throw New System.Exception(\"stop\")";
					Press(d, "OK_Button");
				}), InDialog(d =>
				{
					note(d);
					Press(d, "Cancel_Button");
				}));

				// Both checks read the offset of line two and one error node: the compile error
				// kept the dialog open, and the run error reopened it.
				Assert.Equal(new[] { firstLine.Length + " 1", firstLine.Length + " 1" }, shownAt);
				// The failing text was saved before it ran, and Cancel on the reopened dialog,
				// with nothing changed, leaves it saved.
				Assert.EndsWith("Throw New System.Exception(\"stop\")", rule.RuleText);
			}
		}

		[Fact]
		public void CancelWithChangesAsksOnceKeepsOnCancelDropsOnNoSavesAndRunsOnYes()
		{
			using (var host = new TestHost())
			{
				Parameter length = AddLength(host);
				ILmiRule rule = RuleInDocument.Add(host.Part, "R", "Length = 30", new RuleOptions());
				List<string> shown = Edit(host, rule, InDialog(d =>
				{
					// A single edit is enough to count as a change, so Cancel asks the "iLogic"
					// question, and No closes without saving.
					Type(d, "x");
					Press(d, "Cancel_Button");
				}), Click("No"));
				Assert.Equal(new[] { "Edit Rule: R", "iLogic" }, shown);
				Assert.Equal("Length = 30", rule.RuleText);

				bool openAfterCancel = false;
				// First Cancel is answered Cancel, which keeps the dialog and its edits; second
				// Cancel is answered Yes, which saves and runs.
				shown = Edit(host, rule, InDialog(d =>
				{
					Type(d, "Length = 40 ' ");
					Press(d, "Cancel_Button");
					// Read between the two Cancel presses, after the first question was answered
					// Cancel.
					openAfterCancel = d.Visible && d.RuleTextBox.Text == "Length = 40 ' Length = 30";
					Press(d, "Cancel_Button");
				}), Click("Cancel"), Click("Yes"));
				Assert.True(openAfterCancel);
				// Three forms: the dialog plus one question for each Cancel press.
				Assert.Equal(new[] { "Edit Rule: R", "iLogic", "iLogic" }, shown);
				Assert.Equal("Length = 40 ' Length = 30", RuleInDocument.Find(host.Part, "R").RuleText);
				// Yes ran "Length = 40", and 40 mm in centimetres is 4.0.
				Assert.Equal(4.0, (double)length.Value, 6);
			}
		}

		[Fact]
		public void ExternalRuleKeepsTheSavedOptions()
		{
			using (var host = new TestHost())
			{
				// An external rule is a plain text file; LmiRuleInFile works on it by path.
				string file = System.IO.Path.Combine(host.Folder, "E.iLogicVb");
				System.IO.File.WriteAllText(file, "Length = 30");
				Edit(host, new LmiRuleInFile(file), InDialog(d =>
				{
					// Silent operation is stored inverted, as NoisyOperation false.
					Find<CheckBox>(d, "CheckBoxSilentOperation").Checked = true;
					// Save stores the options while the dialog stays open; Cancel then closes it.
					Press(d, "Save_Button");
					Press(d, "Cancel_Button");
				}));
				// A new LmiRuleInFile on the same path checks what was written for that file.
				Assert.False(new LmiRuleInFile(file).RuleOptions.NoisyOperation);
			}
		}

		[Fact]
		public void ReplaceAllInAllRulesReportsTheCount()
		{
			using (var host = new TestHost())
			{
				// Four rules are stored, but only A is open in the editor.
				ILmiRule rule = RuleInDocument.Add(host.Part, "A", "Length = 1", new RuleOptions());
				RuleInDocument.Add(host.Part, "B", "Length = 2 ' length", new RuleOptions());
				RuleInDocument.Add(host.Part, "C", "Width = 3", new RuleOptions());
				RuleInDocument.Add(host.Part, "D", "x = Length", new RuleOptions());
				string message = null, text = null;
				Edit(host, rule, InDialog(d =>
				{
					Find<DevExpress.XtraTab.XtraTabControl>(d, "TabControl1").SelectedTabPage = Find<DevExpress.XtraTab.XtraTabPage>(d, "TabSearch");
					Find<TextBox>(d, "TextBoxFind").Text = "length";
					Find<TextBox>(d, "TextBoxReplace").Text = "Height";
					Find<CheckBox>(d, "CheckBoxWholeWord").Checked = true;
					// The last radio button of the replace group is the one that spreads the
					// replacement to the other rules.
					Find<DevExpress.XtraEditors.RadioGroup>(d, "radioGroupReplace").Controls.OfType<RadioButton>().Last().Checked = true;
					// Find "length" with whole word, and replace with "Height", across all rules.
					Press(d, "ButtonReplaceAll");
					text = d.RuleTextBox.Text;
					Press(d, "Cancel_Button");
				}), form =>
				{
					// The message text sits only in the private field msgbox_text, so it is read
					// by reflection before the form is closed.
					message = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
					form.Close();
				}, Click("No"));

				// The match in the open rule is replaced in the editor text only; case is ignored,
				// so "Length" matches.
				Assert.Equal("Height = 1", text);
				Assert.Equal("2 other rules were changed.", message);
				// A keeps its text because its change stayed in the editor and the final No
				// dropped it. B and D were written directly, and C has no whole-word match. The
				// count of 2 counts rules, not matches, since B holds two.
				Assert.Equal(new[] { "Length = 1", "Height = 2 ' Height", "Width = 3", "x = Height" }, RuleInDocument.GetRules(host.Part).Select(r => r.RuleText));
			}
		}

		[Fact]
		public void CaptureMenuOnUserParametersInsertsTheirLines()
		{
			using (var host = new TestHost())
			{
				AddLength(host);
				host.Part.ComponentDefinition.Parameters.UserParameters.AddByExpression("Width", "Length / 2", "mm");
				// Starts from an empty rule so the inserted lines are all the text there is.
				ILmiRule rule = RuleInDocument.Add(host.Part, "R", string.Empty, new RuleOptions());
				string text = null;
				Edit(host, rule, InDialog(d =>
				{
					var tree = Find<TreeList>(d, "treeListDocuments");
					// Focuses the user-parameters node so the context menu acts on it.
					tree.FocusedNode = DocumentTree(d).First(n => n.Tag is UserParameters);
					// The menu is shown before the first entry is clicked, and that entry is taken
					// as the capture command.
					tree.ContextMenuStrip.Show(tree, 0, 0);
					tree.ContextMenuStrip.Items[0].PerformClick();
					text = d.RuleTextBox.Text;
					Press(d, "Cancel_Button");
				}), Click("No"));

				// A heading comment, then one line per parameter with its expression as written,
				// units and formulas included; blank lines are dropped from the comparison.
				Assert.Equal(new[] { "' ***User Parameters***", "Length = 20 mm", "Width = Length / 2" },
							 text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
			}
		}

		[Fact]
		public void DoubleClickOnAParameterInsertsItsName()
		{
			using (var host = new TestHost())
			{
				AddLength(host);
				// The rule starts with " = 40" and the caret at its start, so the inserted name
				// completes the assignment.
				ILmiRule rule = RuleInDocument.Add(host.Part, "R", " = 40", new RuleOptions());
				string text = null;
				Edit(host, rule, InDialog(d =>
				{
					Find<TreeList>(d, "treeListDocuments").FocusedNode = DocumentTree(d).First(n => n.Tag is UserParameters);
					var list = Find<TreeList>(d, "treeListFileParams");
					// Length is the only user parameter, so it is the first row of the parameter
					// list.
					list.FocusedNode = list.Nodes[0];
					// OnMouseDoubleClick is protected, so it is invoked by reflection to raise the
					// list's double-click without real mouse input.
					typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
					text = d.RuleTextBox.Text;
					Press(d, "Cancel_Button");
				}), Click("No"));

				Assert.Equal("Length = 40", text);
			}
		}
	}
}
