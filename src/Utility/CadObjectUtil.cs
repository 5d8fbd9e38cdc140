using System.Reflection;
using Inventor;

namespace iLogic.Utility
{
	/// <summary>Reads host objects whose class is not known beforehand.</summary>
	internal static class CadObjectUtil
	{
		/// <summary>The value of the object's public property of that name; null when it has none.</summary>
		internal static object GetPropertyValue(object obj, string propertyName)
		{
			PropertyInfo property = obj?.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
			return property?.GetValue(obj);
		}

		/// <summary>The host's kind of the object; kGenericObject for objects that report none.</summary>
		internal static ObjectTypeEnum GetObjectType(object obj)
		{
			return GetPropertyValue(obj, "Type") is ObjectTypeEnum type ? type : ObjectTypeEnum.kGenericObject;
		}
	}
}
