using System;
using System.IO;
using Autodesk.iLogic.Core;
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

            var addIn = new iLogic.StandardAddInServer();
            addIn.Activate(new ApplicationAddInSite(app), true);
            iLogicCentral.Instance.CommonSettings.ExternalRuleFolder = ruleFolder;
            System.Windows.Forms.Application.Run(app.MainWindow);
            addIn.Deactivate();
        }
    }
}
