using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.iLogic.UiBuilderCore.Data;
using Autodesk.iLogic.UiBuilderCore.Utilities;

namespace Autodesk.iLogic.UiBuilderCore.Storage
{
	/// <summary>
	/// Where form specs are kept by name, each with the state and customization of its window (its
	/// bounds). A derived storage reads and writes one entry by name and kind.
	/// </summary>
	internal abstract class UiStorage
	{
		protected const string SpecKind = ".xml";
		protected const string StateKind = ".state";

		internal abstract bool HaveWriteAccess { get; }

		internal virtual bool IsReadOnly(string name)
		{
			return false;
		}

		internal bool ContainsForms
		{
			get { return Read(FormSpecification.LauncherUiName, SpecKind) != null; }
		}

		/// <summary>The names of the stored specs, the launcher's too, that start with the prefix.</summary>
		internal List<string> UsedNames(string prefix)
		{
			return StoredNames().Where(name => name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)).ToList();
		}

		/// <summary>The stored spec, or a new empty one when none is stored under the name.</summary>
		internal FormSpecification LoadFormSpecification(string name)
		{
			string xml = Read(name, SpecKind);
			return xml == null ? new FormSpecification(name) : UiStorageCommon.Deserialize(xml);
		}

		internal void SaveFormSpecification(FormSpecification formSpec)
		{
			Write(formSpec.Name, SpecKind, UiStorageCommon.Serialize(formSpec));
		}

		internal void DeleteFormSpecification(string name)
		{
			Write(name, SpecKind, null);
			Write(name, StateKind, null);
		}

		/// <summary>Deletes the spec under the old name; its state moves to the new name.</summary>
		internal void DeleteOldFormSpecification(NameChange nameChange)
		{
			string state = Read(nameChange.OldName, StateKind);
			DeleteFormSpecification(nameChange.OldName);
			Write(nameChange.NewName, StateKind, state);
		}

		internal string LoadStateAndCustomization(string name)
		{
			return Read(name, StateKind);
		}

		internal void SaveStateAndCustomization(FormSpecification formSpec, string state)
		{
			Write(formSpec.Name, StateKind, state);
		}

		internal void ResetStateAndCustomization(FormSpecification formSpec)
		{
			Write(formSpec.Name, StateKind, null);
		}

		internal abstract void DeleteAll();

		protected abstract IEnumerable<string> StoredNames();

		protected abstract string Read(string name, string kind);

		/// <summary>Writes the entry, or with null deletes it.</summary>
		protected abstract void Write(string name, string kind, string value);
	}
}
