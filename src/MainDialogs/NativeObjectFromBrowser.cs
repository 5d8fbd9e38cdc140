using System;
using System.Collections.Generic;
using Inventor;
using iLogic.Utility;

namespace iLogic.MainDialogs
{
    /// <summary>
    /// The model object behind a node of the host's browser.
    /// </summary>
    internal class NativeObjectFromBrowser
    {
        internal NativeObjectFromBrowser(BrowserNode node)
        {
            Node = node;
            NativeObject = node.NativeObject;
        }

        internal BrowserNode Node { get; }

        /// <summary>
        /// The object the node shows; null for a folder.
        /// </summary>
        internal object NativeObject { get; }
    }

    /// <summary>
    /// The model object behind a browser node with the occurrences it is shown under: an object of
    /// a part shown under an occurrence belongs to that occurrence.
    /// </summary>
    internal class NativeObjectFromBrowserWithComponent : NativeObjectFromBrowser
    {
        internal NativeObjectFromBrowserWithComponent(BrowserNode node) : base(node)
        {
            for (BrowserNode parent = node.Parent; parent != null; parent = parent.Parent)
            {
                if (parent.NativeObject is ComponentOccurrence occ)
                {
                    ContainingOccurrencePath.Insert(0, occ);
                }
            }
        }

        /// <summary>
        /// The occurrences the node is shown under, the outermost first.
        /// </summary>
        internal List<ComponentOccurrence> ContainingOccurrencePath { get; } = new List<ComponentOccurrence>();

        /// <summary>
        /// The innermost occurrence the node is shown under; null for an object of the document.
        /// </summary>
        internal ComponentOccurrence ContainingOccurrence
        {
            get { return ContainingOccurrencePath.Count == 0 ? null : ContainingOccurrencePath[ContainingOccurrencePath.Count - 1]; }
        }

        /// <summary>
        /// True when the object itself is suppressed.
        /// </summary>
        internal bool IsSuppressed
        {
            get { return CadObjectUtil.GetPropertyValue(NativeObject, "Suppressed") is bool suppressed && suppressed; }
        }

        /// <summary>
        /// Calls the action for each child node that shows an object; folders among the children are
        /// looked into.
        /// </summary>
        internal void InvokeOnChildren(Action<NativeObjectFromBrowserWithComponent> action)
        {
            foreach (BrowserNode child in Node.BrowserNodes)
            {
                var nofb = new NativeObjectFromBrowserWithComponent(child);
                if (nofb.NativeObject == null)
                {
                    nofb.InvokeOnChildren(action);
                }
                else
                {
                    action(nofb);
                }
            }
        }
    }
}
