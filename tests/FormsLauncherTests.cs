/*
 * Tests the forms launcher on the iLogic browser's document and global tabs. Each tab holds a
 * panel with one button per form or rule button in the launcher specification, plus a context menu
 * for adding, editing, deleting, copying, pasting and refreshing. Helpers read button captions and
 * menu entries, click an entry while a timer accepts the modal editor it opens, and write
 * specifications straight to storage. Document forms live in the part and are expected to make one
 * transaction per change. Global forms are files in a folder and make none.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.iLogic.Core;
using Autodesk.iLogic.Core.UiBuilderStorage;
using Autodesk.iLogic.UiBuilder;
using Autodesk.iLogic.UiBuilderCore.Data;
using Autodesk.iLogic.UiBuilderCore.Storage;
using iLogic.RuleStorage;
using Xunit;

namespace iLogic.Tests
{
	public class FormsLauncherTests
	{
		/// <summary>
		/// Searches the whole browser for the tab page by control name; indexing [0] throws if it
		/// is missing.
		/// </summary>
		private static TabPage Page(TestHost host, bool global)
		{
			return (TabPage)host.AddIn.Browser.Controls.Find(global ? "globalFormsTabPage" : "formsTabPage", true)[0];
		}

		/// <summary>
		/// Buttons live in the page's first child panel; a page with no children has none.
		/// </summary>
		private static Control[] Buttons(TabPage page)
		{
			return page.Controls.Count == 0 ? new Control[0] : page.Controls[0].Controls.Cast<Control>().ToArray();
		}

		private static string Names(TabPage page)
		{
			return string.Join("|", Buttons(page).Select(b => b.Text));
		}

		/// <summary>
		/// With no button named, the menu opens on the panel, or on the page itself when the page
		/// is empty.
		/// </summary>
		private static string Menu(TabPage page, string button = null)
		{
			Control target = button == null ? (page.Controls.Count == 0 ? page : page.Controls[0]) : Buttons(page).First(b => b.Text == button);
			ContextMenuStrip menu = page.ContextMenuStrip;
			// As a right click does: Mono's Show leaves the source control unset.
			typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(menu, new object[] { target });
			menu.Show(target, new Point(1, 1));
			// Separators read "-" and disabled entries are shown in parentheses; the result is
			// empty when the menu did not stay open.
			string entries = !menu.Visible ? "" : string.Join("|", menu.Items.Cast<ToolStripItem>().Select(i => i is ToolStripSeparator ? "-" : i.Enabled ? i.Text : "(" + i.Text + ")"));
			menu.Close();
			return entries;
		}

		/// <summary>
		/// PerformClick on an entry that opens a modal dialog blocks until that dialog closes. So a
		/// timer polls every 50 ms for the modal form, lets edit change it, then presses its
		/// AcceptButton or OK_Button. The final Dispose stops the timer when no dialog appeared.
		/// </summary>
		private static void Click(TabPage page, string button, string entry, Action<ModelUiEditorDialog> edit = null)
		{
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (form == null)
					return;
				// Stopping the timer here means the dialog is accepted only once.
				timer.Dispose();
				edit?.Invoke(form as ModelUiEditorDialog);
				((Button)(form.AcceptButton as Control ?? form.Controls.Find("OK_Button", true)[0])).PerformClick();
			};
			timer.Start();
			Menu(page, button);
			page.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == entry).PerformClick();
			timer.Dispose();
		}

		/// <summary>
		/// Runs a protected Control method, such as OnClick or OnKeyDown, by reflection with a
		/// single argument.
		/// </summary>
		private static void Invoke(object target, string method, object arg)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new[] { arg });
		}

		/// <summary>
		/// Saves the form, then appends a button for it, plus any extra launcher items, to the
		/// launcher specification and saves that too. A tab only shows the change after Reactivate
		/// or Refresh.
		/// </summary>
		private static void AddForm(UiStorage storage, string name, UiElementSpec[] items, params UiElementSpec[] launcherItems)
		{
			var form = new FormSpecification(name);
			form.Items.AddRange(items);
			storage.SaveFormSpecification(form);
			FormSpecification launcher = storage.LoadFormSpecification(FormSpecification.LauncherUiName);
			launcher.Items.Add(new FormButtonControlSpec { Name = name });
			launcher.Items.AddRange(launcherItems);
			storage.SaveFormSpecification(launcher);
		}

		/// <summary>
		/// Adds another part and activates the test part again so the document tab rebuilds from
		/// storage.
		/// </summary>
		private static void Reactivate(TestHost host)
		{
			host.App.Documents.Add(Inventor.DocumentTypeEnum.kPartDocumentObject, null);
			host.Part.Activate();
		}

		[Fact]
		public void AddThenDeleteDocumentFormsInOneTransactionEach()
		{
			using (var host = new TestHost())
			{
				TabPage page = Page(host, false);
				var storage = new UiAttributeStorage(host.Part);
				// Accepted as is, the first form gets the default name "Form 1"; the second is
				// renamed through nameTextBox.
				Click(page, null, "Add Form");
				Click(page, null, "Add Form", d => d.Controls["nameTextBox"].Text = "Sizes");

				Assert.Equal("Form 1|Sizes", Names(page));
				// Storage also holds the "#Launcher" specification next to the forms.
				Assert.Equal(new[] { "#Launcher", "Form 1", "Sizes" }, storage.UsedNames("").OrderBy(n => n));
				// One transaction per form added.
				Assert.Equal(2, host.AddIn.TransactionIds.Count);
				// The part gains this interest once it has forms, and loses it after the last one
				// is deleted.
				Assert.True(host.Part.DocumentInterests.HasInterest(EventsConnector.ClientId));

				Click(page, "Form 1", "Delete");
				Click(page, "Sizes", "Delete");

				Assert.Empty(Buttons(page));
				Assert.Empty(storage.UsedNames(""));
				Assert.Equal(4, host.AddIn.TransactionIds.Count);
				Assert.False(host.Part.DocumentInterests.HasInterest(EventsConnector.ClientId));
			}
		}

		[Fact]
		public void RuleButtonRunsRuleAndFormButtonOpensFormThatWritesParameter()
		{
			using (var host = new TestHost())
			{
				Inventor.Parameter length = host.Part.ComponentDefinition.Parameters.UserParameters.AddByExpression("Length", "100 mm", "mm");
				RuleInDocument.Add(host.Part, "Rule0", "Length = 120", new RuleOptions());
				var storage = new UiAttributeStorage(host.Part);
				// The launcher lists the form button first and the rule button second, so
				// buttons[0] is Sizes and buttons[1] is Rule0.
				AddForm(storage, "Sizes", new[] { new ParameterControlSpec { Name = "Length" } }, new iLogicRuleControlSpec { Name = "Rule0" });
				Reactivate(host);
				Control[] buttons = Buttons(Page(host, false));

				// The browser is not shown: the buttons are clicked as a click on them does.
				Invoke(buttons[1], "OnClick", EventArgs.Empty);
				// The rule button ran "Length = 120" under a single transaction.
				Assert.Equal("120 mm", length.Expression);
				Assert.Single(host.AddIn.TransactionIds);

				Invoke(buttons[0], "OnClick", EventArgs.Empty);
				UiFormWindow window = Application.OpenForms.OfType<UiFormWindow>().Single();
				// The form window shows the parameter as a text box holding its current
				// expression.
				TextBox box = window.Controls["itemsPanel"].Controls.OfType<TextBox>().Single();
				Assert.Equal("120 mm", box.Text);
				box.Text = "6 cm";
				// Enter commits the typed value to the parameter.
				Invoke(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
				Assert.Equal("6 cm", length.Expression);
				window.Close();
				// Closing the window stores its state for the form.
				Assert.NotNull(storage.LoadStateAndCustomization("Sizes"));

				// Accepting the rule editor runs the rule again, which sets Length back from 6 cm
				// to 120 mm.
				Click(Page(host, false), "Rule0", "Edit");
				Assert.Equal("120 mm", length.Expression);
			}
		}

		[Fact]
		public void RefreshThenCopyPasteGlobalFormGivesFreeNameAndNewGuid()
		{
			using (var host = new TestHost())
			{
				TabPage page = Page(host, true);
				// Global forms are XML files in a shared folder, one file per name.
				var storage = new UiFileStorage(host.App);
				AddForm(storage, "Sizes", new[] { new ParameterControlSpec { Name = "Length" } });
				AddForm(storage, "Gone", new UiElementSpec[0]);
				// Stores a window state so the test can check that the copy carries it.
				storage.SaveStateAndCustomization(storage.LoadFormSpecification("Sizes"), "1, 2, 300, 200");
				// Changes made outside the launcher: Extra is a file copy and Gone is deleted, and
				// only Refresh shows them.
				File.Copy(Path.Combine(UiFileStorage.Folder, "Sizes.xml"), Path.Combine(UiFileStorage.Folder, "Extra.xml"));
				File.Delete(Path.Combine(UiFileStorage.Folder, "Gone.xml"));
				Click(page, null, "Refresh");
				Assert.Equal("Sizes|Extra", Names(page));

				Click(page, "Sizes", "Copy Form");
				// "Sizes" is already taken, so the pasted copy becomes "Sizes (2)" with a new Guid
				// and the same items and state.
				Click(page, null, "Paste Form");

				// The pasted copy is expected to appear as a new button after the existing ones.
				Assert.Equal("Sizes|Extra|Sizes (2)", Names(page));
				FormSpecification copy = storage.LoadFormSpecification("Sizes (2)");
				Assert.NotEqual(storage.LoadFormSpecification("Sizes").Guid, copy.Guid);
				Assert.Equal("Length", copy.Items.Single().Name);
				Assert.Equal("1, 2, 300, 200", storage.LoadStateAndCustomization("Sizes (2)"));
				// Working on global files makes no document transactions.
				Assert.Empty(host.AddIn.TransactionIds);
			}
		}

		[Fact]
		public void RuleRenameRenamesRuleButtonsOfDocumentForms()
		{
			using (var host = new TestHost())
			{
				RuleInDocument rule = RuleInDocument.Add(host.Part, "Rule0", "", new RuleOptions());
				var storage = new UiAttributeStorage(host.Part);
				// The form holds a rule button and a parameter control both named Rule0, and the
				// launcher has a Rule0 rule button as well.
				AddForm(storage, "Sizes", new UiElementSpec[] { new iLogicRuleControlSpec { Name = "Rule0" }, new ParameterControlSpec { Name = "Rule0" } },
						new iLogicRuleControlSpec { Name = "Rule0" });
				Reactivate(host);

				IlogicBrowserNodeOperations.RenameRule(rule, "Rule1");

				// Only rule-button items follow the rename; the parameter control keeps its name.
				Assert.Equal(new[] { "Rule1", "Rule0" }, storage.LoadFormSpecification("Sizes").Items.Select(i => i.Name));
				Assert.Equal("Sizes|Rule1", Names(Page(host, false)));
			}
		}

		[Fact]
		public void MenuOffersItsEntriesByPlaceAndWriteAccess()
		{
			using (var host = new TestHost())
			{
				// Both stores get a form named Sizes; the global launcher also gets a Rule0 rule
				// button.
				AddForm(new UiAttributeStorage(host.Part), "Sizes", new UiElementSpec[0]);
				AddForm(new UiFileStorage(host.App), "Sizes", new UiElementSpec[0], new iLogicRuleControlSpec { Name = "Rule0" });
				TabPage document = Page(host, false), global = Page(host, true);
				Click(global, null, "Refresh");
				Reactivate(host);
				// An empty clipboard leaves Paste Form disabled.
				Clipboard.Clear();

				// The document tab offers no folder or refresh entries.
				Assert.Equal("Add Form|Edit|(Paste Form)", Menu(document));
				Assert.Equal("Edit|Delete|Copy Form", Menu(document, "Sizes"));
				// Only the global tab adds a separator, Open Containing Folder and Refresh.
				Assert.Equal("Add Form|Edit|(Paste Form)|-|Open Containing Folder|Refresh", Menu(global));
				Assert.Equal("Edit|Delete Button", Menu(global, "Rule0"));
				Click(global, "Sizes", "Copy Form");
				// A form copied from the global tab can be pasted into the document tab.
				Assert.Equal("Add Form|Edit|Paste Form", Menu(document));

				string launcher = Path.Combine(UiFileStorage.Folder, "#Launcher.xml");
				// With the launcher file read-only, only entries that leave the launcher unchanged
				// remain, and the rule button gets no menu at all.
				File.SetAttributes(launcher, FileAttributes.ReadOnly);
				Assert.Equal("Open Containing Folder|Refresh", Menu(global));
				Assert.Equal("Copy Form", Menu(global, "Sizes"));
				Assert.Equal("", Menu(global, "Rule0"));
				// While a command is active, the document tab's menu offers nothing.
				host.App.CommandManager.ActiveCommand = "PartExtrudeCmd";
				Assert.Equal("", Menu(document));
				// Makes the launcher file writable again once the checks are done.
				File.SetAttributes(launcher, FileAttributes.Normal);
			}
		}
	}
}
