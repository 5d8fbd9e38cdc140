// Replacement of the UI Automation support library (namespace Autodesk.AdUiaSupport): accessible
// objects that give a window its automation id, and the parent window look-up, done through WinForms.
using System;
using System.Windows.Forms;

namespace Autodesk.AdUiaSupport
{
	public abstract class UiaAccessibleObjectBase : Control.ControlAccessibleObject
	{
		private readonly UiaAccessibleObjectBase m_parent;

		protected UiaAccessibleObjectBase(Control owner, UiaAccessibleObjectBase parent) : base(owner)
		{
			m_parent = parent;
		}

		public string AutomationId => GetAutomationIdCore();

		public override AccessibleObject Parent => m_parent ?? base.Parent;

		protected virtual string GetAutomationIdCore() => Owner.Name;
	}

	public class FormAccessible : UiaAccessibleObjectBase
	{
		public FormAccessible(Form form, UiaAccessibleObjectBase parent) : base(form, parent)
		{
		}
	}

	public static class User32Api
	{
		public static IntPtr GetParent(IntPtr hWnd)
		{
			Control control = Control.FromHandle(hWnd);
			Control parent = (control as Form)?.Owner ?? control?.Parent;
			return parent?.Handle ?? IntPtr.Zero;
		}
	}
}
