using DevExpress.XtraLayout;

namespace Autodesk.iLogic.UiBuilder
{
    internal static class LayoutControlFactory
    {
        internal static LayoutControl CreateLayoutControl()
        {
            return new LayoutControl { Name = "launcherLayoutControl" };
        }
    }
}
