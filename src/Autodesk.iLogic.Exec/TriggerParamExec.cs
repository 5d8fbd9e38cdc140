using Inventor;

namespace Autodesk.iLogic.Exec
{
    /// <summary>
    /// The document's rule trigger iTrigger0: a number that is changed to make the document's
    /// rules run again. It is kept in an attribute set of the document.
    /// </summary>
    internal static class TriggerParamExec
    {
        private const string SetName = "iLogicTrigger";
        private const string TriggerName = "iTrigger0";

        /// <summary>
        /// Adds the trigger (0) to the document if it has none; otherwise adds one to it, unless
        /// the value is to be kept.
        /// </summary>
        internal static void AddOrIncrementTrigger(Document doc, bool keepExistingValue)
        {
            AttributeSets sets = doc.AttributeSets;
            AttributeSet set = sets.get_NameIsUsed(SetName) ? sets[SetName] : sets.Add(SetName);
            if (!set.get_NameIsUsed(TriggerName))
                set.Add(TriggerName, 0);
            else if (!keepExistingValue)
                set[TriggerName].Value = (int)set[TriggerName].Value + 1;
        }
    }
}
