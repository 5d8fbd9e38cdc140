using System.Collections.Generic;
using System.Linq;
using Autodesk.iLogic.UiBuilderCore.Storage;
using Inventor;

namespace Autodesk.iLogic.Core.UiBuilderStorage
{
	/// <summary>
	/// The forms of a document: an attribute per form spec and per window state in one attribute set of
	/// the document, so they are saved and undone with it; a document with forms needs the add-in.
	/// </summary>
	internal class UiAttributeStorage : UiStorage
	{
		private const string SetName = "iLogicForms";
		private readonly Document m_doc;

		internal UiAttributeStorage(Document doc)
		{
			m_doc = doc;
		}

		internal override bool HaveWriteAccess
		{
			get { return m_doc != null; }
		}

		private AttributeSet Set
		{
			get { return m_doc != null && m_doc.AttributeSets.get_NameIsUsed(SetName) ? m_doc.AttributeSets[SetName] : null; }
		}

		internal override void DeleteAll()
		{
			Set?.Delete();
		}

		protected override IEnumerable<string> StoredNames()
		{
			if (Set == null)
				return Enumerable.Empty<string>();
			return Set.Cast<Attribute>().Select(a => a.Name).Where(n => n.EndsWith(SpecKind)).Select(n => n.Substring(0, n.Length - SpecKind.Length));
		}

		protected override string Read(string name, string kind)
		{
			AttributeSet set = Set;
			string key = name + kind;
			return set != null && set.get_NameIsUsed(key) ? (string)set[key].Value : null;
		}

		protected override void Write(string name, string kind, string value)
		{
			AttributeSet set = Set;
			string key = name + kind;
			if (value == null)
			{
				if (set != null && set.get_NameIsUsed(key))
					set[key].Delete();
				return;
			}
			if (set == null)
				set = m_doc.AttributeSets.Add(SetName);
			if (set.get_NameIsUsed(key))
				set[key].Value = value;
			else
				set.Add(key, value);
			m_doc.DocumentInterests.Add(EventsConnector.ClientId);
		}
	}
}
