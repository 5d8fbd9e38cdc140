namespace Autodesk.iLogic.UiBuilderCore.Data
{
	/// <summary>A form's name before and after an edit.</summary>
	internal class NameChange
	{
		internal NameChange(string oldName, string newName)
		{
			OldName = oldName;
			NewName = newName;
		}

		internal string OldName { get; }

		internal string NewName { get; }

		internal bool Changed
		{
			get { return OldName != NewName; }
		}
	}
}
