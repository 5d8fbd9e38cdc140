using System;
using System.Globalization;
using System.Linq;
using Inventor;

namespace Autodesk.iLogic.Exec
{
	/// <summary>
	/// The document's rule trigger: the unitless user parameter iTrigger0. A rule that names it
	/// runs again whenever it is changed.
	/// </summary>
	internal static class TriggerParamExec
	{
		internal const string TriggerName = "iTrigger0";

		/// <summary>
		/// Adds the trigger (0) to the document if it has none; otherwise adds one to it, unless
		/// the value is to be kept.
		/// </summary>
		internal static void AddOrIncrementTrigger(Document doc, bool keepExistingValue)
		{
			UserParameters userParameters = ParametersOf(doc).UserParameters;
			Parameter trigger = userParameters.Cast<Parameter>().FirstOrDefault(p => p.Name == TriggerName);
			if (trigger == null)
				userParameters.AddByExpression(TriggerName, "0", "ul");
			else if (!keepExistingValue)
				trigger.Value = Convert.ToDouble(trigger.Value, CultureInfo.InvariantCulture) + 1;
		}

		private static Parameters ParametersOf(Document doc)
		{
			switch (doc)
			{
				case PartDocument part: return part.ComponentDefinition.Parameters;
				case AssemblyDocument assembly: return assembly.ComponentDefinition.Parameters;
				default: return ((DrawingDocument)doc).Parameters;
			}
		}
	}
}
