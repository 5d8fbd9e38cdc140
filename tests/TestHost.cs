using System;
using System.IO;
using Inventor;

// The add-in's instance and settings folder are static: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace iLogic.Tests
{
    /// <summary>
    /// A stand-in host with the add-in activated and the settings folder in a new temporary folder.
    /// </summary>
    internal sealed class TestHost : IDisposable
    {
        internal TestHost()
        {
            Folder = Path.Combine(Path.GetTempPath(), "iLogicTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Autodesk.iLogic.Core.iLogicCentral.SettingsFolder = Folder;
            App = new Inventor.Application();
            Part = (PartDocument)App.Documents.Add(DocumentTypeEnum.kPartDocumentObject, Path.Combine(Folder, "Part1.ipt"));
            AddIn = new StandardAddInServer();
            AddIn.Activate(new ApplicationAddInSite(App), true);
        }

        internal string Folder { get; }

        internal Inventor.Application App { get; }

        internal PartDocument Part { get; }

        internal StandardAddInServer AddIn { get; }

        public void Dispose()
        {
            AddIn.Deactivate();
            App.MainWindow.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
