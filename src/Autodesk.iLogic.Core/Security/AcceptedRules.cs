using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.iLogic.Interfaces;
using Inventor;

namespace Autodesk.iLogic.Core.Security
{
	/// <summary>
	/// A trusted location of a safe list: a document, a project file, an external rule or a folder.
	/// </summary>
	public class SafeItem
	{
		public SafeItem()
		{
		}

		internal SafeItem(string location, iLogicRuleStorageScope scope)
		{
			Name = Path.GetFileName(location.TrimEnd(Path.DirectorySeparatorChar));
			Location = location;
			Scope = scope;
		}

		public string Name { get; set; }

		public string Location { get; set; }

		public iLogicRuleStorageScope Scope { get; set; }
	}

	/// <summary>
	/// The trusted locations, kept in the safe lists of the settings folder: documents in
	/// DocumentSecurity.safe.config, projects in ProjectSecurity.safe.config, external rules and their
	/// folders in ExternalRuleSecurity.safe.config.
	/// </summary>
	internal static class AcceptedRules
	{
		private static readonly XmlSerializer s_serializer = new XmlSerializer(typeof(List<SafeItem>), new XmlRootAttribute("SafeList"));

		private static string FilePath(iLogicRuleStorageScope scope)
		{
			string name = scope == iLogicRuleStorageScope.CurrentDocument ? "DocumentSecurity"
				: scope == iLogicRuleStorageScope.CurrentProject ? "ProjectSecurity" : "ExternalRuleSecurity";
			return Path.Combine(iLogicCentral.SettingsFolder, name + ".safe.config");
		}

		private static List<SafeItem> LoadFile(iLogicRuleStorageScope scope)
		{
			string path = FilePath(scope);
			if (!File.Exists(path))
				return new List<SafeItem>();
			using (var stream = File.OpenRead(path))
				return (List<SafeItem>)s_serializer.Deserialize(stream);
		}

		internal static List<SafeItem> Load(iLogicRuleStorageScope scope)
		{
			return LoadFile(scope).Where(i => i.Scope == scope).ToList();
		}

		/// <summary>
		/// Replaces the scope's items in its file; the other scope kept in the same file stays.
		/// </summary>
		internal static void Save(iLogicRuleStorageScope scope, List<SafeItem> items)
		{
			List<SafeItem> all = LoadFile(scope).Where(i => i.Scope != scope).Concat(items).ToList();
			Directory.CreateDirectory(iLogicCentral.SettingsFolder);
			using (var stream = File.Create(FilePath(scope)))
				s_serializer.Serialize(stream, all);
		}

		private static bool Contains(iLogicRuleStorageScope scope, Func<string, bool> match)
		{
			return Load(scope).Any(i => match(i.Location));
		}

		private static bool SamePath(string a, string b)
		{
			return string.Equals(Path.GetFullPath(a), Path.GetFullPath(b), StringComparison.OrdinalIgnoreCase);
		}

		private static DesignProject ActiveProject
		{
			get { return iLogicCentral.Instance.Application.DesignProjectManager.ActiveDesignProject; }
		}

		internal static bool ActiveProjectIsAccepted
		{
			get
			{
				string project = ActiveProject.FullFileName;
				return project.Length > 0 && Contains(iLogicRuleStorageScope.CurrentProject, l => SamePath(l, project));
			}
		}

		/// <summary>
		/// True when a safe list trusts the rule: an external rule by its file or folder, a
		/// document rule by its document or by the accepted active project holding the document.
		/// </summary>
		internal static bool IsAccepted(Document doc, RuleReference rule)
		{
			if (rule is ExternalRuleReference external)
			{
				return Contains(iLogicRuleStorageScope.ExternalRule, l => SamePath(l, external.FilePath))
					|| Contains(iLogicRuleStorageScope.ExternalRuleFolder, l => InventorProject.IsInFolder(external.FilePath, l));
			}
			return !string.IsNullOrEmpty(doc.FullFileName)
				&& (Contains(iLogicRuleStorageScope.CurrentDocument, l => SamePath(l, doc.FullFileName))
					|| (ActiveProjectIsAccepted && InventorProject.IsInCurrentProject(doc)));
		}

		internal static void StoreAcceptedScope(AcceptedScope scope, Document doc, RuleReference rule)
		{
			iLogicRuleStorageScope storage;
			string location;
			switch (scope)
			{
				case AcceptedScope.Rule:
					storage = iLogicRuleStorageScope.CurrentDocument;
					location = doc.FullFileName;
					break;
				case AcceptedScope.Project:
					storage = iLogicRuleStorageScope.CurrentProject;
					location = ActiveProject.FullFileName;
					break;
				case AcceptedScope.ExternalRule:
					storage = iLogicRuleStorageScope.ExternalRule;
					location = ((ExternalRuleReference)rule).FilePath;
					break;
				case AcceptedScope.ExternalFolder:
					storage = iLogicRuleStorageScope.ExternalRuleFolder;
					location = Path.GetDirectoryName(((ExternalRuleReference)rule).FilePath);
					break;
				default:
					return;
			}
			List<SafeItem> items = Load(storage);
			if (!items.Any(i => SamePath(i.Location, location)))
			{
				items.Add(new SafeItem(location, storage));
				Save(storage, items);
			}
		}
	}
}
