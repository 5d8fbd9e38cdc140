using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.iLogic.UiBuilder
{
	partial class ModelUiEditorDialog
	{
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.nameLabel = new Label();
			this.nameTextBox = new TextBox();
			this.itemsListBox = new ListBox();
			this.removeButton = new Button();
			this.parameterComboBox = new ComboBox();
			this.addParameterButton = new Button();
			this.ruleComboBox = new ComboBox();
			this.addRuleButton = new Button();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new Point(12, 15);
			this.nameLabel.Text = "Name:";
			this.nameTextBox.Location = new Point(80, 12);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new Size(368, 20);
			this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
			this.itemsListBox.Location = new Point(12, 44);
			this.itemsListBox.Name = "itemsListBox";
			this.itemsListBox.Size = new Size(340, 199);
			this.itemsListBox.SelectedIndexChanged += new System.EventHandler(this.itemsListBox_SelectedIndexChanged);
			this.removeButton.Location = new Point(360, 44);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new Size(88, 25);
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			this.parameterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.parameterComboBox.Location = new Point(12, 254);
			this.parameterComboBox.Size = new Size(240, 21);
			this.addParameterButton.Location = new Point(260, 252);
			this.addParameterButton.Size = new Size(120, 25);
			this.addParameterButton.Text = "Add Parameter";
			this.addParameterButton.Click += new System.EventHandler(this.addButton_Click);
			this.ruleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ruleComboBox.Location = new Point(12, 285);
			this.ruleComboBox.Size = new Size(240, 21);
			this.addRuleButton.Location = new Point(260, 283);
			this.addRuleButton.Size = new Size(120, 25);
			this.addRuleButton.Text = "Add Rule";
			this.addRuleButton.Click += new System.EventHandler(this.addButton_Click);
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(292, 324);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 25);
			this.okButton.Text = "OK";
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(373, 324);
			this.cancelButton.Size = new Size(75, 25);
			this.cancelButton.Text = "Cancel";
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(460, 361);
			this.Controls.AddRange(new Control[] { this.nameLabel, this.nameTextBox, this.itemsListBox, this.removeButton,
				this.parameterComboBox, this.addParameterButton, this.ruleComboBox, this.addRuleButton, this.okButton, this.cancelButton });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Label nameLabel;
		private TextBox nameTextBox;
		private ListBox itemsListBox;
		private Button removeButton;
		private ComboBox parameterComboBox;
		private Button addParameterButton;
		private ComboBox ruleComboBox;
		private Button addRuleButton;
		private Button okButton;
		private Button cancelButton;
	}
}
