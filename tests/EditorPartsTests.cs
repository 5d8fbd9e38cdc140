/*
 * Exercises editor parts on their own, outside the Edit Rule dialog. It covers find and replace on
 * the rule editor control and capturing a selection as a custom snippet, saved and loaded back. It
 * also checks the call text from the message-box wizard and the driver rule built from a compiled
 * form class, along with the trigger parameter that rule reads. Tests that need a document or a
 * folder open a TestHost; the others build their controls directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.iLogic.Exec;
using Autodesk.iLogic.RuleEditor;
using DevExpress.XtraBars;
using iLogic.MainDialogs;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.VisualBasic;
using Xunit;
using static iLogic.Tests.TestHost;

namespace iLogic.Tests
{
	public class EditorPartsTests
	{
		[Fact]
		public void FindNextAndPreviousHonourWholeWordAndCase()
		{
			int notFound = 0;
			// Line two holds "lengthX", "Length" and "length", so each search tells case and
			// whole-word matching apart.
			var editor = new RuleEditorControl { Text = "Imports System\nx = lengthX + Length + length\n" };
			editor.HiliteInit(1);
			// With the first two flags true, only the last "length" matches, being both whole and
			// lower case, so A replaces it.
			editor.FindNext("length", true, true, false, () => notFound++);
			editor.SelectedText = "A";
			// From the caret after A this search lands on "Length", the nearest match before it,
			// and B replaces it; "lengthX" stays untouched.
			editor.FindNext("LENGTH", false, false, true, () => notFound++);
			editor.SelectedText = "B";
			// No "system" follows B, so the search wraps to line one and C replaces "System".
			editor.FindNext("SYSTEM", false, true, false, () => notFound++);
			editor.SelectedText = "C";
			// Nothing matches "Lengthy", so the callback counts one miss and the text stays as it
			// is.
			editor.FindNext("Lengthy", false, false, false, () => notFound++);

			Assert.Equal("Imports C\nx = lengthX + B + A\n", editor.Text);
			Assert.Equal(1, notFound);
		}

		[Fact]
		public void ReplaceAllCountsMatchesAndMarksModified()
		{
			int notFound = 0, modifiedChanges = 0;
			var editor = new RuleEditorControl { Text = "a = b\r\nb = a + ab\r\n" };
			editor.DocumentIsModifiedChanged += (s, e) => modifiedChanges++;

			// The whole-word flag skips "ab", and case is ignored, so "A" matches the two
			// standalone a's.
			Assert.Equal(2, editor.ReplaceAll("A", "x", false, true, () => notFound++));
			Assert.Equal("x = b\r\nb = x + ab\r\n", editor.Text);
			// No standalone "a" is left, so nothing is replaced and the callback runs once.
			Assert.Equal(0, editor.ReplaceAll("a", "x", true, true, () => notFound++));
			Assert.Equal(1, notFound);
			// The modified event fires when the state flips, not once per replacement; saving
			// flips it back and fires it a second time.
			Assert.Equal(1, modifiedChanges);
			editor.SaveDocument();
			Assert.Equal(2, modifiedChanges);
		}

		[Fact]
		public void CapturedSnippetIsSavedAndLoadedAgain()
		{
			using (var host = new TestHost())
			using (var dialog = new Form())
			{
				// The editor is placed in the form so the snippet control, initialised with that
				// form, can take its selection.
				var editor = new RuleEditorControl { Text = "Dim a = 1\r\nMessageBox.Show(a)\r\n" };
				dialog.Controls.Add(editor);
				// Selects the second line so CaptureSnippet has code to take.
				editor.FindNext("MessageBox.Show(a)", true, false, false, null);
				var controller = new BarAndDockingController(new Container());
				var custom = new CustomSnippetsControl();
				custom.Initialize(dialog, controller);
				// Captures the selection, then SaveChanges stores it for the later load.
				custom.CaptureSnippet();
				custom.SaveChanges();
				// A click on the selected snippet, as a double-click begins, starts no rename.
				dialog.Show();
				// Mouse down inside the selected node's bounds must leave every child control of
				// the tree hidden.
				TreeView tree = Find<TreeView>(custom, "m_tree");
				typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, tree.SelectedNode.Bounds.X + 2, tree.SelectedNode.Bounds.Y + 2, 0) });
				Assert.DoesNotContain(tree.Controls.Cast<Control>(), c => c.Visible);

				// A fresh control initialised on the same form reads the saved snippets back: one
				// "Captured" category whose snippet is named after its code.
				var loaded = new CustomSnippetsControl();
				loaded.Initialize(dialog, controller);
				TreeNode category = Find<TreeView>(loaded, "m_tree").Nodes.Cast<TreeNode>().Single();
				Assert.Equal("Captured", category.Text);
				Assert.Equal("MessageBox.Show(a)", category.Nodes[0].Text);
				Assert.Equal("MessageBox.Show(a)", ((CodeSnippet)category.Nodes[0].Tag).Code);
			}
		}

		[Fact]
		public void MessageBoxWizardWritesTheChosenCall()
		{
			using (var wizard = new MessageBoxWizard())
			{
				Find<TextBox>(wizard, "m_messageTextBox").Text = "Say \"hi\"";
				Find<TextBox>(wizard, "m_titleTextBox").Text = "Hello";
				Find<ComboBox>(wizard, "m_buttonsComboBox").SelectedItem = "YesNo";
				Find<ComboBox>(wizard, "m_iconComboBox").SelectedItem = "Warning";

				// Inner quotes are doubled as VB string literals require, and the call ends with a
				// newline.
				Assert.Equal("MessageBox.Show(\"Say \"\"hi\"\"\", \"Hello\", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)" + Environment.NewLine, wizard.MessageBoxText);
			}
		}

		[Fact]
		public void DriverRulePassesMatchingParametersAndAddsTrigger()
		{
			using (var host = new TestHost())
			{
				string dll = Path.Combine(host.Folder, "SizeDialog.dll");
				// Compiles a small VB form class with Roslyn into the host folder, so
				// GetDriverRule has a real assembly to read.
				var compilation = VisualBasicCompilation.Create("SizeDialog",
					new[] { VisualBasicSyntaxTree.ParseText("Public Class SizeDialog\n Inherits System.Windows.Forms.Form\n Public Property Length As Double\n Public Property PartName As String\n Public ReadOnly Property Area As Double = 0\nEnd Class") },
					new[] { typeof(object), typeof(Form), typeof(Component), typeof(System.Drawing.Point) }.Select(t => MetadataReference.CreateFromFile(t.Assembly.Location)),
					new VisualBasicCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
				Assert.True(compilation.Emit(dll).Success);

				// "length" differs in case from the property, Area is read-only, Text is inherited
				// from Form, and PartName has its read-only setting on.
				var names = new List<NameWithReadOnlySetting>
				{
					new NameWithReadOnlySetting("length", false), new NameWithReadOnlySetting("Area", false),
					new NameWithReadOnlySetting("Text", false), new NameWithReadOnlySetting("PartName", true),
				};
				// A file that is not an assembly.
				string text = Path.Combine(host.Folder, "x.dll");
				File.WriteAllText(text, "text");
				// Yields an empty rule and shows exactly one message form.
				Assert.Single(Answering(() => Assert.Empty(ExternDllReader.GetDriverRule(names, text))));
				string rule = ExternDllReader.GetDriverRule(names, dll);
				// "length" is matched to Length without regard to case, passed in and read back
				// after OK. PartName is passed in only, because its setting is read-only. Area and
				// Text get no lines.
				Assert.Equal(new[]
				{
					"AddReference \"" + dll + "\"", "Dim trigger As Double = iTrigger0", "Dim dlg As New SizeDialog",
					"dlg.Length = length", "dlg.PartName = PartName",
					"If dlg.ShowDialog() = System.Windows.Forms.DialogResult.OK Then", "    length = dlg.Length", "End If", "",
				}, rule.Split(new[] { Environment.NewLine }, StringSplitOptions.None));

				// After two calls iTrigger0 holds 1.0.
				TriggerParamExec.AddOrIncrementTrigger(host.Part, false);
				TriggerParamExec.AddOrIncrementTrigger(host.Part, false);
				Assert.Equal(1.0, host.Part.ComponentDefinition.Parameters.UserParameters["iTrigger0"].Value);
			}
		}
	}
}
