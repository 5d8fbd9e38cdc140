using System;
using Autodesk.iLogic.UiBuilderCore.Data;
using Autodesk.iLogic.UiBuilderCore.Storage;

namespace Autodesk.iLogic.UiBuilder
{
	/// <summary>
	/// A copied form: its spec, its launcher button and its window's state and customization.
	/// </summary>
	[Serializable]
	internal class FormSpecificationForClipboard
	{
		private readonly string m_stateAndCustomization;

		internal FormSpecificationForClipboard(UiStorage storage, FormButtonControlSpec formButtonSpec)
		{
			FormButtonSpec = formButtonSpec;
			FormSpecification = storage.LoadFormSpecification(formButtonSpec.Name);
			m_stateAndCustomization = storage.LoadStateAndCustomization(formButtonSpec.Name);
		}

		internal FormSpecification FormSpecification { get; }

		internal FormButtonControlSpec FormButtonSpec { get; }

		/// <summary>Stores the copied state and customization for the pasted form.</summary>
		internal void SaveStateAndCustomization(UiStorage storage, FormSpecification formSpec)
		{
			if (m_stateAndCustomization != null)
				storage.SaveStateAndCustomization(formSpec, m_stateAndCustomization);
		}
	}
}
