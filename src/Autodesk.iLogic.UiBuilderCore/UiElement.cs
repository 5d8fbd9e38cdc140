using Autodesk.iLogic.UiBuilderCore.Data;

namespace Autodesk.iLogic.UiBuilderCore
{
    /// <summary>
    /// An item of a form in use, over its spec.
    /// </summary>
    internal class UiElement
    {
        internal UiElement(UiElementSpec spec)
        {
            Spec = spec;
        }

        internal UiElementSpec Spec { get; }

        internal string Name
        {
            get { return Spec.Name; }
            set { Spec.Name = value; }
        }
    }
}
