// Stand-in for the CAD host's main window (namespace Inventor): a button per add-in button
// definition, a list of the open documents to activate one, and the add-ins' dockable windows on
// the left. No graphics area: the host's model is not drawn.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Inventor
{
	public class HostWindow : Form
	{
		private readonly Application m_app;
		private readonly FlowLayoutPanel m_commandBar = new FlowLayoutPanel();
		private readonly ComboBox m_documentList = new ComboBox();
		private readonly TabControl m_dockArea = new TabControl();
		private readonly Label m_modelArea = new Label();

		internal HostWindow(Application app)
		{
			m_app = app;
			Text = "CAD host";
			Size = new Size(1000, 700);
			StartPosition = FormStartPosition.CenterScreen;

			m_modelArea.Dock = DockStyle.Fill;
			m_modelArea.TextAlign = ContentAlignment.MiddleCenter;
			m_modelArea.BackColor = Color.White;

			m_dockArea.Dock = DockStyle.Left;
			m_dockArea.Width = 360;

			m_documentList.DropDownStyle = ComboBoxStyle.DropDownList;
			m_documentList.Width = 220;
			m_documentList.SelectedIndexChanged += (s, e) => (m_documentList.SelectedItem as DocumentItem)?.Document.Activate();

			m_commandBar.Dock = DockStyle.Top;
			m_commandBar.AutoSize = true;
			m_commandBar.Padding = new Padding(4);

			Controls.Add(m_modelArea);
			Controls.Add(m_dockArea);
			Controls.Add(m_commandBar);

			app.CommandManager.ControlDefinitions.Changed += (s, e) => UpdateCommandBar();
			app.UserInterfaceManager.DockableWindows.Changed += (s, e) => UpdateDockArea();
			app.UserInterfaceManager.DockableWindows.Shown += (s, window) => SelectDockArea(window);
			app.ActiveDocumentChanged += (s, e) => UpdateDocumentList();
			UpdateCommandBar();
		}

		private void UpdateCommandBar()
		{
			m_commandBar.Controls.Clear();
			m_commandBar.Controls.Add(m_documentList);
			foreach (ButtonDefinition definition in m_app.CommandManager.ControlDefinitions)
			{
				var button = new Button { Text = definition.DisplayName, AutoSize = true, Name = definition.InternalName };
				button.Click += (s, e) => definition.Execute();
				m_commandBar.Controls.Add(button);
			}
		}

		private void UpdateDockArea()
		{
			m_dockArea.TabPages.Clear();
			foreach (DockableWindow window in m_app.UserInterfaceManager.DockableWindows)
			{
				if (window.Child == null)
					continue;
				var page = new TabPage(window.Title) { Name = window.InternalName };
				window.Child.Dock = DockStyle.Fill;
				page.Controls.Add(window.Child);
				m_dockArea.TabPages.Add(page);
			}
		}

		private void SelectDockArea(DockableWindow window)
		{
			foreach (TabPage page in m_dockArea.TabPages)
			{
				if (page.Name == window.InternalName)
					m_dockArea.SelectedTab = page;
			}
		}

		private void UpdateDocumentList()
		{
			m_documentList.Items.Clear();
			foreach (Document doc in m_app.Documents)
			{
				int index = m_documentList.Items.Add(new DocumentItem(doc));
				if (doc == m_app.ActiveDocument)
					m_documentList.SelectedIndex = index;
			}
			m_modelArea.Text = m_app.ActiveDocument?.FullFileName ?? string.Empty;
		}

		private class DocumentItem
		{
			internal DocumentItem(Document doc)
			{
				Document = doc;
			}

			internal Document Document { get; }

			public override string ToString() => Document.DisplayName;
		}
	}
}
