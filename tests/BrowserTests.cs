/*
 * Drives the add-in's rule browser in a test host through its tree's context menu and edit dialog:
 * copying and pasting a rule, renaming one with refused and accepted names, and the automation id
 * the edit dialog takes from the control it is shown over.
 */
using System.Linq;
using System.Windows.Forms;
using Autodesk.AdUiaSupport;
using iLogic.RuleStorage;
using Xunit;

namespace iLogic.Tests
{
	public class BrowserTests
	{
		private static TreeView RuleTree(TestHost host)
		{
			// Searches every nested control of the browser for the one named ruleTree; if there is
			// none, indexing the empty result throws.
			return (TreeView)host.AddIn.Browser.Controls.Find("ruleTree", true)[0];
		}

		private static void Click(TreeView tree, string item)
		{
			// Runs a context menu entry by its control name, as a click would, without opening the
			// menu.
			tree.ContextMenuStrip.Items[item].PerformClick();
		}

		[Fact]
		public void CopyThenPasteAddsRuleWithFreeName()
		{
			using (var host = new TestHost())
			{
				RuleInDocument.Add(host.Part, "Rule0", "Length = 120", new RuleOptions { IsSuppressed = true, IsStraightVb = true });
				// Activating a new part and then host.Part again leaves host.Part active after its
				// rule was added, and the tree then lists that rule as node 0.
				host.App.Documents.Add(Inventor.DocumentTypeEnum.kPartDocumentObject, null).Activate();
				host.Part.Activate();
				TreeView tree = RuleTree(host);
				tree.SelectedNode = tree.Nodes[0];
				Click(tree, "copyRuleMenuItem");
				// Pasting twice while Rule0 exists gives the names Rule0 1 and Rule0 2, each copy
				// keeping the rule text and both options.
				Click(tree, "pasteRuleMenuItem");
				Click(tree, "pasteRuleMenuItem");

				var rules = RuleInDocument.GetRules(host.Part);
				Assert.Equal(new[] { "Rule0", "Rule0 1", "Rule0 2" }, rules.Select(r => r.Name));
				Assert.Equal("Length = 120", rules[1].RuleText);
				Assert.True(rules[1].RuleOptions.IsSuppressed && rules[1].RuleOptions.IsStraightVb);
				Assert.Equal(new[] { "Rule0", "Rule0 1", "Rule0 2" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
			}
		}

		[Fact]
		public void RenameRaisesRuleRenamedAndShowsNewName()
		{
			using (var host = new TestHost())
			{
				RuleInDocument.Add(host.Part, "Rule0", "", new RuleOptions());
				RuleInDocument.Add(host.Part, "Rule1", "", new RuleOptions());
				host.App.Documents.Add(Inventor.DocumentTypeEnum.kPartDocumentObject, null).Activate();
				host.Part.Activate();
				TreeView tree = RuleTree(host);
				RuleRenamedEventArgs renamed = null;
				System.EventHandler<RuleRenamedEventArgs> handler = (s, e) => renamed = e;
				// RuleRenamed is a static event, so the handler is removed in the finally block to
				// keep it out of other tests.
				IlogicBrowserNodeOperations.RuleRenamed += handler;
				try
				{
					tree.SelectedNode = tree.Nodes[0];
					Click(tree, "renameRuleMenuItem");
					var dialog = host.AddIn.Browser.Parent.Controls.OfType<IlogicBrowserTreeEditDialog>().Single();
					TextBox box = (TextBox)dialog.Controls["editTextBox"];
					// A blank name and the name of the other rule must both be refused: the dialog
					// stays open and no rename event comes.
					foreach (string refused in new[] { " ", "Rule1" })
					{
						box.Text = refused;
						dialog.Accept();
						Assert.False(dialog.IsDisposed);
					}
					Assert.Null(renamed);
					box.Text = "Length Rule";
					dialog.Accept();

					Assert.True(dialog.IsDisposed);
					Assert.Same(host.Part, renamed.Document);
					Assert.Equal("Rule0", renamed.OldName);
					Assert.Equal("Length Rule", renamed.NewName);
					Assert.Equal("Length Rule", tree.Nodes[0].Text);
					Assert.NotNull(RuleInDocument.Find(host.Part, "Length Rule"));
				}
				finally
				{
					IlogicBrowserNodeOperations.RuleRenamed -= handler;
				}
			}
		}

		[Fact]
		public void EditDialogAutomationIdTakesOwnersId()
		{
			using (var host = new TestHost())
			using (var alone = new IlogicBrowserTreeEditDialog("Rule0", name => true))
			using (var shown = new IlogicBrowserTreeEditDialog("Rule0", name => true))
			{
				shown.ShowOver(host.AddIn.Browser.Parent, System.Drawing.Point.Empty, 100);
				// The id is the owner's automation id followed by a bar; a dialog never shown over
				// a control has nothing before the bar.
				Assert.Equal("iLogic.Browser|", ((UiaAccessibleObjectBase)shown.AccessibilityObject).AutomationId);
				Assert.Equal("|", ((UiaAccessibleObjectBase)alone.AccessibilityObject).AutomationId);
			}
		}
	}
}
