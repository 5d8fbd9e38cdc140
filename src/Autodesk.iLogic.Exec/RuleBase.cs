using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using iLogic;
using Inventor;

namespace Autodesk.iLogic.Exec
{
	/// <summary>
	/// The base class of a compiled rule: the rule API its code sees besides the parameter fields.
	/// Parameter("name") gets and sets a parameter of the rule's document in the parameter's units.
	/// </summary>
	public abstract class RuleBase
	{
		protected RuleBase()
		{
			MultiValue = new MultiValueFunctions(this);
		}

		internal Document Document { get; set; }

		[IndexerName("Parameter")]
		public object this[string name]
		{
			get { return GetValue(Find(name), Document.UnitsOfMeasure); }
			set { SetValue(Find(name), value, Document.UnitsOfMeasure); }
		}

		public MultiValueFunctions MultiValue { get; }

		// The functions of the editor's Math Functions menu that System.Math lacks.
		public static double MinOfMany(params double[] values)
		{
			return values.Min();
		}

		public static double MaxOfMany(params double[] values)
		{
			return values.Max();
		}

		public static double Ceil(double value)
		{
			return Math.Ceiling(value);
		}

		public static double Ln(double value)
		{
			return Math.Log(value);
		}

		public static bool EqualWithinTolerance(double a, double b, double tolerance)
		{
			return Math.Abs(a - b) <= tolerance;
		}

		internal Parameter Find(string name)
		{
			return RuleParamContainer.DocParameters(Document)[name];
		}

		private static double UnitSize(Parameter param, UnitsOfMeasure units)
		{
			return units.GetValueFromExpression("1", param.Units);
		}

		/// <summary>A text, a Boolean, or a number in the parameter's units.</summary>
		internal static object GetValue(Parameter param, UnitsOfMeasure units)
		{
			if (param.IsText || param.IsBoolean)
				return param.Value;
			return Convert.ToDouble(param.Value, CultureInfo.InvariantCulture) / UnitSize(param, units);
		}

		/// <summary>
		/// Sets a text, a Boolean, a number in the parameter's units, or a string expression of a
		/// numeric parameter.
		/// </summary>
		internal static void SetValue(Parameter param, object value, UnitsOfMeasure units)
		{
			if (param.IsText)
				param.Value = Convert.ToString(value, CultureInfo.InvariantCulture);
			else if (param.IsBoolean)
				param.Value = Convert.ToBoolean(value, CultureInfo.InvariantCulture);
			else if (value is string expression)
				param.Expression = expression;
			else
				param.Value = Convert.ToDouble(value, CultureInfo.InvariantCulture) * UnitSize(param, units);
		}
	}

	/// <summary>MultiValue in rule code: the values a parameter offers.</summary>
	public class MultiValueFunctions
	{
		private readonly RuleBase m_rule;

		internal MultiValueFunctions(RuleBase rule)
		{
			m_rule = rule;
		}

		/// <summary>
		/// Sets the values of the list: numbers in the parameter's units, texts or Booleans.
		/// </summary>
		public void SetList(string name, params object[] values)
		{
			Parameter param = m_rule.Find(name);
			param.ExpressionList.SetExpressionList(values.Select(v => ExpressionOf(param, v)).ToArray());
		}

		private static string ExpressionOf(Parameter param, object value)
		{
			if (param.IsText)
				return "\"" + value + "\"";
			if (param.IsBoolean)
				return Convert.ToBoolean(value, CultureInfo.InvariantCulture) ? "True" : "False";
			if (value is string expression)
				return expression;
			return Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture) + " " + param.Units;
		}
	}
}
