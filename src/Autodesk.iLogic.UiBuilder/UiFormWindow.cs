// Plain stand-in for the form window: a box per parameter of the form (Enter writes the box to the
// parameter) and a button per rule (runs the rule), in the order of the form's items.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.UiBuilderCore.Data;
using Autodesk.iLogic.UiBuilderCore.Storage;
using Inventor;

namespace Autodesk.iLogic.UiBuilder
{
	/// <summary>
	/// Each open form has one window, and its items are built once from the spec in the
	/// constructor, so later spec edits show only in a new window.
	/// </summary>
	internal class UiFormWindow : Form
	{
		/// <summary>
		/// Converts the window bounds to and from the invariant string stored as the form's state
		/// and customization.
		/// </summary>
		private static readonly RectangleConverter s_boundsConverter = new RectangleConverter();
		private readonly InventorConnector m_connector;
		private readonly UiStorage m_storage;
		private TableLayoutPanel itemsPanel;

		internal UiFormWindow(InventorConnector connector, FormSpecification formSpec, UiStorage storage)
		{
			InitializeComponent();
			m_connector = connector;
			m_storage = storage;
			FormSpecification = formSpec;
			Text = formSpec.Name;
			foreach (UiElementSpec item in formSpec.Items)
			{
				if (item is ParameterControlSpec)
				{
					// The Tag holds the parameter name, which FindParameter looks up on each
					// refresh and on Enter.
					var box = new TextBox { Tag = item.Name, Dock = DockStyle.Fill };
					box.KeyDown += ParameterBox_KeyDown;
					itemsPanel.Controls.Add(new Label { Text = item.Name, AutoSize = true, Anchor = AnchorStyles.Left });
					itemsPanel.Controls.Add(box);
				}
				else
				{
					var button = new Button { Text = item.Name, AutoSize = true };
					button.Click += RuleButton_Click;
					itemsPanel.Controls.Add(button);
					// Rule buttons span both columns, while each label and box pair fills one row.
					itemsPanel.SetColumnSpan(button, 2);
				}
			}
			ShowParameterValues();

			// The stored bounds are the window's state and customization.
			string state = storage.LoadStateAndCustomization(formSpec.Name);
			if (state != null)
			{
				StartPosition = FormStartPosition.Manual;
				Bounds = (Rectangle)s_boundsConverter.ConvertFromInvariantString(state);
			}
		}

		private void InitializeComponent()
		{
			this.itemsPanel = new TableLayoutPanel();
			this.SuspendLayout();
			this.itemsPanel.AutoSize = true;
			this.itemsPanel.ColumnCount = 2;
			this.itemsPanel.ColumnStyles.Add(new ColumnStyle());
			this.itemsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.itemsPanel.Dock = DockStyle.Top;
			this.itemsPanel.Name = "itemsPanel";
			this.itemsPanel.Padding = new Padding(8);
			this.AutoScroll = true;
			this.ClientSize = new Size(320, 240);
			this.Controls.Add(this.itemsPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}

		internal FormSpecification FormSpecification { get; }

		private Parameter FindParameter(string name)
		{
			return m_connector.Parameters?.Cast<Parameter>().FirstOrDefault(p => p.Name == name);
		}

		private void ShowParameterValues()
		{
			foreach (TextBox box in itemsPanel.Controls.OfType<TextBox>())
			{
				Parameter param = FindParameter((string)box.Tag);
				box.Enabled = param != null;
				// A box for a parameter the document lacks is disabled and empty.
				box.Text = param?.Expression;
			}
		}

		private void ParameterBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter)
				return;
			// Keeps the Enter key press from reaching the text box.
			e.SuppressKeyPress = true;
			var box = (TextBox)sender;
			try
			{
				// A rejected expression is reported with the parameter name as the caption. The
				// boxes are refreshed either way, so a rejected box shows the parameter's value
				// again.
				FindParameter((string)box.Tag).Expression = box.Text;
			}
			catch (Exception ex)
			{
				OurMessageBox.Show(ex.Message, (string)box.Tag, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			ShowParameterValues();
		}

		private void RuleButton_Click(object sender, EventArgs e)
		{
			m_connector.RunRule(((Button)sender).Text);
			// The boxes are refreshed because the rule may have changed parameters.
			ShowParameterValues();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// The bounds are saved here and restored by the constructor the next time the form
			// opens, but only when the storage is writable.
			if (m_storage.HaveWriteAccess)
				m_storage.SaveStateAndCustomization(FormSpecification, s_boundsConverter.ConvertToInvariantString(Bounds));
			base.OnFormClosed(e);
		}
	}
}
