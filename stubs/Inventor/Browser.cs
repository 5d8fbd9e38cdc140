// Stand-in for the CAD host's model browser (namespace Inventor): the panes of a document and their
// tree of nodes, built from the document's model each time a pane's top node is asked for. Every node
// shows one blank placeholder icon.
using System;
using System.Drawing;

namespace Inventor
{
	public partial class Document
	{
		public BrowserPanes BrowserPanes => new BrowserPanes(this);
	}

	public class BrowserPanes : HostCollection<BrowserPane>
	{
		internal BrowserPanes(Document doc)
		{
			// Part documents get the assembly pane name here too, though the host names a part's
			// model pane PmDefault.
			Items.Add(new BrowserPane(doc, doc is DrawingDocument ? "DlHierarchy" : "AmBrowserArrangement"));
		}
	}

	public class BrowserPane
	{
		private readonly Document m_doc;

		internal BrowserPane(Document doc, string internalName)
		{
			m_doc = doc;
			InternalName = internalName;
		}

		public string InternalName { get; }

		public BrowserNode TopNode
		{
			get
			{
				if (m_doc is DrawingDocument drawing)
				{
					var top = new BrowserNode(null, drawing.DisplayName, drawing);
					AddParameters(top, drawing.Parameters);
					foreach (Sheet sheet in drawing.Sheets)
					{
						var sheetNode = new BrowserNode(top, sheet.Name, sheet);
						foreach (DrawingView view in sheet.DrawingViews)
							new BrowserNode(sheetNode, view.Name, view);
					}
					return top;
				}
				var definition = m_doc is PartDocument part ? (ComponentDefinition)part.ComponentDefinition : ((AssemblyDocument)m_doc).ComponentDefinition;
				var node = new BrowserNode(null, m_doc.DisplayName, definition);
				AddDefinition(node, definition);
				return node;
			}
		}

		private static void AddParameters(BrowserNode node, Parameters parameters)
		{
			new BrowserNode(node, "User Parameters", parameters.UserParameters);
			new BrowserNode(node, "Model Parameters", parameters.ModelParameters);
			new BrowserNode(node, "Reference Parameters", parameters.ReferenceParameters);
		}

		private static void AddDefinition(BrowserNode node, ComponentDefinition definition)
		{
			AddParameters(node, definition.Parameters);
			var states = new BrowserNode(node, "Model States", null);
			foreach (ModelState state in definition.ModelStates)
				new BrowserNode(states, state.Name, state);
			var origin = new BrowserNode(node, "Origin", null);
			foreach (WorkPlane plane in definition.WorkPlanes)
				new BrowserNode(plane.IsCoordinateSystemElement ? origin : node, plane.Name, plane);
			foreach (Sketch sketch in definition.Sketches)
				new BrowserNode(node, sketch.Name, sketch);
			foreach (PartFeature feature in definition.Features)
				new BrowserNode(node, feature.Name, feature);
			if (!(definition is AssemblyComponentDefinition assembly))
				return;
			var relationships = new BrowserNode(node, "Relationships", null);
			foreach (AssemblyConstraint constraint in assembly.Constraints)
			{
				if (!constraint.ResultOfiMate)
					new BrowserNode(relationships, constraint.Name, constraint);
			}
			foreach (iMateResult result in assembly.iMateResults)
			{
				if (result.ParentComposite == null)
					new BrowserNode(relationships, result.Name, result);
			}
			foreach (AssemblyJoint joint in assembly.Joints)
				new BrowserNode(relationships, joint.Name, joint);
			foreach (ComponentOccurrence occ in assembly.Occurrences)
			{
				if (!occ.IsPatternElement)
					AddOccurrence(node, occ);
			}
			foreach (OccurrencePattern pattern in assembly.OccurrencePatterns)
			{
				var patternNode = new BrowserNode(node, pattern.Name, pattern);
				foreach (OccurrencePatternElement element in pattern.OccurrencePatternElements)
				{
					foreach (ComponentOccurrence occ in element.Occurrences)
						AddOccurrence(patternNode, occ);
				}
			}
		}

		private static void AddOccurrence(BrowserNode parent, ComponentOccurrence occ)
		{
			var node = new BrowserNode(parent, occ.Name, occ);
			if (occ.Definition != null)
				AddDefinition(node, occ.Definition);
		}
	}

	public class BrowserNode
	{
		internal BrowserNode(BrowserNode parent, string label, object nativeObject)
		{
			Parent = parent;
			NativeObject = nativeObject;
			BrowserNodeDefinition = new NativeBrowserNodeDefinition(label);
			parent?.BrowserNodes.Items.Add(this);
		}

		public BrowserNode Parent { get; }

		public object NativeObject { get; }

		public BrowserNodeDefinition BrowserNodeDefinition { get; }

		public BrowserNodesEnumerator BrowserNodes { get; } = new BrowserNodesEnumerator();
	}

	public class BrowserNodesEnumerator : HostCollection<BrowserNode>
	{
	}

	public class BrowserNodeDefinition
	{
		internal BrowserNodeDefinition(string label)
		{
			Label = label;
		}

		public string Label { get; }
	}

	public class NativeBrowserNodeDefinition : BrowserNodeDefinition
	{
		private static readonly Lazy<stdole.IPictureDisp> s_blankIcon = new Lazy<stdole.IPictureDisp>(() => new IconPicture(new Bitmap(16, 16)));

		internal NativeBrowserNodeDefinition(string label) : base(label)
		{
		}

		public stdole.IPictureDisp Icon => s_blankIcon.Value;

		public stdole.IPictureDisp ExpandedIcon => s_blankIcon.Value;

		private sealed class IconPicture : stdole.IPictureDisp
		{
			internal IconPicture(Bitmap bitmap)
			{
				Handle = bitmap.GetHicon().ToInt64();
			}

			public long Handle { get; }
		}
	}
}
