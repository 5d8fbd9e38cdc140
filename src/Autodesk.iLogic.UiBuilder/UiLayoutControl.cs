/*
 * Builds the launcher's buttons in a DevExpress layout control and routes their clicks through the
 * connector, which can be swapped later through the settable InventorConnector property. Each form
 * click makes a new storage, global or document according to the flag, so the form opens with its
 * current stored spec.
 */
using System;
using System.Windows.Forms;
using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.UiBuilderCore;
using Autodesk.iLogic.UiBuilderCore.Storage;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using iLogic.UiBuilderConnect;

namespace Autodesk.iLogic.UiBuilder
{
	/// <summary>
	/// Fills a layout control with a button per launcher item, its Tag the item: a form button opens
	/// its form, a rule button runs its rule.
	/// </summary>
	internal class UiLayoutControl
	{
		private readonly bool m_isGlobal;

		internal UiLayoutControl(LayoutControl layoutControl, FormImplementation launcherSpec, InventorConnector connector, CommonContextMenuStrip contextMenuStrip, bool isGlobal)
		{
			InventorConnector = connector;
			m_isGlobal = isGlobal;
			layoutControl.ContextMenuStrip = contextMenuStrip;
			foreach (UiElement element in launcherSpec.Elements)
			{
				// The element in Tag is what Button_Click reads back to choose between opening a
				// form and running a rule.
				var button = new SimpleButton { Text = element.Name, Tag = element, ContextMenuStrip = contextMenuStrip, Height = 30 };
				button.Click += Button_Click;
				layoutControl.Controls.Add(button);
			}
		}

		internal InventorConnector InventorConnector { get; set; }

		private void Button_Click(object sender, EventArgs e)
		{
			var element = (UiElement)((Control)sender).Tag;
			// Any element that is not a form button is run as a rule by its name.
			if (element is FormButtonControl)
			{
				UiStorage storage = UiLauncherTabPage.CreateStorage(m_isGlobal, InventorConnector.Document, InventorConnector.Application);
				InventorConnector.ShowForm(storage.LoadFormSpecification(element.Name), storage);
			}
			else
				InventorConnector.RunRule(element.Name);
		}
	}

	internal static class LayoutControlFactory
	{
		internal static LayoutControl CreateLayoutControl()
		{
			return new LayoutControl { Name = "launcherLayoutControl" };
		}
	}
}
