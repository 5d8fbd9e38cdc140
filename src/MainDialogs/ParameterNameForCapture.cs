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

		internal string ParameterNameForAssignment { get; }

		internal string ParameterNameSimple { get; }

		internal string CompoAndParamName { get; } = string.Empty;
	}
}
