/*
 * Edits one scope's list of safe locations, with each row holding its SafeItem in Tag. The list is
 * read from AcceptedRules at most once, on load, Add or Add All, and SaveChanges writes the rows
 * back only after that read, so a list that was never read is not overwritten. Add trims and
 * validates the typed text, shows any error in the message label and skips a location that is
 * already listed. ProjectsListControl adds a button for projects that have open documents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.iLogic.Core.Security;
using Autodesk.iLogic.Interfaces;
using iLogic.My.Resources;

namespace iLogic.Security
{
	/// <summary>
	/// The trusted locations of one safe list: name and location columns, a location box with Add,
	/// and Remove. The list is read once when first needed and written by SaveChanges.
	/// </summary>
	public class SecurityItemListControl : UserControl
	{
		/// <summary>
		/// Set before the read, so repeated calls load nothing twice; SaveChanges also tests it.
		/// </summary>
		private bool m_loaded;

		protected ListView itemListView;
		protected TextBox locationTextBox;
		protected Button addButton;
		protected Button removeButton;
		protected Label messageLabel;
		protected FlowLayoutPanel buttonPanel;

		public SecurityItemListControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.itemListView = new ListView();
			this.locationTextBox = new TextBox();
			this.addButton = new Button();
			this.removeButton = new Button();
			this.messageLabel = new Label();
			this.buttonPanel = new FlowLayoutPanel();
			this.SuspendLayout();
			this.itemListView.Name = "itemListView";
			this.itemListView.Dock = DockStyle.Fill;
			this.itemListView.View = View.Details;
			this.itemListView.FullRowSelect = true;
			this.itemListView.HideSelection = false;
			this.itemListView.Columns.Add(SecurityResources.ItemNameColumnHeader, 160);
			this.itemListView.Columns.Add(SecurityResources.ItemLocationColumnHeader, 380);
			this.locationTextBox.Name = "locationTextBox";
			this.locationTextBox.Width = 330;
			this.addButton.Name = "addButton";
			this.addButton.Text = SecurityResources.AddAll;
			this.addButton.AutoSize = true;
			this.addButton.Click += new EventHandler(this.AddButtonClick);
			this.removeButton.Name = "removeButton";
			this.removeButton.Text = StringsA1.Remove;
			this.removeButton.AutoSize = true;
			this.removeButton.Click += new EventHandler(this.RemoveButtonClick);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.AutoSize = true;
			this.messageLabel.ForeColor = System.Drawing.Color.DarkRed;
			this.messageLabel.Dock = DockStyle.Bottom;
			this.buttonPanel.Dock = DockStyle.Bottom;
			this.buttonPanel.AutoSize = true;
			this.buttonPanel.Controls.AddRange(new Control[] { this.locationTextBox, this.addButton, this.removeButton });
			this.Controls.Add(this.itemListView);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.messageLabel);
			this.Name = "SecurityItemListControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Set this before the control loads, because the read, the write and each new SafeItem use
		/// it.
		/// </summary>
		public iLogicRuleStorageScope Scope { get; set; }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The first tab is shown without a Selected event, so a list also loads when it is first shown.
			LoadDataIfRequired();
		}

		internal void LoadDataIfRequired()
		{
			if (m_loaded)
				return;
			m_loaded = true;
			foreach (SafeItem item in AcceptedRules.Load(Scope))
				AddItem(item);
		}

		/// <summary>Writes the list back to its safe list file, if it was loaded.</summary>
		internal void SaveChanges()
		{
			if (m_loaded)
				AcceptedRules.Save(Scope, itemListView.Items.Cast<ListViewItem>().Select(i => (SafeItem)i.Tag).ToList());
		}

		protected bool Contains(string location)
		{
			// The comparison is ordinal and ignores case, so "C:\Parts" matches "c:\parts", but
			// paths that differ only by a trailing slash do not match.
			return itemListView.Items.Cast<ListViewItem>().Any(i => string.Equals(((SafeItem)i.Tag).Location, location, StringComparison.OrdinalIgnoreCase));
		}

		protected void AddItem(SafeItem item)
		{
			itemListView.Items.Add(new ListViewItem(new[] { item.Name, item.Location }) { Tag = item });
		}

		private static string Validate(string location)
		{
			if (location.Length == 0)
				return SecurityResources.LocationCannotBeEmpty;
			// The extra set catches wildcards and quotes that GetInvalidPathChars may not list, so
			// "C:\Parts\*" is refused.
			if (location.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || location.IndexOfAny(new[] { '*', '?', '"', '<', '>', '|' }) >= 0)
				return SecurityResources.LocationHasAnInvalidCharacter;
			// "C:\Parts" passes, while the relative "Parts\Bolts" is refused.
			if (!Path.IsPathRooted(location))
				return SecurityResources.LocationMustBeValidAbsolutePath;
			return null;
		}

		private void AddButtonClick(object sender, EventArgs e)
		{
			// Reads first, so the duplicate test sees the saved entries and a later save keeps
			// them along with the new one.
			LoadDataIfRequired();
			string location = locationTextBox.Text.Trim();
			// The label's text serves as the error flag: empty means the location passed.
			messageLabel.Text = Validate(location) ?? string.Empty;
			if (messageLabel.Text.Length > 0)
				return;
			// A duplicate adds nothing, but the box is still cleared.
			if (!Contains(location))
				AddItem(new SafeItem(location, Scope));
			locationTextBox.Clear();
		}

		private void RemoveButtonClick(object sender, EventArgs e)
		{
			// The selection is copied first, since removing rows changes SelectedItems while it is
			// being enumerated.
			foreach (ListViewItem item in itemListView.SelectedItems.Cast<ListViewItem>().ToList())
				itemListView.Items.Remove(item);
		}
	}

	/// <summary>
	/// The trusted projects, with Add All Open Projects: the projects whose workspace holds an open document.
	/// </summary>
	public class ProjectsListControl : SecurityItemListControl
	{
		private readonly Button addAllButton = new Button();

		public ProjectsListControl()
		{
			this.addAllButton.Name = "addAllButton";
			this.addAllButton.Text = SecurityResources.AddAllProjects;
			this.addAllButton.AutoSize = true;
			this.addAllButton.Click += (s, e) => AddAllProjects();
			this.buttonPanel.Controls.Add(this.addAllButton);
		}

		internal void AddAllProjects()
		{
			LoadDataIfRequired();
			Inventor.Application app = Autodesk.iLogic.Core.iLogicCentral.Instance.Application;
			foreach (Inventor.DesignProject project in app.DesignProjectManager.DesignProjects)
			{
				// A project is added only when it has a file name, is not listed yet and has at
				// least one open saved document inside its workspace folder.
				if (project.FullFileName.Length > 0 && !Contains(project.FullFileName) && app.Documents.Cast<Inventor.Document>()
					.Any(d => d.FullFileName.Length > 0 && Autodesk.iLogic.Core.InventorProject.IsInFolder(d.FullFileName, project.WorkspacePath)))
					AddItem(new SafeItem(project.FullFileName, Scope));
			}
		}
	}
}
