using System;
using System.Collections.Generic;
using Inventor;
using iLogic.Utility;

namespace iLogic.MainDialogs
{
	/// <summary>The model object behind a node of the host's browser.</summary>
	internal class NativeObjectFromBrowser
	{
		internal NativeObjectFromBrowser(BrowserNode node)
		{
			Node = node;
			NativeObject = node.NativeObject;
		}

		internal BrowserNode Node { get; }

		internal object NativeObject { get; }

		internal ObjectTypeEnum InventorType
		{
			get { return CadObjectUtil.GetObjectType(NativeObject); }
		}

		/// <summary>
		/// True for a node the Edit Rule dialog's trees show: not a parameters node (the dialog adds its
		/// own), and in the components tree only components, patterns, relationships and model states with
		/// their folders.
		/// </summary>
		internal bool WantedInRuleEditor(bool componentsTree)
		{
			object obj = NativeObject;
			if (obj is UserParameters || obj is ModelParameters || obj is ReferenceParameters)
				return false;
			return !componentsTree || obj == null || obj is ComponentDefinition || obj is ComponentOccurrence || obj is OccurrencePattern
				|| obj is AssemblyConstraint || obj is iMateResult || obj is AssemblyJoint || obj is ModelState;
		}

		/// <summary>A folder is of interest when it holds a node the tree shows.</summary>
		internal BrowserNodeInterest IsInteresting(bool componentsTree)
		{
			if (NativeObject != null)
				return BrowserNodeInterest.InterestingToUs;
			foreach (BrowserNode child in Node.BrowserNodes)
			{
				var nofb = new NativeObjectFromBrowser(child);
				if (nofb.WantedInRuleEditor(componentsTree) && nofb.IsInteresting(componentsTree) != BrowserNodeInterest.UninterestingToUs)
					return BrowserNodeInterest.NativeNullButChildrenNotNull;
			}
			return BrowserNodeInterest.UninterestingToUs;
		}

		internal bool WantExpandInRuleEditor
		{
			get { return !(NativeObject is Sketch || NativeObject is PartFeature || NativeObject is WorkPlane); }
		}
	}

	internal enum BrowserNodeInterest
	{
		UninterestingToUs,
		InterestingToUs,
		NativeNullButChildrenNotNull,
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

		internal List<ComponentOccurrence> ContainingOccurrencePath { get; } = new List<ComponentOccurrence>();

		internal ComponentOccurrence ContainingOccurrence
		{
			get { return ContainingOccurrencePath.Count == 0 ? null : ContainingOccurrencePath[ContainingOccurrencePath.Count - 1]; }
		}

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
