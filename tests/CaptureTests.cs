/*
 * Checks the rule code that capturing the state of a part, an assembly or a drawing writes for
 * selected browser nodes, and which capture entries the menu offers for a selection. Each test
 * builds a small model in a test host, passes browser nodes to CaptureIntoRule and compares its
 * text, with line ends made \n, against the exact or contained lines expected. Frame builds the
 * shared assembly: one part with user parameters, two occurrences of it, a mate constraint and a
 * rectangular pattern.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Inventor;
using Xunit;

namespace iLogic.Tests
{
	public class CaptureTests
	{
		private const string Capture = "Capture Current State";

		private static BrowserNode Node(Document doc, params string[] labels)
		{
			// Starts at the top node of the document's first browser pane and walks down one label
			// at a time; a missing label makes First throw.
			BrowserNode node = doc.BrowserPanes[1].TopNode;
			foreach (string label in labels)
				node = node.BrowserNodes.Cast<BrowserNode>().First(n => n.BrowserNodeDefinition.Label == label);
			return node;
		}

		private static string Captured(Document doc, string menuItem, string editorText, params object[] nodes) => Captured(doc, false, menuItem, editorText, nodes);

		private static string Captured(Document doc, bool dynaCompo, string menuItem, string editorText, params object[] nodes)
		{
			// The dynaCompo flag goes straight to CaptureIntoRule; true switches parameters of a
			// component to the Parameter(component, name) form checked in the driver test.
			var capture = new CaptureIntoRule(doc, new RuleEvalContainer(null, doc, new RuleEvalErrorList()), dynaCompo, null, 0, menuItem, editorText);
			foreach (object node in nodes)
				capture.CaptureParametersFromInventorNode(node);
			// A copy of CollectedConstraints is walked, so the loop is not broken if capturing
			// changes that collection.
			foreach (AssemblyConstraint constraint in capture.CollectedConstraints.ToList())
				capture.CaptureParametersFromInvObject(constraint, false);
			// Line ends become \n so the expected strings hold whatever line ending the capture
			// writes.
			return capture.Text.Replace("\r\n", "\n");
		}

		private static AssemblyDocument Frame(TestHost host)
		{
			var user = host.Part.ComponentDefinition.Parameters.UserParameters;
			user.AddByExpression("Width", "50 mm", "mm");
			// Length becomes a multi-value parameter whose list holds 100 mm and a bare 200.
			user.AddByExpression("Length", "100 mm", "mm").ExpressionList.SetExpressionList(new[] { "100 mm", "200" });
			user.AddByExpression("Material", "\"Steel\"", "Text");
			// Width, added before Length, now depends on it, which decides the order of their
			// captured lines.
			user["Width"].Expression = "Length / 2";
			var assy = (AssemblyDocument)host.App.Documents.Add(DocumentTypeEnum.kAssemblyDocumentObject, Path.Combine(host.Folder, "Frame.iam"));
			var def = assy.ComponentDefinition;
			var one = def.Occurrences.Add(host.Part.FullFileName);
			one.Grounded = true;
			// The 5 shows up as position {50, 0, 0} in the captured Components.Add line.
			var two = def.Occurrences.Add(host.Part.FullFileName, 5);
			WorkPlane xy = host.Part.ComponentDefinition.WorkPlanes["XY Plane"];
			def.Constraints.Add<MateConstraint>(one, xy, two, xy, "0 mm");
			def.OccurrencePatterns.AddRectangularPattern(new[] { two }, 3, "60 mm");
			return assy;
		}

		[Fact]
		public void UserParametersComeInDependencyOrderWithListsAndQuotedText()
		{
			using (var host = new TestHost())
			{
				Frame(host);
				// The list is set before the value it lists, the text item 100 mm is quoted while
				// 200 is not, and Width follows Length, which drives it.
				Assert.Equal("\n' ***User Parameters***\nMultiValue.SetList(\"Length\", \"100 mm\", 200)\nLength = 100 mm\nMaterial = \"Steel\"\nWidth = Length / 2\n",
					Captured(host.Part, Capture, "", host.Part.ComponentDefinition.Parameters.UserParameters));
			}
		}

		[Fact]
		public void FeaturesGiveIsActiveThenParametersAndModelStatesTheActiveOne()
		{
			using (var host = new TestHost())
			{
				var def = host.Part.ComponentDefinition;
				var model = def.Parameters.ModelParameters;
				def.Features.Add(ObjectTypeEnum.kExtrudeFeatureObject, "Extrusion1", model.AddByExpression("d0", "10 mm", "mm")).Suppressed = true;
				def.Features.AddThread("Thread1", "M8x1.25", model.AddByExpression("d1", "asin(0.5) * 1 mm", "mm"));
				def.ModelStates.Add("Large");
				string features = "\n' ***Extrusion1***\nFeature.IsActive(\"Extrusion1\") = False\nd0 = 10 mm\n"
					+ "\n' ***Thread1***\nFeature.IsActive(\"Thread1\") = True\nParameter(\"d1\") = \"asin(0.5) * 1 mm\"\nFeature.ThreadDesignation(\"Thread1\") = \"M8x1.25\"\n";
				// The features block comes twice, once from the part's top node and once from the
				// two feature nodes; Extrusion1 is inactive because it was suppressed, d1 is set
				// as a quoted expression, and only the active model state is written as code, the
				// other as a comment.
				Assert.Equal(features + features + "ThisDoc.ActiveModelState = ThisDoc.PrimaryModelStateName\n' ThisDoc.ActiveModelState = \"Large\"\n",
					Captured(host.Part, Capture, "", Node(host.Part), Node(host.Part, "Extrusion1"), Node(host.Part, "Thread1"), Node(host.Part, "Model States")));
			}
		}

		[Fact]
		public void MenuEntriesFollowTheSelection()
		{
			using (var host = new TestHost())
			{
				var assy = Frame(host);
				// The family's key columns are Size and Length, and its row names Bolt.ipt, the
				// file of the part added next, so the bolt occurrence counts as a content member.
				var family = host.App.ContentCenter.AddFamily("Hex Bolts", false, "Size", "Length");
				family.AddRow(Path.Combine(host.Folder, "Bolt.ipt"), "M8 x 20", "M8", "20");
				host.App.Documents.Add(DocumentTypeEnum.kPartDocumentObject, Path.Combine(host.Folder, "Bolt.ipt"));
				assy.ComponentDefinition.Occurrences.Add(Path.Combine(host.Folder, "Bolt.ipt"));
				var drawing = (DrawingDocument)host.App.Documents.Add(DocumentTypeEnum.kDrawingDocumentObject, Path.Combine(host.Folder, "Plate.idw"));
				// The 15 and 10 come out as position {150, 100} in the captured DrawingViews line.
				drawing.Sheets.Add().DrawingViews.AddBaseView(host.Part, 15, 10, 1);

				List<string> Menu(Document doc, params BrowserNode[] nodes) => new CaptureIntoRule(doc).GetMenuItems(nodes.Cast<object>().ToList());
				string isActive = Capture + " (IsActive)";
				Assert.Equal(new[] { isActive, Capture + " (Components.Add)", Capture + " (Components Constraints.Add)" }, Menu(assy, Node(assy, "Part1:1")));
				Assert.Equal(new[] { isActive, Capture + " (Components.Add by Designation)", Capture + " (Components.Add by Key Columns)" }, Menu(assy, Node(assy, "Bolt:1")));
				Assert.Equal(new[] { isActive, Capture + " (Patterns.Add)" }, Menu(assy, Node(assy, "Component Pattern 1:1")));
				Assert.Equal(new[] { isActive, Capture + " (Constraints.Add)" }, Menu(assy, Node(assy, "Relationships", "Mate:1")));
				// With an occurrence and a constraint selected together, only the IsActive entry
				// is left, the one both offer on their own.
				Assert.Equal(new[] { isActive }, Menu(assy, Node(assy, "Part1:1"), Node(assy, "Relationships", "Mate:1")));
				Assert.Equal(new[] { Capture }, Menu(assy, Node(assy, "Part1:1", "Origin", "XY Plane")));
				// A sheet alone offers the DrawingViews entry; adding one of its views to the
				// selection falls back to the plain entry.
				Assert.Equal(new[] { Capture + " - DrawingViews" }, Menu(drawing, Node(drawing, "Sheet:1")));
				Assert.Equal(new[] { Capture }, Menu(drawing, Node(drawing, "Sheet:1"), Node(drawing, "Sheet:1", "VIEW1")));
				Assert.Equal("DrawingViews.Add(\"Sheet:1\", \"VIEW1\", \"Part1.ipt\", position:={150, 100}, scale:=1)\n",
					Captured(drawing, Capture + " - DrawingViews", "", Node(drawing, "Sheet:1", "VIEW1")));
			}
		}

		[Fact]
		public void IsActiveAndAddCaptureOfComponentsConstraintsAndPatterns()
		{
			using (var host = new TestHost())
			{
				var assy = Frame(host);
				var def = assy.ComponentDefinition;
				def.Occurrences[2].Suppressed = true;
				var flush = def.Constraints.Add<FlushConstraint>(def.Occurrences[1], host.Part.ComponentDefinition.WorkPlanes["YZ Plane"], def.Occurrences[3], host.Part.ComponentDefinition.WorkPlanes["YZ Plane"], "0 mm");
				def.iMateResults.AddComposite("iComposite:1", def.iMateResults.Add("iMate:1", flush));
				def.Joints.AddRotational(def.Occurrences[1], def.Occurrences[2], "30 deg").Suppressed = true;
				// Part1:2 and the joint were suppressed, so their IsActive lines are False; the
				// mate and the iComposite built from the flush constraint are True.
				Assert.Equal("Component.IsActive(\"Part1:2\") = False\nConstraint.IsActive(\"Mate:1\") = True\nConstraint.IsActive(\"iComposite:1\") = True\nJoint.IsActive(\"Rotational:1\") = False\n",
					Captured(assy, Capture + " (IsActive)", "", Node(assy, "Part1:2"), Node(assy, "Relationships", "Mate:1"), Node(assy, "Relationships", "iComposite:1"), Node(assy, "Relationships", "Rotational:1")));

				def.Occurrences[2].Suppressed = false;
				// The editor text already declares PART1FILE, and the captured code names its file
				// variable part1File1, which VB, ignoring letter case, does not take for the same
				// name.
				Assert.Equal("Dim part1File1 = \"Part1.ipt\"\n"
					+ "Components.Add(\"Part1:1\", part1File1, position:={0, 0, 0}, grounded:=True)\n"
					+ "Components.Add(\"Part1:2\", part1File1, position:={50, 0, 0}, grounded:=False)\n"
					+ "Patterns.AddRectangular(\"Component Pattern 1:1\", {\"Part1:2\"}, count:=3, offset:=60 mm)\n"
					+ "Constraints.AddMate(\"Mate:1\", \"Part1:1\", \"XY Plane\", \"Part1:2\", \"XY Plane\", offset:=0 mm)\n",
					Captured(assy, Capture + " (Components Constraints.Add)", "Dim PART1FILE = 0\n", Node(assy)));
			}
		}

		[Fact]
		public void DriversInAnotherPartArePrefixedWholeNamesOnlyByFileOrComponent()
		{
			using (var host = new TestHost())
			{
				var assy = Frame(host);
				var user = host.Part.ComponentDefinition.Parameters.UserParameters;
				user.AddByExpression("xLength", "3 mm", "mm");
				user["Width"].Expression = "Length + xLength";
				string text = Captured(assy, Capture, "", Node(assy, "Part1:1", "User Parameters"));
				// Inside the assembly each driver in Width is prefixed by the part file, and
				// xLength is prefixed as one name, not split around the Length it contains.
				Assert.Contains("\nParameter(\"Part1.ipt\", \"Width\") = Part1.ipt.Length + Part1.ipt.xLength\n", text);
				Assert.Contains("MultiValue.SetList(\"Part1.ipt.Length\", \"100 mm\", 200)\nParameter(\"Part1.ipt\", \"Length\") = 100 mm\n", text);
				// With dynaCompo true the same drivers are read through the component Part1:1
				// instead of the file.
				text = Captured(assy, true, Capture, "", Node(assy, "Part1:1", "User Parameters"));
				Assert.Contains("\nParameter(\"Part1:1\", \"Width\") = Parameter(\"Part1:1\", \"Length\") + Parameter(\"Part1:1\", \"xLength\")\n", text);
				Assert.Contains("MultiValue.SetListInComponent(\"Part1:1\", \"Length\", \"100 mm\", 200)\n", text);
			}
		}

		[Fact]
		public void ExpressionForVbRenamesFunctionsAndSeparators()
		{
			// sign becomes sign0, log becomes log10 and the argument separator ; becomes , for VB.
			Assert.Equal("sign0(a) + log10(b) + max(a,b)", CaptureIntoRule.ExpressionForVb("sign(a) + log(b) + max(a;b)"));
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			try
			{
				// Under a culture with a decimal comma, 2,5 inside max(...;...) is read as 2.5,
				// since ; separates the arguments; the old culture is restored in finally so later
				// tests on this thread keep it.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
				Assert.Equal("max(2.5 mm,3)", CaptureIntoRule.ExpressionForVb("max(2,5 mm;3)"));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}
	}
}
