using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inventor;

// The add-in's instance and settings folder are static: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace iLogic.Tests
{
	/// <summary>
	/// A stand-in host with the add-in activated and the settings folder in a new temporary folder.
	/// </summary>
	internal sealed class TestHost : IDisposable
	{
		internal TestHost()
		{
			Folder = Path.Combine(Path.GetTempPath(), "iLogicTests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			Autodesk.iLogic.Core.iLogicCentral.SettingsFolder = Folder;
			App = new Inventor.Application();
			Part = (PartDocument)App.Documents.Add(DocumentTypeEnum.kPartDocumentObject, Path.Combine(Folder, "Part1.ipt"));
			AddIn = new StandardAddInServer();
			AddIn.Activate(new ApplicationAddInSite(App), true);
		}

		internal string Folder { get; }

		internal Inventor.Application App { get; }

		internal PartDocument Part { get; }

		internal StandardAddInServer AddIn { get; }

		/// <summary>
		/// Answers the modal dialogs shown while the action runs, in turn; returns the titles of those shown.
		/// </summary>
		internal static List<string> Answering(Action action, params Action<Form>[] answers)
		{
			var shown = new List<string>();
			EventHandler idle = (s, e) =>
			{
				Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.Tag == null);
				if (form == null)
					return;
				form.Tag = shown.Count;
				shown.Add(form.Text);
				if (shown.Count <= answers.Length)
					answers[shown.Count - 1](form);
				else
					form.Close();
			};
			System.Windows.Forms.Application.Idle += idle;
			try
			{
				action();
			}
			finally
			{
				System.Windows.Forms.Application.Idle -= idle;
			}
			return shown;
		}

		internal static Action<Form> Click(string text)
		{
			return form => AllControls(form).OfType<Button>().First(b => b.Text.StartsWith(text) || b.Name == text).PerformClick();
		}

		internal static IEnumerable<Control> AllControls(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
		}

		internal static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		public void Dispose()
		{
			AddIn.Deactivate();
			App.MainWindow.Dispose();
			Directory.Delete(Folder, true);
		}
	}
}
