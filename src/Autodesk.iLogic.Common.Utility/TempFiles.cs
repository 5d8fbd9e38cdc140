using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.iLogic.Common.Utility
{
	/// <summary>
	/// Copies of files that the add-in loads, so that the originals stay free to be rebuilt.
	/// Clear deletes the copies that are no longer in use.
	/// </summary>
	internal static class TempFiles
	{
		private static readonly List<string> s_folders = new List<string>();

		internal static string Copy(string path)
		{
			string folder = Path.Combine(Path.GetTempPath(), "iLogic", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			s_folders.Add(folder);
			string copy = Path.Combine(folder, Path.GetFileName(path));
			File.Copy(path, copy);
			return copy;
		}

		internal static void Clear()
		{
			foreach (string folder in s_folders.ToArray())
			{
				try
				{
					Directory.Delete(folder, true);
					s_folders.Remove(folder);
				}
				catch (IOException)
				{
				}
				catch (UnauthorizedAccessException)
				{
				}
			}
		}
	}
}
