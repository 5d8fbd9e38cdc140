using System;
using System.IO;
using Autodesk.iLogic.Core;
using Autodesk.iLogic.Core.UiBuilderStorage;
using Autodesk.iLogic.UiBuilderCore.Data;
using Autodesk.iLogic.UiBuilderCore.Storage;
using iLogic.RuleStorage;
using Inventor;

namespace iLogicHost
{
    /// <summary>
    /// The host's part: makes the stand-in application and its sample documents, loads the add-in
    /// and runs the main window.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            string folder = Path.Combine(Path.GetTempPath(), "iLogicHost");
            Directory.CreateDirectory(folder);

            var app = new Inventor.Application();
            Document part = app.Documents.Add(DocumentTypeEnum.kPartDocumentObject, Path.Combine(folder, "Plate.ipt"));
            RuleInDocument.Add(part, "Set Length", "Length = 120", new RuleOptions());
            RuleInDocument.Add(part, "Hello", "MessageBox.Show(\"Hello\", \"Rule\")", new RuleOptions());
            string ruleFolder = Path.Combine(folder, "ExternalRules");
            Directory.CreateDirectory(ruleFolder);
            File.WriteAllText(Path.Combine(ruleFolder, "Greeting.iLogicVb"), "MessageBox.Show(\"Hello from an external rule\", \"Rule\")");
            ((PartDocument)part).ComponentDefinition.Parameters.UserParameters.AddByExpression("Length", "100 mm", "mm");

            // A form on the part and, unless the user has global forms, one in the settings folder.
            var partForms = new UiAttributeStorage(part);
            AddForm(partForms, "Plate Size", new ParameterControlSpec { Name = "Length" }, new iLogicRuleControlSpec { Name = "Set Length" });
            FormSpecification partLauncher = partForms.LoadFormSpecification(FormSpecification.LauncherUiName);
            partLauncher.Items.Add(new iLogicRuleControlSpec { Name = "Hello" });
            partForms.SaveFormSpecification(partLauncher);
            var globalForms = new UiFileStorage(app);
            if (!globalForms.ContainsForms)
                AddForm(globalForms, "Greeting", new iLogicRuleControlSpec { Name = "Hello" });

            var addIn = new iLogic.StandardAddInServer();
            addIn.Activate(new ApplicationAddInSite(app), true);
            iLogicCentral.Instance.CommonSettings.ExternalRuleFolder = ruleFolder;
            System.Windows.Forms.Application.Run(app.MainWindow);
            addIn.Deactivate();
        }

        /// <summary>
        /// Stores a form with the given items and a button for it on the launcher.
        /// </summary>
        private static void AddForm(UiStorage storage, string name, params UiElementSpec[] items)
        {
            var form = new FormSpecification(name);
            form.Items.AddRange(items);
            storage.SaveFormSpecification(form);
            FormSpecification launcher = storage.LoadFormSpecification(FormSpecification.LauncherUiName);
            launcher.Items.Add(new FormButtonControlSpec { Name = name });
            storage.SaveFormSpecification(launcher);
        }
    }
}
