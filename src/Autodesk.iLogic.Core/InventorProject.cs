using System;
using System.IO;
using Inventor;

namespace Autodesk.iLogic.Core
{
	/// <summary>The host's active design project, as far as rule security needs it.</summary>
	internal static class InventorProject
	{
		/// <summary>The default project has no workspace folder and cannot be trusted as a whole.</summary>
		internal static bool CurrentProjectIsDefault(InventorServer server)
		{
			return string.IsNullOrEmpty(server.DesignProjectManager.ActiveDesignProject.WorkspacePath);
		}

		/// <summary>
		/// True when the document's file is in the active project's workspace folder or below it.
		/// </summary>
		internal static bool IsInCurrentProject(Document doc)
		{
			string workspace = doc.Application.DesignProjectManager.ActiveDesignProject.WorkspacePath;
			return !string.IsNullOrEmpty(workspace) && !string.IsNullOrEmpty(doc.FullFileName)
				&& IsInFolder(doc.FullFileName, workspace);
		}

		internal static bool IsInFolder(string path, string folder)
		{
			string full = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return Path.GetFullPath(path).StartsWith(full, StringComparison.OrdinalIgnoreCase);
		}
	}
}
