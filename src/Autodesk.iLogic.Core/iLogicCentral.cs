/*
 * Holds the add-in's process-wide state. The constructor records the Inventor application, starts
 * with default common settings and then publishes itself as Instance, so Instance returns the most
 * recently built object. It also owns two compiled-code tables, an events connector and a
 * case-insensitive set, ErrorDisabledRules, that ClearErrorDisabling empties.
 */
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
		/// This is static and settable, so it can be redirected before ShareableOptionsManager or
		/// the snippet controls build their file paths from it.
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

		internal CompiledCodeTable CodeTable { get; } = new CompiledCodeTable();

		internal CompiledCodeTable ExternalRules { get; } = new CompiledCodeTable();

		internal HashSet<string> ErrorDisabledRules { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		internal void ClearErrorDisabling()
		{
			ErrorDisabledRules.Clear();
		}
	}
}
