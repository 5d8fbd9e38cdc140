using Autodesk.iLogic.Core;
using Inventor;
using iLogic.Utility;

namespace iLogic.MainDialogs
{
	/// <summary>
	/// How a rule of the document names a parameter: by its name for the document's own
	/// parameters, through its component (dynamic component names) or its file otherwise.
	/// </summary>
	internal class ParameterNameForCapture
	{
		internal ParameterNameForCapture(Parameter param, bool needsParameterFunction, bool doDynaParamCompo,
										 RuleEvalContainer paramsCont, Document doc, bool rootIsAssem)
		{
			string name = param.Name;
			Document paramDoc = CadDocUtil.ParamGetDoc(param);
			if (!rootIsAssem || paramDoc == doc)
			{
				ParameterNameSimple = name;
				ParameterNameForAssignment = needsParameterFunction ? "Parameter(" + StringUtil.QuotedString(name) + ")" : name;
				return;
			}
			ComponentOccurrence compo = doDynaParamCompo ? paramsCont.GetComponentForDoc(paramDoc) : null;
			if (compo != null)
			{
				ParameterNameSimple = name;
				CompoAndParamName = StringUtil.QuotedString(compo.Name) + ", " + StringUtil.QuotedString(name);
				ParameterNameForAssignment = "Parameter(" + CompoAndParamName + ")";
				return;
			}
			string fileName = CadDocUtil.DisplayNameExt(paramDoc);
			ParameterNameSimple = fileName + "." + name;
			ParameterNameForAssignment = "Parameter(" + StringUtil.QuotedString(fileName) + ", " + StringUtil.QuotedString(name) + ")";
		}

		/// <summary>
		/// The name as the left side of an assignment, e.g. <c>Length</c> or
		/// <c>Parameter("Plate:1", "Length")</c>.
		/// </summary>
		internal string ParameterNameForAssignment { get; }

		/// <summary>
		/// The name inside a string: <c>Length</c>, or <c>Plate.ipt.Length</c> for a parameter of
		/// another file.
		/// </summary>
		internal string ParameterNameSimple { get; }

		/// <summary>
		/// The quoted component and parameter names, e.g. <c>"Plate:1", "Length"</c>; empty unless
		/// the parameter is named through its component.
		/// </summary>
		internal string CompoAndParamName { get; } = string.Empty;
	}
}
