using Inventor;

namespace iLogic.Utility
{
	/// <summary>The kinds of value a parameter holds.</summary>
	internal enum ParameterDataType
	{
		kNumberDataType,
		kTextDataType,
		kBooleanDataType,
	}

	/// <summary>Helpers on host parameters.</summary>
	internal static class ParamUtil
	{
		internal static ParameterDataType GetDataType(Parameter param)
		{
			if (param.IsText)
			{
				return ParameterDataType.kTextDataType;
			}
			return param.IsBoolean ? ParameterDataType.kBooleanDataType : ParameterDataType.kNumberDataType;
		}

		/// <summary>False for reference parameters: the model drives them, a rule cannot set them.</summary>
		internal static bool ValueIsModifiable(Parameter param)
		{
			return param.Type != ParameterObjectTypeEnum.kReferenceParameterObject;
		}
	}
}
