using System.Collections.Generic;
using Autodesk.iLogic.UiBuilderCore.Data;
using Autodesk.iLogic.UiBuilderCore.Storage;

namespace Autodesk.iLogic.UiBuilder
{
	/// <summary>The forms renamed in the launcher's editor.</summary>
	internal class NameChanges
	{
		private readonly List<NameChange> m_changes;

		internal NameChanges(IEnumerable<NameChange> changes)
		{
			m_changes = new List<NameChange>(changes);
		}

		/// <summary>Stores each renamed form under its new name and deletes it under the old one.</summary>
		internal void ChangeFormNames(UiStorage storage)
		{
			foreach (NameChange change in m_changes)
			{
				FormSpecification formSpec = storage.LoadFormSpecification(change.OldName);
				formSpec.Name = change.NewName;
				storage.SaveFormSpecification(formSpec);
				storage.DeleteOldFormSpecification(change);
			}
		}
	}
}
