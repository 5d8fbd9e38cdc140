/*
 * Saves and restores the bounds of forms whose type carries PersistWindowStateAttribute, in
 * WindowStates.config as lines of FullTypeName=Left,Top,Width,Height. OnLoad applies saved bounds
 * before the base load runs. OnFormClosed rereads the file, replaces this type's entry and
 * rewrites every line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.iLogic.Common.Utility;
using Autodesk.iLogic.Core;

namespace Autodesk.iLogic.CommonUI.UI
{
	/// <summary>
	/// The base of the add-in's forms.
	/// </summary>
	public class CommonForm : Form
	{
		private static string StatesPath
		{
			get { return Path.Combine(iLogicCentral.SettingsFolder, "WindowStates.config"); }
		}

		private bool PersistsState
		{
			get { return Attribute.IsDefined(GetType(), typeof(PersistWindowStateAttribute)); }
		}

		private static Dictionary<string, string> LoadStates()
		{
			if (!File.Exists(StatesPath))
				return new Dictionary<string, string>();
			// Lines that do not split into exactly two parts on '=' are skipped.
			return File.ReadAllLines(StatesPath).Select(l => l.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
		}

		protected override void OnLoad(EventArgs e)
		{
			if (PersistsState && LoadStates().TryGetValue(GetType().FullName, out string state))
			{
				// For example, "10,20,300,200" places the form at (10,20) and, if sizable, makes
				// it 300 by 200.
				int[] b = state.Split(',').Select(int.Parse).ToArray();
				StartPosition = FormStartPosition.Manual;
				Location = new Point(b[0], b[1]);
				// Fixed-border forms keep their designed size and only take the saved location.
				if (FormBorderStyle == FormBorderStyle.Sizable || FormBorderStyle == FormBorderStyle.SizableToolWindow)
					Size = new Size(b[2], b[3]);
			}
			base.OnLoad(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Only bounds in the normal state are saved, so a minimized or maximized window never
			// overwrites them.
			if (PersistsState && WindowState == FormWindowState.Normal)
			{
				Dictionary<string, string> states = LoadStates();
				states[GetType().FullName] = string.Join(",", Left, Top, Width, Height);
				Directory.CreateDirectory(iLogicCentral.SettingsFolder);
				File.WriteAllLines(StatesPath, states.Select(s => s.Key + "=" + s.Value));
			}
			base.OnFormClosed(e);
		}
	}
}
