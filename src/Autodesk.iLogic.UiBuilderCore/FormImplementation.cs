/*
 * Builds one element for each item of a form spec, in the same order, and keeps the two in step:
 * Add and Remove change both the element list and the spec's Items. Name and Guid read through to
 * the spec, so renaming the form changes the spec itself. RenameFormButtons points launcher
 * buttons at a renamed form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.iLogic.UiBuilderCore.Data;

namespace Autodesk.iLogic.UiBuilderCore
{
	/// <summary>
	/// A form spec with an element for each of its items; adding and removing an element
	/// changes the spec's items the same way.
	/// </summary>
	internal class FormImplementation
	{
		private readonly List<UiElement> m_elements;

		internal FormImplementation(FormSpecification formSpecification)
		{
			FormSpecification = formSpecification;
			// Each item's spec decides its element: a form-button spec gets a FormButtonControl, a
			// rule spec an iLogicRuleControl, and any other spec a plain UiElement.
			m_elements = formSpecification.Items.Select(CreateElement).ToList();
		}

		internal FormSpecification FormSpecification { get; }

		internal Guid Guid
		{
			get { return FormSpecification.Guid; }
		}

		internal string Name
		{
			get { return FormSpecification.Name; }
			set { FormSpecification.Name = value; }
		}

		internal IReadOnlyList<UiElement> Elements
		{
			get { return m_elements; }
		}

		internal int ItemCount
		{
			get { return m_elements.Count; }
		}

		internal void Add(UiElement element)
		{
			m_elements.Add(element);
			// The element goes at the end of both lists, so the i-th element stays over the i-th
			// item.
			FormSpecification.Items.Add(element.Spec);
		}

		internal void Remove(UiElement element)
		{
			m_elements.Remove(element);
			FormSpecification.Items.Remove(element.Spec);
		}

		internal void RenameFormButtons(NameChange nameChange)
		{
			foreach (FormButtonControl button in m_elements.OfType<FormButtonControl>())
			{
				// Only launcher buttons are renamed, and the string comparison is ordinal and
				// case-sensitive, so a button whose name differs from OldName only in case keeps
				// its name.
				if (button.Name == nameChange.OldName)
					button.Name = nameChange.NewName;
			}
		}

		private static UiElement CreateElement(UiElementSpec spec)
		{
			if (spec is FormButtonControlSpec formButtonSpec)
				return new FormButtonControl(formButtonSpec);
			if (spec is iLogicRuleControlSpec ruleSpec)
				return new iLogicRuleControl(ruleSpec);
			return new UiElement(spec);
		}
	}
}
