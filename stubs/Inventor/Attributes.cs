// Stand-in for the CAD host's attribute sets (namespace Inventor): named sets of named values that
// add-ins keep in a document and that live and change with it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
	public partial class Document
	{
		private AttributeSets m_attributeSets;

		public AttributeSets AttributeSets => m_attributeSets ?? (m_attributeSets = new AttributeSets());
	}

	public class AttributeSets : IEnumerable
	{
		private readonly List<AttributeSet> m_sets = new List<AttributeSet>();

		public AttributeSet this[string attributeSetName] => m_sets.First(s => s.Name == attributeSetName);

		public bool get_NameIsUsed(string attributeSetName) => m_sets.Any(s => s.Name == attributeSetName);

		public AttributeSet Add(string attributeSetName)
		{
			if (get_NameIsUsed(attributeSetName))
				throw new System.ArgumentException("The attribute set name is used: " + attributeSetName);
			var set = new AttributeSet(this, attributeSetName);
			m_sets.Add(set);
			return set;
		}

		internal void Remove(AttributeSet set)
		{
			m_sets.Remove(set);
		}

		public IEnumerator GetEnumerator() => m_sets.ToList().GetEnumerator();
	}

	public class AttributeSet : IEnumerable
	{
		private readonly AttributeSets m_owner;
		private readonly List<Attribute> m_attributes = new List<Attribute>();

		internal AttributeSet(AttributeSets owner, string name)
		{
			m_owner = owner;
			Name = name;
		}

		public string Name { get; }

		public Attribute this[string attributeName] => m_attributes.First(a => a.Name == attributeName);

		public bool get_NameIsUsed(string attributeName) => m_attributes.Any(a => a.Name == attributeName);

		/// <summary>
		/// The host's Add also takes a value type argument before the value. This stub omits it.
		/// </summary>
		public Attribute Add(string attributeName, object value)
		{
			var attribute = new Attribute(this, attributeName) { Value = value };
			m_attributes.Add(attribute);
			return attribute;
		}

		internal void Remove(Attribute attribute)
		{
			m_attributes.Remove(attribute);
		}

		public void Delete()
		{
			m_owner.Remove(this);
		}

		public IEnumerator GetEnumerator() => m_attributes.ToList().GetEnumerator();
	}

	public class Attribute
	{
		private readonly AttributeSet m_owner;

		internal Attribute(AttributeSet owner, string name)
		{
			m_owner = owner;
			Name = name;
		}

		public string Name { get; }

		public object Value { get; set; }

		public void Delete()
		{
			m_owner.Remove(this);
		}
	}
}
