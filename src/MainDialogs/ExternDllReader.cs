using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.Exec;
using iLogic.My.Resources;

namespace iLogic.MainDialogs
{
	/// <summary>Writes a rule that drives a dialog of the user's own assembly.</summary>
	internal static class ExternDllReader
	{
		/// <summary>
		/// Reads the dialog (the first public Form class) of the assembly and returns the rule that passes
		/// the names matching its public read/write properties into the dialog, shows it, and on OK writes
		/// them back, except the read-only names.
		/// </summary>
		internal static string GetDriverRule(List<NameWithReadOnlySetting> names, string dllFileName)
		{
			if (string.IsNullOrEmpty(dllFileName))
			{
				using (var openDialog = new OpenFileDialog { Filter = StringsA1.DialogAssemblyFilter, Title = StringsA1.ChooseDialogAssembly })
				{
					if (openDialog.ShowDialog(OurMessageBox.Owner) != DialogResult.OK)
						return string.Empty;
					dllFileName = openDialog.FileName;
				}
			}

			// Loaded from its bytes, so the file is not locked and can be rebuilt.
			Assembly assembly = null;
			try
			{
				assembly = Assembly.Load(File.ReadAllBytes(dllFileName));
			}
			catch (BadImageFormatException)
			{
			}
			Type formType = assembly?.GetExportedTypes().FirstOrDefault(t => typeof(Form).IsAssignableFrom(t) && !t.IsAbstract);
			if (formType == null)
			{
				string message = assembly == null ? ExceptionMsgs.NotAnAssembly : ExceptionMsgs.NoDialogInAssembly;
				MessageUtil.ShowWarningMessage(string.Format(CultureInfo.CurrentCulture, message, Path.GetFileName(dllFileName)));
				return string.Empty;
			}

			// Only the properties of the user's classes, not those every Form has.
			var properties = formType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => !p.DeclaringType.IsAssignableFrom(typeof(Form)) && p.CanRead && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0);
			var matches = names.Join(properties, n => n.Name, p => p.Name, (n, p) => new { n.Name, n.IsReadOnly, Property = p.Name }, StringComparer.OrdinalIgnoreCase).ToList();

			var rule = new StringBuilder();
			rule.AppendLine("AddReference \"" + dllFileName + "\"");
			// Naming the trigger makes the rule run again, and show the dialog, when it is changed.
			rule.AppendLine("Dim trigger As Double = " + TriggerParamExec.TriggerName);
			rule.AppendLine("Dim dlg As New " + formType.FullName.Replace('+', '.'));
			foreach (var match in matches)
				rule.AppendLine("dlg." + match.Property + " = " + match.Name);
			rule.AppendLine("If dlg.ShowDialog() = System.Windows.Forms.DialogResult.OK Then");
			foreach (var match in matches.Where(m => !m.IsReadOnly))
				rule.AppendLine("    " + match.Name + " = dlg." + match.Property);
			rule.AppendLine("End If");
			return rule.ToString();
		}
	}
}
