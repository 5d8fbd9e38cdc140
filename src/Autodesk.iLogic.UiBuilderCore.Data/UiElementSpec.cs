using System;
using System.Xml.Serialization;

namespace Autodesk.iLogic.UiBuilderCore.Data
{
	/// <summary>An item of a form spec; its kind is its type.</summary>
	[Serializable]
	[XmlInclude(typeof(FormButtonControlSpec)), XmlInclude(typeof(iLogicRuleControlSpec)), XmlInclude(typeof(ParameterControlSpec))]
	public abstract class UiElementSpec
	{
		public string Name { get; set; }

		internal UiElementSpec Clone()
		{
			return (UiElementSpec)MemberwiseClone();
		}
	}

	/// <summary>A launcher button that opens the stored form of the same name.</summary>
	[Serializable]
	public class FormButtonControlSpec : UiElementSpec
	{
	}

	/// <summary>A button that runs the document rule of the same name.</summary>
	[Serializable]
	public class iLogicRuleControlSpec : UiElementSpec
	{
	}

	/// <summary>A box showing the document parameter of the same name.</summary>
	[Serializable]
	public class ParameterControlSpec : UiElementSpec
	{
	}
}
