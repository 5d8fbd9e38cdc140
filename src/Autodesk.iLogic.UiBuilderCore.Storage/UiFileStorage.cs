/*
 * Stores global forms as text files in the UiForms subfolder of the iLogic settings folder: one
 * file per name and kind, with the kind as the file extension. Names are listed from the spec
 * files only, so a name exists only while its spec file does. Writes are skipped for names whose
 * spec file is read-only, and a null value deletes the file instead of writing it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.Core;
using Autodesk.iLogic.UiBuilder.Resources;

namespace Autodesk.iLogic.UiBuilderCore.Storage
{
	/// <summary>
	/// The global forms: a file per form spec and per window state in the UiForms folder of the
	/// settings folder.
	/// </summary>
	internal class UiFileStorage : UiStorage
	{
		internal UiFileStorage(Inventor.Application app)
		{
		}

		internal static string Folder
		{
			get { return Path.Combine(iLogicCentral.SettingsFolder, "UiForms"); }
		}

		internal override bool HaveWriteAccess
		{
			// A folder that does not exist yet counts as writable, since Write creates it.
			get { return !Directory.Exists(Folder) || (new DirectoryInfo(Folder).Attributes & FileAttributes.ReadOnly) == 0; }
		}

		internal override bool IsReadOnly(string name)
		{
			string path = PathOf(name, SpecKind);
			return File.Exists(path) && (File.GetAttributes(path) & FileAttributes.ReadOnly) != 0;
		}

		/// <summary>
		/// Opens the forms folder in the system's file browser; without one, tells where it is.
		/// </summary>
		internal void LaunchDirectories()
		{
			// Created first so the browser has a folder to open.
			Directory.CreateDirectory(Folder);
			try
			{
				Process.Start(Folder);
			}
			catch (Win32Exception)
			{
				OurMessageBox.Show(string.Format(CultureInfo.CurrentCulture, FormDesignerMessages.NoFileBrowser, Folder), Common.Resources.Strings.iLogic);
			}
		}

		internal override void DeleteAll()
		{
			foreach (string name in StoredNames().ToList())
				DeleteFormSpecification(name);
		}

		protected override IEnumerable<string> StoredNames()
		{
			if (!Directory.Exists(Folder))
				return Enumerable.Empty<string>();
			// Only files with the spec kind's extension are listed, and their names are returned
			// without it.
			return Directory.GetFiles(Folder, "*" + SpecKind).Select(Path.GetFileNameWithoutExtension);
		}

		protected override string Read(string name, string kind)
		{
			string path = PathOf(name, kind);
			return File.Exists(path) ? File.ReadAllText(path) : null;
		}

		protected override void Write(string name, string kind, string value)
		{
			// The read-only check looks at the spec file, so it also blocks writing every other
			// kind of file for that form, such as its state.
			if (IsReadOnly(name))
				return;
			string path = PathOf(name, kind);
			if (value == null)
			{
				File.Delete(path);
				return;
			}
			Directory.CreateDirectory(Folder);
			File.WriteAllText(path, value);
		}

		private static string PathOf(string name, string kind)
		{
			return Path.Combine(Folder, name + kind);
		}
	}
}
