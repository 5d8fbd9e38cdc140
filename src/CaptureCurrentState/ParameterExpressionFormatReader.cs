/*
 * Sorts a parameter's expression into one of two kinds by scanning it for function calls;
 * NeedsParameterFunction is true only for the kind set when a call names a listed function.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Inventor;

namespace iLogic.CaptureCurrentState
{
	/// <summary>The kinds of parameter expression as rule code can take them.</summary>
	internal enum ParameterExpressionType
	{
		kRuleExpression,
		kHostExpression,
	}

	/// <summary>Reads what kind of expression a number parameter has.</summary>
	internal class ParameterExpressionFormatReader
	{
		private static readonly string[] s_hostOnlyFunctions = { "asin", "acos", "atan", "exp" };

		internal ParameterExpressionFormatReader(Parameter param)
		{
			// Any identifier followed by "(" counts as a call, so "2 * ASin (d0)" yields "ASin",
			// which matches "asin" ignoring case; "d0 + 1" has no call and stays kRuleExpression.
			bool hostFunction = Regex.Matches(param.Expression, @"([A-Za-z_]\w*)\s*\(").Cast<Match>()
				.Any(m => s_hostOnlyFunctions.Contains(m.Groups[1].Value, StringComparer.OrdinalIgnoreCase));
			ExpressionType = hostFunction ? ParameterExpressionType.kHostExpression : ParameterExpressionType.kRuleExpression;
		}

		internal ParameterExpressionType ExpressionType { get; }

		internal static bool NeedsParameterFunction(ParameterExpressionType expressionType)
		{
			return expressionType == ParameterExpressionType.kHostExpression;
		}
	}
}
