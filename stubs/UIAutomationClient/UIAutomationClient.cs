// Replacement of the UI Automation client library (namespace UIAutomationClient): the element of a
// window handle, whose automation id is the name of the WinForms control with that handle.
using System;
using System.Windows.Forms;

namespace UIAutomationClient
{
	public interface IUIAutomationElement
	{
		string CurrentAutomationId { get; }
	}

	public class CUIAutomation
	{
		public IUIAutomationElement ElementFromHandle(IntPtr hwnd)
		{
			return new ControlElement(hwnd);
		}

		private class ControlElement : IUIAutomationElement
		{
			private readonly IntPtr m_handle;

			internal ControlElement(IntPtr handle)
			{
				m_handle = handle;
			}

			public string CurrentAutomationId
			{
				get
				{
					Control control = Control.FromHandle(m_handle);
					if (control == null)
						throw new InvalidOperationException("No window has the handle " + m_handle + ".");
					return control.Name;
				}
			}
		}
	}
}
