using Autodesk.iLogic.Core.iLogicRule;
using Autodesk.iLogic.UiBuilderCore.Data;

namespace Autodesk.iLogic.UiBuilderCore
{
    /// <summary>
    /// A button that runs a rule; its name is the rule's name.
    /// </summary>
    internal class iLogicRuleControl : UiElement
    {
        internal iLogicRuleControl(iLogicRuleControlSpec spec) : base(spec)
        {
        }

        /// <summary>
        /// Opens the rule editor on this button's rule.
        /// </summary>
        internal void EditRule(RuleConnector connector)
        {
            connector.EditRule(Name);
        }
    }
}
