// Plain stand-in for the form designer: a dialog that edits a form's name and its items (parameters
// of the document, rule buttons) or, for the launcher, its buttons (order, removal, rule buttons and
// the names of the forms they open).
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
        private readonly Dictionary<UiElement, string> m_originalNames = new Dictionary<UiElement, string>();
        private readonly List<string> m_ownNames;
        private bool m_modified;
        private bool m_filling;

        /// <summary>
        /// Asks whether to keep the changes when the dialog is closed without OK.
        /// </summary>
        internal static Func<DialogResult> SaveChangesPrompter { get; set; }

        /// <summary>
        /// With isGlobal the launcher is edited, otherwise a form. The dialog works on a copy.
        /// </summary>
        internal ModelUiEditorDialog(InventorConnector connector, FormImplementation formSpec, UiStorage storage, bool isGlobal)
        {
            InitializeComponent();
            m_storage = storage;
            m_isLauncher = isGlobal;
            ModifiedFormSpec = new FormImplementation(new FormSpecification(formSpec.Name, formSpec.FormSpecification));
            if (isGlobal)
            {
                foreach (FormButtonControl button in ModifiedFormSpec.Elements.OfType<FormButtonControl>())
                    m_originalNames.Add(button, button.Name);
                m_ownNames = m_originalNames.Values.ToList();
                Text = UiStrings.EditFormsAndRules;
                nameTextBox.Enabled = false;
                parameterComboBox.Visible = addParameterButton.Visible = false;
            }
            else
            {
                m_ownNames = new List<string> { formSpec.Name };
                Text = UiStrings.EditForm;
                nameTextBox.Text = formSpec.Name;
                if (connector.Parameters != null)
                    parameterComboBox.Items.AddRange(connector.Parameters.Cast<Parameter>().Select(p => (object)p.Name).ToArray());
            }
            if (connector.Document != null)
                ruleComboBox.Items.AddRange(RuleInDocument.GetRules(connector.Document).Select(r => (object)r.Name).ToArray());
            FillItems(-1);
        }

        internal FormImplementation ModifiedFormSpec { get; }

        /// <summary>
        /// True when items were added, removed or moved, so a stored window layout no longer fits.
        /// </summary>
        internal bool CustomizationInvalidated { get; private set; }

        internal NameChanges NameChanges
        {
            get
            {
                return new NameChanges(m_originalNames.Where(p => ModifiedFormSpec.Elements.Contains(p.Key))
                                                      .Select(p => new NameChange(p.Value, p.Key.Name)).Where(c => c.Changed));
            }
        }

        private UiElement SelectedElement
        {
            get { return itemsListBox.SelectedIndex < 0 ? null : ModifiedFormSpec.Elements[itemsListBox.SelectedIndex]; }
        }

        private void FillItems(int selectedIndex)
        {
            m_filling = true;
            itemsListBox.Items.Clear();
            foreach (UiElement element in ModifiedFormSpec.Elements)
                itemsListBox.Items.Add(ItemText(element));
            itemsListBox.SelectedIndex = selectedIndex;
            m_filling = false;
            itemsListBox_SelectedIndexChanged(itemsListBox, EventArgs.Empty);
        }

        private static string ItemText(UiElement element)
        {
            string format = element is FormButtonControl ? UiStrings.FormItem : element is iLogicRuleControl ? UiStrings.RuleItem : UiStrings.ParameterItem;
            return string.Format(CultureInfo.CurrentCulture, format, element.Name);
        }

        private void ChangeItems(int selectedIndex)
        {
            m_modified = true;
            CustomizationInvalidated = true;
            FillItems(selectedIndex);
        }

        private void itemsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_filling)
                return;
            UiElement element = SelectedElement;
            upButton.Enabled = element != null && itemsListBox.SelectedIndex > 0;
            downButton.Enabled = element != null && itemsListBox.SelectedIndex < itemsListBox.Items.Count - 1;
            removeButton.Enabled = element != null;
            if (m_isLauncher)
            {
                m_filling = true;
                nameTextBox.Enabled = element is FormButtonControl;
                nameTextBox.Text = element is FormButtonControl ? element.Name : string.Empty;
                m_filling = false;
            }
        }

        /// <summary>
        /// Renames the form, or in the launcher the selected form.
        /// </summary>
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
            int index = itemsListBox.SelectedIndex;
            SelectedElement.Name = nameTextBox.Text;
            m_filling = true;
            itemsListBox.Items[index] = ItemText(SelectedElement);
            m_filling = false;
        }

        private void upButton_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        private void MoveSelected(int offset)
        {
            int index = itemsListBox.SelectedIndex + offset;
            ModifiedFormSpec.Move(SelectedElement, index);
            ChangeItems(index);
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            ModifiedFormSpec.Remove(SelectedElement);
            ChangeItems(-1);
        }

        private void addParameterButton_Click(object sender, EventArgs e)
        {
            AddItem(parameterComboBox, new UiElement(new ParameterControlSpec { Name = parameterComboBox.Text }));
        }

        private void addRuleButton_Click(object sender, EventArgs e)
        {
            AddItem(ruleComboBox, new iLogicRuleControl(new iLogicRuleControlSpec { Name = ruleComboBox.Text }));
        }

        private void AddItem(ComboBox comboBox, UiElement element)
        {
            if (comboBox.SelectedIndex < 0)
                return;
            ModifiedFormSpec.Add(element);
            ChangeItems(ModifiedFormSpec.ItemCount - 1);
        }

        /// <summary>
        /// OK closes only with valid names; closing otherwise with changes asks whether to keep them.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK && m_modified)
            {
                DialogResult answer = SaveChangesPrompter();
                if (answer == DialogResult.Cancel)
                    e.Cancel = true;
                else if (answer == DialogResult.Yes)
                    DialogResult = DialogResult.OK;
            }
            if (DialogResult == DialogResult.OK && !NamesAreValid())
                e.Cancel = true;
            base.OnFormClosing(e);
        }

        /// <summary>
        /// The edited form names must be file names, distinct, and not those of other stored forms.
        /// </summary>
        private bool NamesAreValid()
        {
            var taken = new HashSet<string>(m_storage.UsedNames(string.Empty), StringComparer.OrdinalIgnoreCase);
            taken.ExceptWith(m_ownNames);
            IEnumerable<string> names = m_isLauncher ? ModifiedFormSpec.Elements.OfType<FormButtonControl>().Select(b => b.Name) : new[] { ModifiedFormSpec.Name };
            foreach (string name in names)
            {
                string message = null;
                if (name.Trim().Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    message = FormDesignerMessages.FormNameInvalid;
                else if (!taken.Add(name))
                    message = FormDesignerMessages.FormNameTaken;
                if (message != null)
                {
                    OurMessageBox.Show(string.Format(CultureInfo.CurrentCulture, message, name), Common.Resources.Strings.iLogic, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DialogResult = DialogResult.None;
                    return false;
                }
            }
            return true;
        }
    }
}
