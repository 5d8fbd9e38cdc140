/*
 * Hosts the launcher panel of a tab page. The panel is a layout of form and rule buttons built
 * from a launcher form specification, kept either in file-based (global) storage or in
 * document-attribute storage. A context menu is rebuilt each time it opens and offers add, edit,
 * copy, paste, delete and folder actions, depending on the clicked button and on whether storage
 * is writable. Each action loads storage, changes the launcher or a form specification, and saves
 * inside a UiSpecTransaction that only touches the document for non-global tabs. It then rebuilds
 * the layout through SaveAndReloadLauncher or RestoreLauncher. The cached launcher spec, the
 * layout control and the last right-clicked button spec are state shared by the menu handlers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.Core;
using Autodesk.iLogic.Core.iLogicRule;
using Autodesk.iLogic.Core.UiBuilderStorage;
using Autodesk.iLogic.UiBuilderCore;

using DevExpress.XtraLayout;
using DevExpress.XtraTab;

using Inventor;

using iLogic.Commands;
using iLogic.My.Resources;
using iLogic.Resources;
using iLogic.Utility;

using Autodesk.iLogic.UiBuilder;
using Autodesk.iLogic.UiBuilder.Resources;

using Autodesk.iLogic.UiBuilderCore.Data;
using Autodesk.iLogic.UiBuilderCore.Storage;
using Autodesk.iLogic.UiBuilderCore.Utilities;

namespace iLogic.UiBuilderConnect
{
    partial class UiLauncherTabPage : IDisposable
    {
        /// <summary>
        /// The tab page that receives the layout control and context menu; it is set once in the
        /// constructor.
        /// </summary>
        internal readonly XtraTabPage TabPage;
        private readonly TabPageManager tabPageManager;
        /// <summary>
        /// True selects file storage, no document transactions and the folder menu items; false
        /// selects document attribute storage and the rule-rename subscription.
        /// </summary>
        private readonly bool isGlobal;

        private CommonContextMenuStrip contextMenuStrip;
        /// <summary>
        /// Captured when the menu opens, so that click handlers running later know which button was
        /// right-clicked; at most one of this and ruleButtonSpec is non-null after an opening.
        /// </summary>
        private FormButtonControl formButtonSpec;
        private iLogicRuleControl ruleButtonSpec;
        private LayoutControl layoutControl;
        /// <summary>
        /// Cached launcher specification. GetLauncherSpec fills it lazily, while the restore, edit,
        /// add and paste paths overwrite it with a freshly loaded or edited copy.
        /// </summary>
        private FormImplementation m_launcherSpec;
        private UiLayoutControl m_uiLayoutControl;
        /// <summary>
        /// Becomes true when the layout control is created, so ClearLauncherIfLoaded never reaches
        /// a null layoutControl.
        /// </summary>
        private bool loadedBefore;
        /// <summary>
        /// Set when a rule rename arrives on a thread other than the layout control's;
        /// RestoreLauncherIfRequired performs the deferred rebuild.
        /// </summary>
        private bool requiresRestore;
        private bool disposed;

        internal UiLauncherTabPage(XtraTabPage tabPage, TabPageManager tabPageManager, bool isGlobal)
        {
            TabPage = tabPage;
            this.tabPageManager = tabPageManager;
            this.isGlobal = isGlobal;

            ContextMenuInit();

            // Only document tabs listen for rule renames; Dispose removes the same subscription.
            if (!isGlobal)
                IlogicBrowserNodeOperations.RuleRenamed += IlogicBrowserNodeOperations_RuleRenamed;
        }

        /// <summary>
        /// Loads from the given storage only while nothing is cached; later calls ignore the
        /// storage argument until m_launcherSpec is reset to null.
        /// </summary>
        private FormImplementation GetLauncherSpec(UiStorage storage)
        {
            if (m_launcherSpec == null)
                m_launcherSpec = new FormImplementation(storage.LoadFormSpecification(FormSpecification.LauncherUiName));
            return m_launcherSpec;
        }

        /// <summary>
        /// The menu starts empty; its items are created on each Opening event.
        /// </summary>
        private void ContextMenuInit()
        {
            contextMenuStrip = new CommonContextMenuStrip();
            contextMenuStrip.Name = "UiLauncherContextMenu";
            contextMenuStrip.UpdateTheme();
            contextMenuStrip.Opening += contextMenuStrip_Opening;

            TabPage.ContextMenuStrip = contextMenuStrip;
        }

        /// <summary>
        /// With no forms in storage this only clears a layout that was built before. Otherwise it
        /// reuses or creates the layout control, reloads the launcher spec (replacing any cached
        /// one) and binds a new UiLayoutControl with a connector that matches whether a document is
        /// open.
        /// </summary>
        internal void RestoreLauncher(UiStorage storage)
        {
            if (!storage.ContainsForms)
            {
                ClearLauncherIfLoaded();
                return;
            }

            InitializeLayoutControl();

            m_launcherSpec = new FormImplementation(storage.LoadFormSpecification(FormSpecification.LauncherUiName));
            InventorConnector connector = CreateConnector();
            m_uiLayoutControl = new UiLayoutControl(layoutControl, m_launcherSpec, connector, contextMenuStrip, isGlobal);
        }

        /// <summary>
        /// Runs a rebuild that the rule-rename handler deferred; the flag is cleared only after
        /// RestoreLauncher returns, so a throwing restore leaves it set.
        /// </summary>
        internal void RestoreLauncherIfRequired()
        {
            if (!requiresRestore)
                return;

            RestoreLauncher(CreateStorage());

            requiresRestore = false;
        }

        /// <summary>
        /// When a layout already exists, only its connector is swapped and the current buttons
        /// stay; with no layout yet this falls back to a full restore.
        /// </summary>
        internal void ReconnectLauncher(UiStorage storage)
        {
            if (m_uiLayoutControl == null)
            {
                RestoreLauncher(storage);
                return;
            }
            m_uiLayoutControl.InventorConnector = CreateConnector();
        }

        /// <summary>
        /// The first call creates the docked, non-customizable layout control and adds it to the
        /// tab page; every later call clears the existing one instead, so callers always rebuild
        /// into an empty layout.
        /// </summary>
        private void InitializeLayoutControl()
        {
            if (layoutControl == null)
            {
                layoutControl = LayoutControlFactory.CreateLayoutControl();
                layoutControl.Dock = DockStyle.Fill;
                layoutControl.AllowCustomization = false;
                TabPage.Controls.Add(layoutControl);
                loadedBefore = true;
            }
            else
                ClearLauncher();
        }

        /// <summary>
        /// Does nothing until InitializeLayoutControl has created the layout control.
        /// </summary>
        internal void ClearLauncherIfLoaded()
        {
            if (!loadedBefore)
                return;
            ClearLauncher();
        }

        private void ClearLauncher()
        {
            LayoutClearContextMenu(layoutControl);
            layoutControl.Clear(true, true);
        }

        /// <summary>
        /// Write actions appear only when storage is writable and the launcher is not read-only.
        /// The clicked control's Tag decides whether form, rule-button or launcher-level actions
        /// are offered, and the opening is cancelled when no item results.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Removes the items of the previous opening so they do not accumulate.
            contextMenuStrip.Items.Clear();

            // The menu is shown only while the application's active command equals this fixed
            // command name; any other active command cancels the opening.
            if (tabPageManager.Application.CommandManager.ActiveCommand != "AppSelectNorthwestArrowCmd")
            {
                e.Cancel = true;
                return;
            }

            iLogic.Utility.CommonFormExtensions.SetDevExpressDefaultFont();

            UiStorage storage = CreateStorage();
            // Write access also requires that the launcher itself is not read-only.
            bool haveWriteAccess = storage.HaveWriteAccess;
            bool readOnly = storage.IsReadOnly(FormSpecification.LauncherUiName);
            bool writeAccess = haveWriteAccess && !readOnly;
            // On document tabs, a true result from the model-state edit-in-place check also
            // removes write access.
            if (!isGlobal && writeAccess)
            {
                writeAccess = !RuleRelatedEnabledChecker.IsModelStateMemberEditInPlace(tabPageManager.Application, tabPageManager.Document);
            }

            // A click outside a button, or on a button whose Tag is neither type, leaves both
            // specs null and yields the launcher-level menu.
            DevExpress.XtraEditors.SimpleButton button = contextMenuStrip.SourceControl as DevExpress.XtraEditors.SimpleButton;
            formButtonSpec = null;
            ruleButtonSpec = null;
            if (button != null)
            {
                formButtonSpec = button.Tag as FormButtonControl;
                ruleButtonSpec = button.Tag as iLogicRuleControl;
            }
            if (formButtonSpec == null && ruleButtonSpec == null)
            {
                if (writeAccess)
                {
                    AddContextMenuItem(CommandResources.AddForm_DisplayName, AddForm_Click, true);
                    AddContextMenuItem(UiBuilderConnectStrings.Edit, EditLauncher_Click, true);
                    // Paste is listed but disabled when the clipboard holds no data under this
                    // code's own format name.
                    bool clipDataExists = Clipboard.ContainsData(CopyPasteFormatName);
                    AddContextMenuItem(UiBuilderConnectStrings.PasteForm, PasteForm_Click, clipDataExists);
                }
                if (isGlobal)
                {
                    // The separator is added only when write items come before the folder items,
                    // so a read-only global menu does not start with a separator.
                    if (contextMenuStrip.Items.Count > 0)
                        contextMenuStrip.Items.Add(new ToolStripSeparator());
                    AddContextMenuItem(StringsA1.OpenContainingFolder, OpenFolder_Click, true);
                    AddContextMenuItem(My.Resources.Titles.Refresh, RefreshFolder_Click, true);
                }
            }
            else if (formButtonSpec != null)
            {
                if (writeAccess)
                {
                    AddContextMenuItem(UiBuilderConnectStrings.Edit, EditForm_Click, true);
                    AddContextMenuItem(StringsA1.Delete, DeleteForm_Click, true);
                }
                // Copy is offered even without write access.
                AddContextMenuItem(UiBuilderConnectStrings.CopyForm, CopyForm_Click, true);
            }
            else if (ruleButtonSpec != null)
            {
                if (writeAccess)
                {
                    AddContextMenuItem(UiBuilderConnectStrings.Edit, EditRule_Click, true);
                    AddContextMenuItem(UiBuilderConnectStrings.DeleteButton, DeleteRuleButton_Click, true);
                }
            }
            // An empty menu cancels the opening; a rule button without write access is one such
            // case.
            if (contextMenuStrip.Items.Count > 0)
            {
                ApplyContextMenuTheme();
                e.Cancel = false;
            }
            else
                e.Cancel = true;
        }

        internal void ApplyContextMenuTheme()
        {
            contextMenuStrip?.UpdateTheme();
        }

        private void AddContextMenuItem(string caption, EventHandler handler, bool enabled)
        {
            // Items.Add with a string creates a ToolStripMenuItem, so the cast holds.
            var item = (ToolStripMenuItem)contextMenuStrip.Items.Add(caption);
            item.Enabled = enabled;
            item.Click += handler;
        }

        /// <summary>
        /// Picks a name, based on the localized Form string, that is not yet used in storage, then
        /// adds and edits a form under that name.
        /// </summary>
        private void AddForm_Click(object sender, EventArgs e)
        {
            var usedNames = this.CreateStorage().UsedNames(string.Empty);
            string newFormName = UiStorageCommon.GetAvailableName(usedNames, Autodesk.iLogic.Common.Resources.Strings.Form, false);
            AddAndEditForm(newFormName);
        }

        private void EditLauncher_Click(object sender, EventArgs e)
        {
            EditLauncher();
        }

        private void EditForm_Click(object sender, EventArgs e)
        {
            // A null temporary launcher makes EditForm apply a rename directly to the stored
            // launcher; the returned transaction is ended at once.
            EditForm(null, UiStrings.EditForm).End();
        }

        /// <summary>
        /// The user confirms first; the form spec and its button are then removed in one
        /// transaction.
        /// </summary>
        private void DeleteForm_Click(object sender, EventArgs e)
        {
            if (formButtonSpec == null)
                return;

            if (!formButtonSpec.ConfirmDelete())
                return;

            DeleteLauncherElement(formButtonSpec, DeleteFormButton, UiBuilderConnectStrings.DeleteForm);
        }

        /// <summary>
        /// The clipboard format is the full type name of the payload type, so copy and paste use
        /// the same key.
        /// </summary>
        internal string CopyPasteFormatName => typeof(FormSpecificationForClipboard).FullName;

        private void CopyForm_Click(object sender, EventArgs e)
        {
            try
            {
                // Failures while building or placing the clipboard data are shown in an exception
                // dialog and not propagated.
                var clipData = new FormSpecificationForClipboard(CreateStorage(), formButtonSpec.FormButtonControlSpec);
                Clipboard.SetData(CopyPasteFormatName, clipData);
            }
            catch (Exception ex)
            {
                ShowExceptionDialogLauncher.ShowException(ex, UiBuilderConnectStrings.CopyForm);
            }
        }

        private void PasteForm_Click(object sender, EventArgs e)
        {
            try
            {
                if (Clipboard.ContainsData(CopyPasteFormatName))
                {
                    // Data that does not cast to the payload type is ignored.
                    var clipData = Clipboard.GetData(CopyPasteFormatName) as FormSpecificationForClipboard;
                    if (clipData != null)
                        AddPastedFormSpecification(clipData);
                }
            }
            catch (Exception ex)
            {
                ShowExceptionDialogLauncher.ShowException(ex, UiStrings.PasteForm);
            }
        }

        /// <summary>
        /// For document storage the cast yields null and nothing happens.
        /// </summary>
        private void OpenFolder_Click(object sender, EventArgs e)
        {
            var storage = CreateStorage() as UiFileStorage;
            if (storage == null)
                return;

            storage.LaunchDirectories();
        }

        /// <summary>
        /// Closes open forms, then drops the cached launcher spec so that GetLauncherSpec reloads
        /// it from disk; GlobalLauncherReloader is given SaveAndReloadLauncher as its callback.
        /// </summary>
        private void RefreshFolder_Click(object sender, EventArgs e)
        {
            new InventorDocumentConnector(tabPageManager.Document, tabPageManager.Application).CloseAllForms();

            var storage = CreateStorage() as UiFileStorage;
            if (storage == null)
                return;

            m_launcherSpec = null;
            var reloader = new GlobalLauncherReloader(storage, GetLauncherSpec(storage), SaveAndReloadLauncher);
            reloader.Reload();
        }

        private void EditRule_Click(object sender, EventArgs e)
        {
            if (ruleButtonSpec == null)
                return;

            // The application is passed on as InventorServerObject together with the tab's
            // document.
            RuleConnector connector = new RuleDocumentConnector(tabPageManager.Document, tabPageManager.Application as InventorServerObject, true);
            ruleButtonSpec.EditRule(connector);
        }

        private void DeleteRuleButton_Click(object sender, EventArgs e)
        {
            if (ruleButtonSpec == null)
                return;

            DeleteLauncherElement(ruleButtonSpec, DeleteUiSpec, UiBuilderConnectStrings.DeleteButton);
        }

        /// <summary>
        /// Closes every open form, then edits the launcher itself in a modal dialog. On OK the
        /// modified spec becomes the cached one and is saved inside a transaction, after which
        /// renames made in the dialog are applied and the layout is rebuilt. If the user removed
        /// every item, storage is deleted and the tab cleared instead. Any exception is reported in
        /// a dialog.
        /// </summary>
        internal void EditLauncher()
        {
            try
            {
                UiStorage storage = CreateStorage();
                FormImplementation spec = new FormImplementation(storage.LoadFormSpecification(FormSpecification.LauncherUiName));
                InventorConnector connector = new InventorDocumentConnector(tabPageManager.Document, tabPageManager.Application);
                connector.CloseAllForms();

                // Sets the static prompter that the editor dialog calls to ask about saving
                // changes.
                ModelUiEditorDialog.SaveChangesPrompter = SaveFormChangesPrompter;

                DialogResult dlgResult = DialogResult.Cancel;
                using (ModelUiEditorDialog modelUiEditorDialog = new ModelUiEditorDialog(connector, spec, storage, isGlobal: true))
                {
                    dlgResult = modelUiEditorDialog.ShowDialog();
                    if (dlgResult == DialogResult.OK)
                    {
                        m_launcherSpec = modelUiEditorDialog.ModifiedFormSpec;

                        UiSpecTransaction transaction = new UiSpecTransaction(isGlobal, dlgResult);
                        transaction.CreateTransaction(tabPageManager.Application, tabPageManager.Document, UiStrings.EditFormsAndRules);

                        try
                        {
                            // With zero items the return leaves the whole method, skipping the
                            // rebuild below because the tab page has been cleared; the finally
                            // block still ends the transaction.
                            int itemCount = DeleteLauncherStorageIfEmpty(storage);
                            if (itemCount == 0)
                                return;

                            //first save, then rename
                            storage.SaveFormSpecification(m_launcherSpec.FormSpecification);

                            modelUiEditorDialog.NameChanges.ChangeFormNames(storage);

                            FormExistenceSynchronizer.Synchronize(storage, m_launcherSpec.FormSpecification);
                        }
                        catch
                        {
                            // Rolls back the document transaction before the exception reaches the
                            // outer handler and its dialog.
                            transaction.Abort();
                            throw;
                        }
                        finally
                        {
                            transaction.End();
                        }
                    }
                }

                if (dlgResult != DialogResult.OK)
                    return;

                // Runs only on OK and after the dialog is disposed, reusing the connector whose
                // forms were closed above.
                InitializeLayoutControl();

                m_uiLayoutControl = new UiLayoutControl(layoutControl, m_launcherSpec, connector, contextMenuStrip, isGlobal);
            }
            catch (Exception ex)
            {
                ShowExceptionDialogLauncher.ShowException(ex, UiStrings.EditFormsAndRules);
            }
        }

        /// <summary>
        /// Opens the editor for the form behind formButtonSpec and returns a transaction that is
        /// still open on OK, so the caller must End it. DialogResult is OK only when edits were
        /// saved; a read-only form, Cancel or an exception leaves it Cancel. With
        /// temporaryLauncherSpec null a rename is applied to stored data at once; otherwise only
        /// the given unsaved launcher's buttons are renamed, and the caller saves it.
        /// </summary>
        private UiSpecTransaction EditForm(FormImplementation temporaryLauncherSpec, string transactionName)
        {
            DialogResult dlgResult = DialogResult.Cancel;
            UiSpecTransaction transaction = new UiSpecTransaction(isGlobal, dlgResult);
            try
            {
                UiStorage storage = CreateStorage();

                // The name is kept before editing because the dialog may rename the form, and the
                // old name is needed for the customization reset and the rename.
                string originalName = formButtonSpec.Name;
                // A read-only form only shows a warning; the returned transaction was never
                // started, so ending it does nothing.
                if (storage.IsReadOnly(formButtonSpec.Name))
                {
                    OurMessageBox.Show(string.Format(CultureInfo.CurrentCulture, FormDesignerMessages.FormIsReadOnly, formButtonSpec.Name), Autodesk.iLogic.Common.Resources.Strings.iLogic, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return transaction;
                }
                FormImplementation spec = new FormImplementation(storage.LoadFormSpecification(formButtonSpec.Name));
                InventorDocumentConnector connector = new InventorDocumentConnector(tabPageManager.Document, tabPageManager.Application);
                connector.CloseForm(spec.FormSpecification);

                ModelUiEditorDialog.SaveChangesPrompter = SaveFormChangesPrompter;

                using (ModelUiEditorDialog modelUiEditorDialog = new ModelUiEditorDialog(connector, spec, storage, isGlobal: false))
                {
                    dlgResult = modelUiEditorDialog.ShowDialog();
                    if (dlgResult == DialogResult.OK)
                    {
                        // Records OK before starting, so the caller can tell that changes were
                        // saved.
                        transaction.DialogResult = dlgResult;
                        transaction.CreateTransaction(tabPageManager.Application, tabPageManager.Document, transactionName);

                        FormImplementation modifiedFormSpec = modelUiEditorDialog.ModifiedFormSpec;
                        storage.SaveFormSpecification(modifiedFormSpec.FormSpecification);
                        if (modelUiEditorDialog.CustomizationInvalidated)
                        {
                            // The reset uses a spec built from the pre-edit specification under
                            // the original name.
                            FormSpecification customFormSpec = new FormSpecification(originalName, spec.FormSpecification);
                            storage.ResetStateAndCustomization(customFormSpec);
                        }

                        NameChange nameChange = new NameChange(originalName, modifiedFormSpec.Name);

                        // Example: renaming Form 1 to Sizes while editing an existing button
                        // deletes the spec stored as Form 1 and renames the matching buttons in
                        // the stored launcher; during an add, only the temporary launcher's
                        // buttons are renamed.
                        if (nameChange.Changed)
                        {
                            if (temporaryLauncherSpec == null)
                            {
                                storage.DeleteOldFormSpecification(nameChange);
                                RenameFormButtons(nameChange, storage);
                            }
                            else
                                temporaryLauncherSpec.RenameFormButtons(nameChange);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors abort the transaction and force Cancel, so AddAndEditForm does not save a
                // launcher for a failed edit.
                transaction.Abort();
                transaction.DialogResult = DialogResult.Cancel;
                ShowExceptionDialogLauncher.ShowException(ex, transactionName);
            }
            return transaction;
        }

        private UiStorage CreateStorage()
        {
            return CreateStorage(isGlobal, tabPageManager.Document, tabPageManager.Application);
        }

        /// <summary>
        /// Global tabs use file storage tied to the application; document tabs use attribute
        /// storage in the document.
        /// </summary>
        internal static UiStorage CreateStorage(bool isGlobal, Document doc, Inventor.Application app)
        {
            if (isGlobal)
                return new UiFileStorage(app);
            else
                return new UiAttributeStorage(doc);
        }

        /// <summary>
        /// When no document is open, a connector without a document is used.
        /// </summary>
        private InventorConnector CreateConnector()
        {
            if (tabPageManager.Document != null)
                return new InventorDocumentConnector(tabPageManager.Document, tabPageManager.Application);
            else
                return new InventorNoDocumentConnector(tabPageManager.Application);
        }

        /// <summary>
        /// Renames buttons in the cached launcher and saves it; RestoreLauncher then reloads the
        /// launcher from storage, replacing the cache.
        /// </summary>
        internal void RenameFormButtons(NameChange nameChange, UiStorage storage)
        {
            FormImplementation launcherSpec = GetLauncherSpec(storage);
            launcherSpec.RenameFormButtons(nameChange);
            storage.SaveFormSpecification(launcherSpec.FormSpecification);
            RestoreLauncher(storage);
        }

        /// <summary>
        /// Adds a button for the new form to a freshly loaded launcher copy and edits the form.
        /// Only on OK does the copy become the cached launcher, saved within the same transaction
        /// as the form. Returns the item count including the new button on OK and without it
        /// otherwise; a launcher with 3 items gives 4 on OK and 3 on cancel.
        /// </summary>
        internal int AddAndEditForm(string formNameToAdd)
        {
            UiStorage storage = CreateStorage();

            FormImplementation launcherSpec = new FormImplementation(storage.LoadFormSpecification(FormSpecification.LauncherUiName));

            FormButtonControlSpec formSpec = new FormButtonControlSpec();
            formSpec.Name = formNameToAdd;
            FormButtonControl newFormControl = new FormButtonControl(formSpec);
            launcherSpec.Add(newFormControl);
            // EditForm reads the form to edit from formButtonSpec, so it must point at the new
            // button first.
            formButtonSpec = newFormControl;
            UiSpecTransaction transaction = EditForm(launcherSpec, CommandResources.AddForm_DisplayName);

            try
            {
                if (transaction.DialogResult == DialogResult.OK)
                {
                    m_launcherSpec = launcherSpec;
                    SaveAndReloadLauncher(storage);
                    return m_launcherSpec.ItemCount;
                }
            }
            catch
            {
                transaction.Abort();
                throw;
            }
            finally
            {
                transaction.End();
            }

            // The unsaved new button is still in launcherSpec, so one is subtracted.
            return launcherSpec.ItemCount - 1;
        }

        /// <summary>
        /// Saves the cached launcher, then rebuilds the layout from it; used after add, paste and
        /// delete, and as the reload callback for the global refresh.
        /// </summary>
        private void SaveAndReloadLauncher(UiStorage storage)
        {
            storage.SaveFormSpecification(m_launcherSpec.FormSpecification);

            InitializeLayoutControl();

            // Always uses a document connector, whereas RestoreLauncher picks the no-document
            // connector when no document is open.
            InventorConnector connector = new InventorDocumentConnector(tabPageManager.Document, tabPageManager.Application);
            m_uiLayoutControl = new UiLayoutControl(layoutControl, m_launcherSpec, connector, contextMenuStrip, isGlobal);
        }

        /// <summary>
        /// Adds a copied form under a name not yet used in storage, with a new Guid so that it is
        /// distinct from the source form, and renames its button to match. The form spec, its state
        /// and customization, and the updated launcher are written in one transaction.
        /// </summary>
        internal void AddPastedFormSpecification(FormSpecificationForClipboard clipData)
        {
            var formSpec = clipData.FormSpecification;

            UiStorage storage = CreateStorage();

            m_launcherSpec = new FormImplementation(storage.LoadFormSpecification(FormSpecification.LauncherUiName));

            string uniqueName = UiStorageCommon.GetAvailableName(storage.UsedNames(string.Empty), formSpec.Name, true);
            if (uniqueName != formSpec.Name)
                formSpec.Name = uniqueName;
            formSpec.Guid = Guid.NewGuid();

            var formButtonSpec = clipData.FormButtonSpec;
            formButtonSpec.Name = uniqueName;
            m_launcherSpec.Add(new FormButtonControl(formButtonSpec));

            {
                UiSpecTransaction transaction = new UiSpecTransaction(isGlobal, DialogResult.OK);
                transaction.CreateTransaction(tabPageManager.Application, tabPageManager.Document, UiStrings.PasteForm);
                try
                {
                    storage.SaveFormSpecification(formSpec);
                    clipData.SaveStateAndCustomization(storage, formSpec);
                    SaveAndReloadLauncher(storage);
                }
                catch
                {
                    transaction.Abort();
                    throw;
                }
                finally
                {
                    transaction.End();
                }
            }
        }

        /// <summary>
        /// When no items are left, all UI storage is deleted and the tab page cleared; for document
        /// tabs the document is then checked for remaining iLogic objects. Callers stop when the
        /// returned count is zero instead of saving an empty launcher.
        /// </summary>
        private int DeleteLauncherStorageIfEmpty(UiStorage storage)
        {
            if (m_launcherSpec.ItemCount == 0)
            {
                storage.DeleteAll();
                tabPageManager.ClearTabPage(this);

                if (!isGlobal)
                    iLogicCentral.Instance.EventsConnector.VerifyDocHasiLogicObjects(tabPageManager.Document);
            }
            return m_launcherSpec.ItemCount;
        }

        /// <summary>
        /// Requires m_launcherSpec to be loaded. An emptied launcher deletes storage; otherwise the
        /// launcher is saved and rebuilt.
        /// </summary>
        private void DeleteUiSpec(UiElement spec, UiStorage storage)
        {
            m_launcherSpec.Remove(spec);
            int itemCount = DeleteLauncherStorageIfEmpty(storage);
            if (itemCount == 0)
                return;
            SaveAndReloadLauncher(storage);
        }

        /// <summary>
        /// The form spec is loaded only to close any open instance of the form; then the spec and
        /// its button are deleted.
        /// </summary>
        private void DeleteFormButton(UiElement spec, UiStorage storage)
        {
            InventorDocumentConnector connector = new InventorDocumentConnector(tabPageManager.Document, tabPageManager.Application);
            FormSpecification formSpec = storage.LoadFormSpecification(spec.Name);
            connector.CloseForm(formSpec);
            storage.DeleteFormSpecification(spec.Name);
            DeleteUiSpec(spec, storage);
        }

        /// <summary>
        /// Runs the delete action, DeleteFormButton or DeleteUiSpec, inside one transaction that is
        /// ended on success and aborted and rethrown on failure.
        /// </summary>
        private void DeleteLauncherElement(UiElement spec, Action<UiElement, UiStorage> delete, string transactionName)
        {
            UiStorage storage = CreateStorage();

            {
                UiSpecTransaction transaction = new UiSpecTransaction(isGlobal, DialogResult.OK);
                transaction.CreateTransaction(tabPageManager.Application, tabPageManager.Document, transactionName);

                try
                {
                    delete(spec, storage);
                }
                catch
                {
                    transaction.Abort();
                    throw;
                }
                finally
                {
                    transaction.End();
                }
            }
        }

        /// <summary>
        /// RenameRule returns a collection of form Guids, and the layout is rebuilt only when the
        /// launcher's Guid is among them. Off the layout control's thread, the rebuild is deferred
        /// through requiresRestore.
        /// </summary>
        private void IlogicBrowserNodeOperations_RuleRenamed(object sender, RuleRenamedEventArgs e)
        {
            var oldFormGuids = UiAttributeStorageOperations.RenameRule(e.Document, e.OldName, e.NewName);
            if (m_launcherSpec != null)
            {
                // Without a layout nothing is shown, so no rebuild is needed.
                bool needToUpdate = layoutControl != null && oldFormGuids.Contains(m_launcherSpec.Guid);
                if (needToUpdate)
                {
                    if (!layoutControl.InvokeRequired)
                    {
                        RestoreLauncher(CreateStorage());
                    }
                    else
                    {
                        requiresRestore = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shows a Yes/No/Cancel warning prompt with both the modal and the session restriction
        /// flags combined.
        /// </summary>
        internal static DialogResult SaveFormChangesPrompter()
        {
            PromptMessageRestrictionsEnum restrictions = PromptMessageRestrictionsEnum.kPromptModalMessageRestriction | PromptMessageRestrictionsEnum.kPromptSessionMessageRestriction;
            return PromptUtil.ShowPrompt(StringsA1.SaveChangesToTheFormQuestion, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, restrictions);
        }

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed members are released only when called from Dispose(); unsubscribing matters
        /// because a static event keeps its subscribers reachable.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                    if (layoutControl != null)
                        layoutControl.Dispose();
                    contextMenuStrip.Dispose();
                    if (!isGlobal)
                        IlogicBrowserNodeOperations.RuleRenamed -= IlogicBrowserNodeOperations_RuleRenamed;
                }
            }
            disposed = true;
        }
        #endregion
    }
}
