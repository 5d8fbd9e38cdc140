using System;
using System.Windows.Forms;
using Inventor;

namespace iLogic.RuleStorage
{
    /// <summary>
    /// A copy of a rule's name, text and options, as placed on the clipboard.
    /// </summary>
    [Serializable]
    public class RuleForClipboard
    {
        #region Public Properties

        public string Name { get; set; }
        public string Text { get; set; }
        public RuleOptions RuleOptions { get; set; }

        /// <summary>
        /// This is the full type name, which identifies the clipboard format. Renaming the class or
        /// its namespace changes it.
        /// </summary>
        public static string FormatName
        {
            get
            {
                return typeof(RuleForClipboard).FullName;
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Takes name, text and options from the given rule.
        /// </summary>
        internal RuleForClipboard(ILmiRule rule)
        {
            this.Name = rule.Name;
            this.Text = rule.RuleText;
            this.RuleOptions = rule.RuleOptions;
        }

        #endregion
    }
}
