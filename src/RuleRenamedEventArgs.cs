/*
 * Carries a renamed rule's document, old name and new name to event handlers; the constructor sets
 * all three, and they cannot change afterwards.
 */
using System;
using Inventor;

namespace iLogic
{
	/// <summary>Tells which rule of which document was renamed.</summary>
	internal class RuleRenamedEventArgs : EventArgs
	{
		/// <summary>
		/// Arguments are stored unchecked, so a null document or name reaches the handlers as is.
		/// </summary>
		internal RuleRenamedEventArgs(Document document, string oldName, string newName)
		{
			Document = document;
			OldName = oldName;
			NewName = newName;
		}

		internal Document Document { get; }

		internal string OldName { get; }

		internal string NewName { get; }
	}
}
