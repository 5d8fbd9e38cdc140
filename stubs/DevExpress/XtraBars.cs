// Replacement of the commercial control suite's bar and docking controller (namespace
// DevExpress.XtraBars): the caption fonts the dock panels of the dock managers using it show.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
	public class DockingAppearances
	{
		internal DockingAppearances()
		{
		}

		public AppearanceObject PanelCaption { get; } = new AppearanceObject();

		public AppearanceObject PanelCaptionActive { get; } = new AppearanceObject();
	}

	public class BarAndDockingController : Component
	{
		public BarAndDockingController(IContainer container)
		{
			container.Add(this);
			AppearancesDocking.PanelCaption.Changed += (s, e) => Changed?.Invoke(this, e);
			AppearancesDocking.PanelCaptionActive.Changed += (s, e) => Changed?.Invoke(this, e);
		}

		public DockingAppearances AppearancesDocking { get; } = new DockingAppearances();

		internal event EventHandler Changed;
	}
}
