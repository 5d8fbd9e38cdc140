using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace iLogic.MainDialogs
{
	/// <summary>Numbers in rule code are written the same in every culture.</summary>
	internal static class ConvInvariant
	{
		/// <summary>The number with a dot as decimal separator.</summary>
		internal static string CStrDot(double value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>Lengths in cm (the host's unit) as a rule array literal in mm, e.g. {10, 0, 0}.</summary>
		internal static string MmArray(double[] cm)
		{
			return "{" + string.Join(", ", cm.Select(v => CStrDot(Math.Round(v * 10, 6)))) + "}";
		}

		/// <summary>
		/// Turns decimal commas between digits into dots where the culture writes decimals with a
		/// comma (there, parameter expressions separate arguments with semicolons).
		/// </summary>
		internal static string ParamExpressionToDot(string expression)
		{
			if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ",")
			{
				return expression;
			}
			return Regex.Replace(expression, @"(?<=\d),(?=\d)", ".");
		}
	}
}
