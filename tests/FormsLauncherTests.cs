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
        private static TabPage Page(TestHost host, bool global)
        {
            return (TabPage)host.AddIn.Browser.Controls.Find(global ? "globalFormsTabPage" : "formsTabPage", true)[0];
        }

        private static string[] Buttons(TabPage page)
        {
            return page.Controls.Count == 0 ? new string[0] : page.Controls[0].Controls.Cast<Control>().Select(b => b.Text).ToArray();
        }

        /// <summary>
        /// Opens the page's menu over the button, or over empty space; gives its entries, a
        /// disabled one in brackets, or "" when the menu does not open.
        /// </summary>
        private static string Menu(TabPage page, string button = null)
        {
            Control layout = page.Controls.Count == 0 ? page : page.Controls[0];
            Control target = button == null ? layout : layout.Controls.Cast<Control>().First(b => b.Text == button);
            ContextMenuStrip menu = page.ContextMenuStrip;
            // As a right click does: Mono's Show leaves the source control unset.
            typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(menu, new object[] { target });
            menu.Show(target, new Point(1, 1));
            string entries = !menu.Visible ? "" : string.Join("|", menu.Items.Cast<ToolStripItem>().Select(i => i is ToolStripSeparator ? "-" : i.Enabled ? i.Text : "(" + i.Text + ")"));
            menu.Close();
            return entries;
        }

        private static void Click(TabPage page, string button, string entry)
        {
            Menu(page, button);
            page.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == entry).PerformClick();
        }

        /// <summary>
        /// Acts on the next dialog of the type once it shows: a message box is answered with its
        /// first button, a designer gets its edit and OK.
        /// </summary>
        private static void OnDialog(Action<ModelUiEditorDialog> edit = null)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (form == null)
                    return;
                timer.Dispose();
                if (form is ModelUiEditorDialog designer)
                {
                    edit?.Invoke(designer);
                    ((Button)designer.Controls["okButton"]).PerformClick();
                }
                else
                    ((Button)form.AcceptButton).PerformClick();
            };
            timer.Start();
        }

        private static void SetName(ModelUiEditorDialog designer, string name)
        {
            designer.Controls["nameTextBox"].Text = name;
        }

        private static void AddForm(UiStorage storage, string name, params UiElementSpec[] items)
        {
            var form = new FormSpecification(name);
            form.Items.AddRange(items);
            storage.SaveFormSpecification(form);
            FormSpecification launcher = storage.LoadFormSpecification(FormSpecification.LauncherUiName);
            launcher.Items.Add(new FormButtonControlSpec { Name = name });
            storage.SaveFormSpecification(launcher);
        }

        [Fact]
        public void AddThenDeleteDocumentFormInOneTransactionEach()
        {
            using (var host = new TestHost())
            {
                TabPage page = Page(host, false);
                var storage = new UiAttributeStorage(host.Part);
                OnDialog();
                Click(page, null, "Add Form");
                OnDialog(d => SetName(d, "Sizes"));
                Click(page, null, "Add Form");

                Assert.Equal(new[] { "Form 1", "Sizes" }, Buttons(page));
                Assert.Equal(new[] { "#Launcher", "Form 1", "Sizes" }, storage.UsedNames("").OrderBy(n => n));
                Assert.Equal(2, host.AddIn.TransactionIds.Count);
                Assert.True(host.Part.DocumentInterests.HasInterest(EventsConnector.ClientId));

                OnDialog();
                Click(page, "Form 1", "Delete");
                OnDialog();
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
                AddForm(storage, "Sizes", new ParameterControlSpec { Name = "Length" });
                FormSpecification launcher = storage.LoadFormSpecification(FormSpecification.LauncherUiName);
                launcher.Items.Add(new iLogicRuleControlSpec { Name = "Rule0" });
                storage.SaveFormSpecification(launcher);
                host.App.Documents.Add(Inventor.DocumentTypeEnum.kPartDocumentObject, null);
                host.Part.Activate();
                Control[] buttons = Page(host, false).Controls[0].Controls.Cast<Control>().ToArray();
                // The browser is not shown, so its buttons are clicked as a click on them does.
                MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);

                onClick.Invoke(buttons[1], new object[] { EventArgs.Empty });
                Assert.Equal("120 mm", length.Expression);
                Assert.Single(host.AddIn.TransactionIds);

                onClick.Invoke(buttons[0], new object[] { EventArgs.Empty });
                UiFormWindow window = Application.OpenForms.OfType<UiFormWindow>().Single();
                TextBox box = window.Controls["itemsPanel"].Controls.OfType<TextBox>().Single();
                Assert.Equal("120 mm", box.Text);
                box.Text = "6 cm";
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
                Assert.Equal("6 cm", length.Expression);
                window.Close();
                Assert.NotNull(storage.LoadStateAndCustomization("Sizes"));
            }
        }

        [Fact]
        public void RefreshThenCopyPasteGlobalFormGivesFreeNameAndNewGuid()
        {
            using (var host = new TestHost())
            {
                TabPage page = Page(host, true);
                var storage = new UiFileStorage(host.App);
                AddForm(storage, "Sizes", new ParameterControlSpec { Name = "Length" });
                AddForm(storage, "Gone");
                storage.SaveStateAndCustomization(storage.LoadFormSpecification("Sizes"), "1, 2, 300, 200");
                File.Copy(Path.Combine(UiFileStorage.Folder, "Sizes.xml"), Path.Combine(UiFileStorage.Folder, "Extra.xml"));
                File.Delete(Path.Combine(UiFileStorage.Folder, "Gone.xml"));
                Click(page, null, "Refresh");
                Assert.Equal(new[] { "Extra", "Sizes" }, Buttons(page).OrderBy(n => n));

                Click(page, "Sizes", "Copy Form");
                Click(page, null, "Paste Form");

                Assert.Contains("Sizes (2)", Buttons(page));
                FormSpecification source = storage.LoadFormSpecification("Sizes"), copy = storage.LoadFormSpecification("Sizes (2)");
                Assert.NotEqual(source.Guid, copy.Guid);
                Assert.Equal("Length", copy.Items.Single().Name);
                Assert.Equal("1, 2, 300, 200", storage.LoadStateAndCustomization("Sizes (2)"));
                Assert.Empty(host.AddIn.TransactionIds);
            }
        }

        [Fact]
        public void LauncherEditRenamesAndDeletesGlobalForms()
        {
            using (var host = new TestHost())
            {
                TabPage page = Page(host, true);
                var storage = new UiFileStorage(host.App);
                AddForm(storage, "A", new ParameterControlSpec { Name = "Length" });
                AddForm(storage, "B");
                storage.SaveStateAndCustomization(storage.LoadFormSpecification("A"), "1, 2, 300, 200");
                OnDialog(d =>
                {
                    var items = (ListBox)d.Controls["itemsListBox"];
                    items.SelectedIndex = 0;
                    SetName(d, "C");
                    items.SelectedIndex = 1;
                    ((Button)d.Controls["removeButton"]).PerformClick();
                });
                Click(page, null, "Edit");

                Assert.Equal(new[] { "C" }, Buttons(page));
                Assert.Equal(new[] { "#Launcher", "C" }, storage.UsedNames("").OrderBy(n => n));
                Assert.Equal("Length", storage.LoadFormSpecification("C").Items.Single().Name);
                Assert.Equal("1, 2, 300, 200", storage.LoadStateAndCustomization("C"));
            }
        }

        [Fact]
        public void RuleRenameRenamesRuleButtonsOfDocumentForms()
        {
            using (var host = new TestHost())
            {
                RuleInDocument rule = RuleInDocument.Add(host.Part, "Rule0", "", new RuleOptions());
                var storage = new UiAttributeStorage(host.Part);
                AddForm(storage, "Sizes", new iLogicRuleControlSpec { Name = "Rule0" }, new ParameterControlSpec { Name = "Rule0" });
                FormSpecification launcher = storage.LoadFormSpecification(FormSpecification.LauncherUiName);
                launcher.Items.Add(new iLogicRuleControlSpec { Name = "Rule0" });
                storage.SaveFormSpecification(launcher);
                host.App.Documents.Add(Inventor.DocumentTypeEnum.kPartDocumentObject, null);
                host.Part.Activate();
                TabPage page = Page(host, false);

                IlogicBrowserNodeOperations.RenameRule(rule, "Rule1");

                Assert.Equal(new[] { "Rule1", "Rule0" }, storage.LoadFormSpecification("Sizes").Items.Select(i => i.Name));
                Assert.Equal(new[] { "Sizes", "Rule1" }, Buttons(page));
            }
        }

        [Fact]
        public void MenuOffersItsEntriesByPlaceAndWriteAccess()
        {
            using (var host = new TestHost())
            {
                AddForm(new UiAttributeStorage(host.Part), "Sizes", new ParameterControlSpec { Name = "Length" });
                var storage = new UiFileStorage(host.App);
                AddForm(storage, "Sizes");
                FormSpecification launcher = storage.LoadFormSpecification(FormSpecification.LauncherUiName);
                launcher.Items.Add(new iLogicRuleControlSpec { Name = "Rule0" });
                storage.SaveFormSpecification(launcher);
                TabPage document = Page(host, false), global = Page(host, true);
                Click(global, null, "Refresh");
                host.App.Documents.Add(Inventor.DocumentTypeEnum.kPartDocumentObject, null);
                host.Part.Activate();
                Clipboard.Clear();

                Assert.Equal("Add Form|Edit|(Paste Form)", Menu(document));
                Assert.Equal("Edit|Delete|Copy Form", Menu(document, "Sizes"));
                Assert.Equal("Add Form|Edit|(Paste Form)|-|Open Containing Folder|Refresh", Menu(global));
                Assert.Equal("Edit|Delete Button", Menu(global, "Rule0"));
                Click(global, "Sizes", "Copy Form");
                Assert.Equal("Add Form|Edit|Paste Form", Menu(document));

                File.SetAttributes(Path.Combine(UiFileStorage.Folder, "#Launcher.xml"), FileAttributes.ReadOnly);
                Assert.Equal("Open Containing Folder|Refresh", Menu(global));
                Assert.Equal("Copy Form", Menu(global, "Sizes"));
                Assert.Equal("", Menu(global, "Rule0"));
                host.App.CommandManager.ActiveCommand = "PartExtrudeCmd";
                Assert.Equal("", Menu(document));
                File.SetAttributes(Path.Combine(UiFileStorage.Folder, "#Launcher.xml"), FileAttributes.Normal);
            }
        }
    }
}
