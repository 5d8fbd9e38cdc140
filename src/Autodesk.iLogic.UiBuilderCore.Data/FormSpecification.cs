using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.iLogic.UiBuilderCore.Data
{
	/// <summary>
	/// What is stored of a form: its name, its Guid and its items in order. The launcher, whose items
	/// are the buttons of the forms tab, is stored as a form spec named LauncherUiName.
	/// </summary>
	[Serializable]
	public class FormSpecification
	{
		internal const string LauncherUiName = "#Launcher";

		public FormSpecification()
		{
		}

		/// <summary>A new, empty spec with a new Guid.</summary>
		internal FormSpecification(string name)
		{
			Name = name;
			Guid = Guid.NewGuid();
		}

		/// <summary>A copy of another spec under the given name: same Guid, copies of its items.</summary>
		internal FormSpecification(string name, FormSpecification other)
		{
			Name = name;
			Guid = other.Guid;
			Items = other.Items.Select(item => item.Clone()).ToList();
		}

		public string Name { get; set; }

		public Guid Guid { get; set; }

		public List<UiElementSpec> Items { get; set; } = new List<UiElementSpec>();
	}
}
