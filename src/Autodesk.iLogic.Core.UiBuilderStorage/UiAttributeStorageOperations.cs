using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.iLogic.UiBuilderCore.Data;
using Inventor;

namespace Autodesk.iLogic.Core.UiBuilderStorage
{
	internal static class UiAttributeStorageOperations
	{
		/// <summary>
		/// Points the rule buttons of the document's forms and launcher at the rule's new name.
		/// Returns the Guids of the specs that changed.
		/// </summary>
		internal static List<Guid> RenameRule(Document doc, string oldName, string newName)
		{
			var changed = new List<Guid>();
			var storage = new UiAttributeStorage(doc);
			foreach (string name in storage.UsedNames(string.Empty))
			{
				FormSpecification formSpec = storage.LoadFormSpecification(name);
				var buttons = formSpec.Items.OfType<iLogicRuleControlSpec>().Where(b => b.Name == oldName).ToList();
				if (buttons.Count == 0)
					continue;
				buttons.ForEach(b => b.Name = newName);
				storage.SaveFormSpecification(formSpec);
				changed.Add(formSpec.Guid);
			}
			return changed;
		}
	}
}
