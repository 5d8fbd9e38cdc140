using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.iLogic.Core
{
	/// <summary>The add-in's shared state: the host application and the settings.</summary>
	internal class iLogicCentral
	{
		internal static iLogicCentral Instance { get; private set; }

		/// <summary>
		/// The folder of iLogic.config, the safe lists, the global forms and the custom snippets.
		/// </summary>
		internal static string SettingsFolder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "iLogic");

		internal iLogicCentral(Inventor.Application app)
		{
			Application = app;
			CommonSettings = new CommonSettings();
			Instance = this;
		}

		internal Inventor.Application Application { get; }

		internal Inventor.InventorServerObject InventorServerObject
		{
			get { return Application; }
		}

		internal CommonSettings CommonSettings { get; set; }

		internal EventsConnector EventsConnector { get; } = new EventsConnector();

		/// <summary>Compiled code of document rules, by document and rule name.</summary>
		internal CompiledCodeTable CodeTable { get; } = new CompiledCodeTable();

		/// <summary>Compiled code of external rules, by file name.</summary>
		internal CompiledCodeTable ExternalRules { get; } = new CompiledCodeTable();

		/// <summary>
		/// Rules whose last run ended in an error: they do not run again until edited and saved, or
		/// until ClearErrorDisabling.
		/// </summary>
		internal HashSet<string> ErrorDisabledRules { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		internal void ClearErrorDisabling()
		{
			ErrorDisabledRules.Clear();
		}
	}
}
