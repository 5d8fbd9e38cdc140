/*
 * Tests the read-only attribute bit; GetAttributes throws for a missing file.
 */
using System.IO;

namespace Autodesk.iLogic.Common.Utility
{
	internal static class FileUtility
	{
		internal static bool IsFileReadOnly(string fileName)
		{
			return (File.GetAttributes(fileName) & FileAttributes.ReadOnly) != 0;
		}
	}
}
