namespace Autodesk.iLogic.Core.iLogicRule
{
    /// <summary>
    /// What a form's rule button reaches its rule through.
    /// </summary>
    internal abstract class RuleConnector
    {
        /// <summary>
        /// Opens the rule editor on the named rule.
        /// </summary>
        internal abstract void EditRule(string ruleName);
    }
}
