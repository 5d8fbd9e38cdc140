/*
 * Builds a sample model in a host application inside a temp folder, stores rules and forms on it,
 * then activates the add-in and runs the host's main window until it closes. The order matters:
 * the project is activated before any document is added, and the documents, rules and forms all
 * exist before the add-in is activated. The external rule folder is set only after activation, and
 * the add-in is deactivated once the window loop ends.
 */
using System;
using System.IO;
using Autodesk.iLogic.Core;
using Autodesk.iLogic.Core.UiBuilderStorage;
using Autodesk.iLogic.UiBuilderCore.Data;
using Autodesk.iLogic.UiBuilderCore.Storage;
using iLogic.RuleStorage;
using Inventor;

namespace iLogicHost
{
	/// <summary>
	/// The host's part: makes the stand-in application and its sample documents, loads the add-in
	/// and runs the main window.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			// CreateDirectory does nothing when the folder already exists, so a second run reuses
			// the same folder.
			string folder = Path.Combine(Path.GetTempPath(), "iLogicHost");
			Directory.CreateDirectory(folder);

			var app = new Inventor.Application();
			app.DesignProjectManager.DesignProjects.Add("Samples", folder).Activate();
			Document part = app.Documents.Add(DocumentTypeEnum.kPartDocumentObject, Path.Combine(folder, "Plate.ipt"));
			// The model: the plate's parameters, sketch, feature and work plane; an assembly of two
			// plates, mated, the second patterned; a drawing of the plate.
			var plate = ((PartDocument)part).ComponentDefinition;
			var user = plate.Parameters.UserParameters;
			// Length starts at 100 mm and gets a list of allowed values: 100, 120 and 150 mm.
			user.AddByExpression("Length", "100 mm", "mm").ExpressionList.SetExpressionList(new[] { "100 mm", "120 mm", "150 mm" });
			// Width is an expression on Length, so it follows it: with Length at 100 mm, Width is
			// 50 mm.
			user.AddByExpression("Width", "Length / 2", "mm");
			// A text parameter, so its expression is a quoted string literal.
			user.AddByExpression("Material", "\"Steel\"", "Text");
			var sketch = plate.Sketches.Add();
			sketch.DimensionConstraints.Add("Length", "mm");
			sketch.DimensionConstraints.Add("Width", "mm");
			plate.Features.Add(ObjectTypeEnum.kExtrudeFeatureObject, "Extrusion1", plate.Parameters.ModelParameters.AddByExpression("d2", "10 mm", "mm"));
			plate.WorkPlanes.AddByOffset("Width / 2");
			var frame = ((AssemblyDocument)app.Documents.Add(DocumentTypeEnum.kAssemblyDocumentObject, Path.Combine(folder, "Frame.iam"))).ComponentDefinition;
			var first = frame.Occurrences.Add(part.FullFileName);
			first.Grounded = true;
			// The second occurrence of the same plate is placed at 0, 0, 1 rather than on top of
			// the grounded first one.
			var second = frame.Occurrences.Add(part.FullFileName, 0, 0, 1);
			// Mates the XY planes of the two occurrences with a 10 mm offset.
			frame.Constraints.Add<MateConstraint>(first, plate.WorkPlanes["XY Plane"], second, plate.WorkPlanes["XY Plane"], "10 mm");
			// Patterns the second occurrence three times at 120 mm spacing.
			frame.OccurrencePatterns.AddRectangularPattern(new[] { second }, 3, "120 mm");
			var drawing = (DrawingDocument)app.Documents.Add(DocumentTypeEnum.kDrawingDocumentObject, Path.Combine(folder, "Plate.idw"));
			drawing.Sheets.Add().DrawingViews.AddBaseView(part, 15, 10, 1);
			// Makes the part the active document again after the assembly and drawing were added.
			part.Activate();
			// 120 mm is one of the values in Length's list.
			RuleInDocument.Add(part, "Set Length", "Length = 120", new RuleOptions());
			RuleInDocument.Add(part, "Hello", "MessageBox.Show(\"Hello\", \"Rule\")", new RuleOptions());
			string ruleFolder = Path.Combine(folder, "ExternalRules");
			Directory.CreateDirectory(ruleFolder);
			// WriteAllText overwrites the file on each run.
			File.WriteAllText(Path.Combine(ruleFolder, "Greeting.iLogicVb"), "MessageBox.Show(\"Hello from an external rule\", \"Rule\")");

			// A form on the part and, unless the user has global forms, one in the settings folder.
			var partForms = new UiAttributeStorage(part);
			// The form holds the two parameters and a button for the Set Length rule.
			AddForm(partForms, "Plate Size", new ParameterControlSpec { Name = "Length" }, new ParameterControlSpec { Name = "Width" }, new iLogicRuleControlSpec { Name = "Set Length" });
			// The launcher is loaded after AddForm saved it with the Plate Size button, so Hello
			// is appended after that button.
			FormSpecification partLauncher = partForms.LoadFormSpecification(FormSpecification.LauncherUiName);
			partLauncher.Items.Add(new iLogicRuleControlSpec { Name = "Hello" });
			partForms.SaveFormSpecification(partLauncher);
			var globalForms = new UiFileStorage(app);
			// Existing global forms are left as they are; the Greeting form is added only when
			// there are none.
			if (!globalForms.ContainsForms)
				AddForm(globalForms, "Greeting", new iLogicRuleControlSpec { Name = "Hello" });

			var addIn = new iLogic.StandardAddInServer();
			addIn.Activate(new ApplicationAddInSite(app), true);
			// Set after Activate so the setting lands on the add-in's central instance.
			iLogicCentral.Instance.CommonSettings.ExternalRuleFolder = ruleFolder;
			// Blocks until the main window closes; only then is the add-in deactivated.
			System.Windows.Forms.Application.Run(app.MainWindow);
			addIn.Deactivate();
		}

		/// <summary>
		/// Saves the form first, then reloads the launcher and appends a button that opens the form
		/// by its name.
		/// </summary>
		private static void AddForm(UiStorage storage, string name, params UiElementSpec[] items)
		{
			var form = new FormSpecification(name);
			form.Items.AddRange(items);
			storage.SaveFormSpecification(form);
			FormSpecification launcher = storage.LoadFormSpecification(FormSpecification.LauncherUiName);
			launcher.Items.Add(new FormButtonControlSpec { Name = name });
			storage.SaveFormSpecification(launcher);
		}
	}
}
