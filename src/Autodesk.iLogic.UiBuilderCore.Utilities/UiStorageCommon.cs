using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Autodesk.iLogic.UiBuilderCore.Data;

namespace Autodesk.iLogic.UiBuilderCore.Utilities
{
	/// <summary>What the document and file storages share: form names and the spec's XML form.</summary>
	internal static class UiStorageCommon
	{
		private static readonly XmlSerializer s_serializer = new XmlSerializer(typeof(FormSpecification));

		/// <summary>
		/// The base name itself when allowed and free ("Name"); otherwise the first free numbered name:
		/// "Name (2)", "Name (3)"...
		/// </summary>
		internal static string GetAvailableName(IEnumerable<string> usedNames, string baseName, bool baseNameAllowed)
		{
			var used = new HashSet<string>(usedNames, StringComparer.OrdinalIgnoreCase);
			if (baseNameAllowed && !used.Contains(baseName))
				return baseName;
			string format = baseNameAllowed ? "{0} ({1})" : "{0} {1}";
			for (int number = baseNameAllowed ? 2 : 1; ; number++)
			{
				string name = string.Format(CultureInfo.InvariantCulture, format, baseName, number);
				if (!used.Contains(name))
					return name;
			}
		}

		internal static string Serialize(FormSpecification formSpec)
		{
			using (var writer = new StringWriter(CultureInfo.InvariantCulture))
			{
				s_serializer.Serialize(writer, formSpec);
				return writer.ToString();
			}
		}

		internal static FormSpecification Deserialize(string xml)
		{
			using (var reader = new StringReader(xml))
			{
				return (FormSpecification)s_serializer.Deserialize(reader);
			}
		}
	}
}
