using System;
using System.Collections.Generic;
using Autodesk.iLogic.Core;
using iLogic.Commands;
using Inventor;

namespace iLogic
{
	/// <summary>
	/// The add-in's entry point, which the host loads: it sets up the shared state, reads the
	/// settings, registers the commands and puts the rule browser in a dockable window.
	/// </summary>
	public class StandardAddInServer : ApplicationAddInServer
	{
		private readonly List<ButtonDefinition> m_buttons = new List<ButtonDefinition>();
		private DockableWindow m_browserWindow;

		internal static StandardAddInServer Instance { get; private set; }

		internal Inventor.Application Application { get; private set; }

		internal List<int> TransactionIds { get; } = new List<int>();

		internal ShareableOptionsManager ShareableOptionsManager { get; private set; }

		internal IlogicBrowser Browser { get; private set; }

		private readonly HashSet<string> m_runningRules = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		private bool m_savedSilentOperation;

		/// <summary>
		/// Marks a rule as running; false when it is running already, so it does not run itself.
		/// </summary>
		internal bool RunningRules_Add(string ruleKey)
		{
			return m_runningRules.Add(ruleKey);
		}

		internal void RunningRules_Remove(string ruleKey)
		{
			m_runningRules.Remove(ruleKey);
		}

		internal void RunningRules_Clear()
		{
			m_runningRules.Clear();
		}

		/// <summary>
		/// Keeps the host's silent operation, which RestoreSilentOperation puts back after a silent rule.
		/// </summary>
		internal void SaveSilentOperation()
		{
			m_savedSilentOperation = Application.SilentOperation;
		}

		internal void RestoreSilentOperation()
		{
			Application.SilentOperation = m_savedSilentOperation;
		}

		public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
		{
			Instance = this;
			Application = addInSiteObject.Application;
			ShareableOptionsManager = new ShareableOptionsManager(new iLogicCentral(Application));
			ShareableOptionsManager.Load();

			Browser = new IlogicBrowser(Application);
			m_browserWindow = Application.UserInterfaceManager.DockableWindows.Add("iLogic.Browser", CommandResources.BrowserTitle);
			m_browserWindow.AddChild(Browser);

			AddCommand(CommandResources.RuleBrowser_DisplayName, "iLogic.RuleBrowser", () => m_browserWindow.Visible = true);
			AddCommand(CommandResources.RuleSecurity_DisplayName, "iLogic.RuleSecurity", ShowSecurityOptions);
		}

		private void ShowSecurityOptions()
		{
			using (var dialog = new Security.SecurityOptionsDialog { OwnerDialog = Application.MainFrameHWND })
			{
				dialog.ShowDialog();
			}
		}

		private void AddCommand(string displayName, string internalName, Action execute)
		{
			ButtonDefinition button = Application.CommandManager.ControlDefinitions.AddButtonDefinition(displayName, internalName);
			button.OnExecute += (sender, e) => execute();
			m_buttons.Add(button);
		}

		public void Deactivate()
		{
			foreach (ButtonDefinition button in m_buttons)
				button.Delete();
			m_buttons.Clear();
			m_browserWindow.Delete();
			Browser.Dispose();
			Instance = null;
		}
	}
}
