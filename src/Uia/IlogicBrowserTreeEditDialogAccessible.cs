/*
 * Supplies UI Automation data for the iLogic browser tree edit dialog and rejects any other form
 * type. Its automation id is the owner window's automation id followed by "|".
 */
using System;
using System.Windows.Forms;

using Autodesk.AdUiaSupport;

using UIAutomationClient;

namespace iLogic.Uia
{
    [System.CLSCompliant(false)]
    class IlogicBrowserTreeEditDialogAccessible : FormAccessible
    {
        public IlogicBrowserTreeEditDialogAccessible(Form form, UiaAccessibleObjectBase parent) : base(form, parent)
        {
            if (!(form is IlogicBrowserTreeEditDialog))
                throw new ArgumentException("form is not IlogicBrowserTreeEditDialog type");

            // With no owner window, or when reading the owner's id throws, the id stays null and
            // GetAutomationIdCore returns just "|".
            IntPtr ownerHandle = User32Api.GetParent(form.Handle);

            if (ownerHandle != IntPtr.Zero)
            {
                CUIAutomation uia = new CUIAutomation();
                IUIAutomationElement element = uia.ElementFromHandle(ownerHandle);
                try
                {
                    _dockPanelAutomationId = element.CurrentAutomationId;
                }
                catch
                {
                    // ignore. just use the underlying win32 behavior so we create a decent control
                }
            }
        }
        #region AccessibileObject Overrides
        protected override string GetAutomationIdCore()
        {
            return _dockPanelAutomationId + "|";
        }
        #endregion

        private string _dockPanelAutomationId;
    }
}
