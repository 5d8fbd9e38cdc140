using System;
using System.IO;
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
            app.Documents.Add(DocumentTypeEnum.kPartDocumentObject, Path.Combine(folder, "Plate.ipt"));

            var addIn = new iLogic.StandardAddInServer();
            addIn.Activate(new ApplicationAddInSite(app), true);
            System.Windows.Forms.Application.Run(app.MainWindow);
            addIn.Deactivate();
        }
    }
}
