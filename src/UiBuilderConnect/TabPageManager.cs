using System;

using DevExpress.XtraTab;

using Inventor;

using iLogic.My.Resources;

namespace iLogic.UiBuilderConnect
{
	/// <summary>
	/// The browser's Forms tab (the active document's forms) and Global Forms tab (the forms of
	/// the settings folder): a launcher page each, following the active document.
	/// </summary>
	internal class TabPageManager : IDisposable
	{
		private readonly UiLauncherTabPage m_documentPage;
		private readonly UiLauncherTabPage m_globalPage;

		internal TabPageManager(Inventor.Application app, XtraTabControl tabControl)
		{
			Application = app;
			m_documentPage = AddPage(tabControl, "formsTabPage", StringsA1.Forms, false);
			m_globalPage = AddPage(tabControl, "globalFormsTabPage", StringsA1.GlobalForms, true);
			m_documentPage.RestoreLauncher(UiLauncherTabPage.CreateStorage(false, Document, app));
			m_globalPage.RestoreLauncher(UiLauncherTabPage.CreateStorage(true, Document, app));
			app.ActiveDocumentChanged += Application_ActiveDocumentChanged;
		}

		internal Inventor.Application Application { get; }

		internal Document Document
		{
			get { return Application.ActiveDocument; }
		}

		private UiLauncherTabPage AddPage(XtraTabControl tabControl, string name, string text, bool isGlobal)
		{
			var tabPage = new XtraTabPage { Name = name, Text = text };
			tabControl.TabPages.Add(tabPage);
			return new UiLauncherTabPage(tabPage, this, isGlobal);
		}

		internal void ClearTabPage(UiLauncherTabPage page)
		{
			page.ClearLauncherIfLoaded();
		}

		/// <summary>Completes a restore of the document page that a rule rename deferred.</summary>
		internal void RestoreLauncherIfRequired()
		{
			m_documentPage.RestoreLauncherIfRequired();
		}

		private void Application_ActiveDocumentChanged(object sender, EventArgs e)
		{
			m_documentPage.RestoreLauncher(UiLauncherTabPage.CreateStorage(false, Document, Application));
			m_globalPage.ReconnectLauncher(UiLauncherTabPage.CreateStorage(true, Document, Application));
		}

		public void Dispose()
		{
			Application.ActiveDocumentChanged -= Application_ActiveDocumentChanged;
			m_documentPage.Dispose();
			m_globalPage.Dispose();
		}
	}
}
