// Plain stand-in for the form designer: a dialog that edits a form's name and its items (parameters
// of the document, rule buttons) or, for the launcher, its buttons (removal, rule buttons and
// the names of the forms they open).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.UiBuilder.Resources;
using Autodesk.iLogic.UiBuilderCore;
using Autodesk.iLogic.UiBuilderCore.Data;
using Autodesk.iLogic.UiBuilderCore.Storage;
using Inventor;
using iLogic.RuleStorage;

namespace Autodesk.iLogic.UiBuilder
{
	internal partial class ModelUiEditorDialog : Form
	{
		private readonly UiStorage m_storage;
		private readonly bool m_isLauncher;
		// The launcher's form buttons with their names before the edit.
		private readonly Dictionary<UiElement, string> m_originalNames = new Dictionary<UiElement, string>();
		/// <summary>
		/// These are the names the edited form may keep without clashing in storage: the original
		/// button names in the launcher, otherwise the form's own name. NamesAreValid removes them
		/// from the set of taken names.
		/// </summary>
		private readonly List<string> m_ownNames;
		private bool m_modified;
		// Set while the controls are filled in code, so their events change nothing.
		private bool m_filling = true;

		/// <summary>
		/// Called when the dialog closes without OK after an edit. Yes turns the close into OK, No
		/// closes without saving, and Cancel keeps the dialog open.
		/// </summary>
		internal static Func<DialogResult> SaveChangesPrompter { get; set; }

		/// <summary>With isGlobal the launcher is edited, otherwise a form; the dialog edits a copy.</summary>
		internal ModelUiEditorDialog(InventorConnector connector, FormImplementation formSpec, UiStorage storage, bool isGlobal)
		{
			InitializeComponent();
			m_storage = storage;
			m_isLauncher = isGlobal;
			// The dialog edits a copy with the same Guid and cloned items, so Cancel leaves the
			// caller's spec untouched.
			ModifiedFormSpec = new FormImplementation(new FormSpecification(formSpec.Name, formSpec.FormSpecification));
			// The keys are the copy's button objects, so a rename keeps its key and NameChanges
			// can pair the old and new names.
			foreach (FormButtonControl button in ModifiedFormSpec.Elements.OfType<FormButtonControl>())
				m_originalNames.Add(button, button.Name);
			m_ownNames = isGlobal ? m_originalNames.Values.ToList() : new List<string> { formSpec.Name };
			Text = isGlobal ? UiStrings.EditFormsAndRules : UiStrings.EditForm;
			nameTextBox.Text = isGlobal ? null : formSpec.Name;
			parameterComboBox.Visible = addParameterButton.Visible = !isGlobal;
			if (!isGlobal && connector.Parameters != null)
				parameterComboBox.Items.AddRange(connector.Parameters.Cast<Parameter>().Select(p => p.Name).ToArray());
			if (connector.Document != null)
				ruleComboBox.Items.AddRange(RuleInDocument.GetRules(connector.Document).Select(r => r.Name).ToArray());
			// This also clears m_filling, which starts true so that events fired by the setup
			// above change nothing.
			FillItems(-1);
		}

		internal FormImplementation ModifiedFormSpec { get; }

		internal bool CustomizationInvalidated { get; private set; }

		internal NameChanges NameChanges
		{
			get
			{
				// Only buttons still present and actually renamed count, and a removed button
				// yields no change. Example: form A renamed to B gives the one change A to B.
				return new NameChanges(m_originalNames.Where(p => ModifiedFormSpec.Elements.Contains(p.Key))
													  .Select(p => new NameChange(p.Value, p.Key.Name)).Where(c => c.Changed));
			}
		}

		private UiElement SelectedElement
		{
			// List indexes match Elements indexes because FillItems fills the list in element
			// order.
			get { return itemsListBox.SelectedIndex < 0 ? null : ModifiedFormSpec.Elements[itemsListBox.SelectedIndex]; }
		}

		private void FillItems(int selectedIndex)
		{
			m_filling = true;
			itemsListBox.Items.Clear();
			itemsListBox.Items.AddRange(ModifiedFormSpec.Elements.Select(ItemText).ToArray());
			itemsListBox.SelectedIndex = selectedIndex;
			m_filling = false;
			// Called by hand after m_filling is cleared, so the remove button and the name box
			// follow the new selection.
			itemsListBox_SelectedIndexChanged(null, EventArgs.Empty);
		}

		private static string ItemText(UiElement element)
		{
			string format = element is FormButtonControl ? UiStrings.FormItem : element is iLogicRuleControl ? UiStrings.RuleItem : UiStrings.ParameterItem;
			return string.Format(CultureInfo.CurrentCulture, format, element.Name);
		}

		private void ChangeItems(int selectedIndex)
		{
			// Adding or removing items invalidates the stored customization, while a rename alone
			// only sets m_modified.
			m_modified = CustomizationInvalidated = true;
			FillItems(selectedIndex);
		}

		private void itemsListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_filling)
				return;
			int index = itemsListBox.SelectedIndex;
			removeButton.Enabled = index >= 0;
			if (!m_isLauncher)
				return;
			// In the launcher the name box renames the selected form.
			m_filling = true;
			nameTextBox.Enabled = SelectedElement is FormButtonControl;
			nameTextBox.Text = nameTextBox.Enabled ? SelectedElement.Name : null;
			m_filling = false;
		}

		private void nameTextBox_TextChanged(object sender, EventArgs e)
		{
			if (m_filling)
				return;
			m_modified = true;
			if (!m_isLauncher)
			{
				ModifiedFormSpec.Name = nameTextBox.Text;
				return;
			}
			SelectedElement.Name = nameTextBox.Text;
			m_filling = true;
			// Replacing the item text is guarded, so any selection event it raises leaves the name
			// box alone.
			itemsListBox.Items[itemsListBox.SelectedIndex] = ItemText(SelectedElement);
			m_filling = false;
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			ModifiedFormSpec.Remove(SelectedElement);
			ChangeItems(-1);
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			bool isRule = sender == addRuleButton;
			// A DropDownList box has empty Text until a name is picked, so nothing is added then.
			string name = (isRule ? ruleComboBox : parameterComboBox).Text;
			if (name.Length == 0)
				return;
			ModifiedFormSpec.Add(isRule ? new iLogicRuleControl(new iLogicRuleControlSpec { Name = name }) : new UiElement(new ParameterControlSpec { Name = name }));
			// Selects the item just added, which is the last one.
			ChangeItems(ModifiedFormSpec.ItemCount - 1);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// OK skips the prompt. The prompter's Yes turns the close into OK, so the names are
			// checked below.
			if (DialogResult != DialogResult.OK && m_modified)
			{
				DialogResult answer = SaveChangesPrompter();
				e.Cancel = answer == DialogResult.Cancel;
				if (answer == DialogResult.Yes)
					DialogResult = DialogResult.OK;
			}
			// Invalid names keep the dialog open, and NamesAreValid also resets DialogResult to
			// None.
			if (DialogResult == DialogResult.OK && !NamesAreValid())
				e.Cancel = true;
			base.OnFormClosing(e);
		}

		private bool NamesAreValid()
		{
			// Every stored name counts as taken except the ones this edit started from, and Add
			// then also catches two edited names that clash. Example: launcher buttons A and B,
			// with A renamed to B, give the names B and B; the second Add fails and B is reported.
			var taken = new HashSet<string>(m_storage.UsedNames(string.Empty), StringComparer.OrdinalIgnoreCase);
			taken.ExceptWith(m_ownNames);
			var names = m_isLauncher ? m_originalNames.Keys.Where(ModifiedFormSpec.Elements.Contains).Select(b => b.Name) : new[] { ModifiedFormSpec.Name };
			// A name fails when it is blank, when it holds a character not allowed in file names,
			// or when it is already taken; the comparison ignores case.
			string invalid = names.FirstOrDefault(n => n.Trim().Length == 0 || n.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !taken.Add(n));
			if (invalid == null)
				return true;
			OurMessageBox.Show(string.Format(CultureInfo.CurrentCulture, FormDesignerMessages.FormNameInvalid, invalid), Common.Resources.Strings.iLogic, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			DialogResult = DialogResult.None;
			return false;
		}
	}
}
