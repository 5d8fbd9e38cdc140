// Stand-in for the CAD host's units and expression engine (namespace Inventor): works out parameter
// expressions such as "20 mm", "Length / 2 + 5" or "sin(Angle) * 10 in" in database units (cm, rad).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Inventor
{
	public class UnitsOfMeasure
	{
		internal const string Text = "Text";
		internal const string Boolean = "Boolean";

		/// <summary>
		/// Only these units are known, unlike the host, which knows many more; a number followed by
		/// any other word, such as 5 yd, fails here as a bad expression.
		/// </summary>
		private static readonly Dictionary<string, double> s_factors = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase)
		{
			{ "mm", 0.1 }, { "cm", 1.0 }, { "m", 100.0 }, { "in", 2.54 }, { "ft", 30.48 },
			{ "deg", Math.PI / 180.0 }, { "rad", 1.0 }, { "ul", 1.0 },
			{ "kg", 1.0 }, { "g", 0.001 }, { "lbmass", 0.45359237 }, { "s", 1.0 },
		};

		/// <summary>
		/// Only one-argument functions are known, so a call such as max(a; b), which the host
		/// accepts, fails here as an unknown name.
		/// </summary>
		private static readonly Dictionary<string, Func<double, double>> s_functions = new Dictionary<string, Func<double, double>>(StringComparer.OrdinalIgnoreCase)
		{
			{ "sin", Math.Sin }, { "cos", Math.Cos }, { "tan", Math.Tan }, { "asin", Math.Asin }, { "acos", Math.Acos },
			{ "atan", Math.Atan }, { "sqrt", Math.Sqrt }, { "abs", Math.Abs }, { "sign", v => Math.Sign(v) },
			{ "floor", Math.Floor }, { "ceil", Math.Ceiling }, { "round", Math.Round }, { "ln", Math.Log },
			{ "log", Math.Log10 }, { "exp", Math.Exp },
		};

		internal static bool IsUnit(string name) => s_factors.ContainsKey(name);

		private static double Factor(string units) => units != null && s_factors.TryGetValue(units, out double f) ? f : 1.0;

		public double GetValueFromExpression(string expression, string units) => Evaluate(expression, units, name => null, 0);

		public string GetStringFromValue(double value, string units)
		{
			return (value / Factor(units)).ToString("0.##########", CultureInfo.InvariantCulture) + " " + units;
		}

		internal static IEnumerable<string> NamesIn(string expression)
		{
			var names = new List<string>();
			var parser = new Parser(expression ?? string.Empty, null, null, 0);
			foreach (string token in parser.Identifiers())
			{
				if (!IsUnit(token) && !s_functions.ContainsKey(token) && !string.Equals(token, "PI", StringComparison.OrdinalIgnoreCase))
					names.Add(token);
			}
			return names;
		}

		internal double Evaluate(string expression, string units, Func<string, Parameter> lookup, int depth)
		{
			if (depth > 50)
				throw new InvalidOperationException("The parameters drive each other in a circle.");
			var parser = new Parser(expression ?? string.Empty, units, lookup, depth);
			Quantity q = parser.ParseAll();
			// A bare number is taken in the parameter's own units.
			return q.HasUnits ? q.Value : q.Value * Factor(units);
		}

		private struct Quantity
		{
			internal Quantity(double value, bool hasUnits)
			{
				Value = value;
				HasUnits = hasUnits;
			}

			internal double Value { get; }

			internal bool HasUnits { get; }
		}

		private class Parser
		{
			private readonly string m_text;
			private readonly string m_units;
			private readonly Func<string, Parameter> m_lookup;
			private readonly int m_depth;
			private int m_pos;

			internal Parser(string text, string units, Func<string, Parameter> lookup, int depth)
			{
				m_text = text;
				m_units = units;
				m_lookup = lookup;
				m_depth = depth;
			}

			internal IEnumerable<string> Identifiers()
			{
				for (m_pos = 0; m_pos < m_text.Length;)
				{
					if (char.IsLetter(m_text[m_pos]) || m_text[m_pos] == '_')
						yield return ReadIdentifier();
					else if (char.IsDigit(m_text[m_pos]) || m_text[m_pos] == '.')
						ReadNumber();
					else
						m_pos++;
				}
			}

			internal Quantity ParseAll()
			{
				Quantity q = ParseSum();
				SkipSpaces();
				if (m_pos < m_text.Length)
					throw Error();
				return q;
			}

			private Exception Error() => new ArgumentException("Bad expression: " + m_text);

			private void SkipSpaces()
			{
				while (m_pos < m_text.Length && char.IsWhiteSpace(m_text[m_pos]))
					m_pos++;
			}

			private bool Take(char c)
			{
				SkipSpaces();
				if (m_pos < m_text.Length && m_text[m_pos] == c)
				{
					m_pos++;
					return true;
				}
				return false;
			}

			private Quantity ParseSum()
			{
				Quantity left = ParseProduct();
				while (true)
				{
					int sign = Take('+') ? 1 : Take('-') ? -1 : 0;
					if (sign == 0)
						return left;
					Quantity right = ParseProduct();
					// A bare number added to a length is taken in the parameter's units.
					double l = left.HasUnits || !right.HasUnits ? left.Value : left.Value * Factor(m_units);
					double r = right.HasUnits || !left.HasUnits ? right.Value : right.Value * Factor(m_units);
					// Only whether a term has units is kept, not which kind, so 10 mm + 5 deg
					// gives 1.0 + 0.0873 = 1.0873 without complaint, unlike the host, which
					// refuses sums of different kinds of units.
					left = new Quantity(l + sign * r, left.HasUnits || right.HasUnits);
				}
			}

			private Quantity ParseProduct()
			{
				Quantity left = ParsePower();
				while (true)
				{
					if (Take('*'))
					{
						Quantity right = ParsePower();
						left = new Quantity(left.Value * right.Value, left.HasUnits || right.HasUnits);
					}
					else if (Take('/'))
					{
						Quantity right = ParsePower();
						left = new Quantity(left.Value / right.Value, left.HasUnits != right.HasUnits);
					}
					else
						return left;
				}
			}

			private Quantity ParsePower()
			{
				Quantity left = ParseUnary();
				if (Take('^'))
				{
					Quantity right = ParsePower();
					return new Quantity(Math.Pow(left.Value, right.Value), left.HasUnits);
				}
				return left;
			}

			private Quantity ParseUnary()
			{
				if (Take('-'))
				{
					Quantity q = ParseUnary();
					return new Quantity(-q.Value, q.HasUnits);
				}
				if (Take('+'))
					return ParseUnary();
				return ParsePrimary();
			}

			private Quantity ParsePrimary()
			{
				SkipSpaces();
				if (m_pos >= m_text.Length)
					throw Error();
				char c = m_text[m_pos];
				if (Take('('))
				{
					Quantity inner = ParseSum();
					if (!Take(')'))
						throw Error();
					return inner;
				}
				if (char.IsDigit(c) || c == '.')
				{
					double number = ReadNumber();
					SkipSpaces();
					int save = m_pos;
					if (m_pos < m_text.Length && char.IsLetter(m_text[m_pos]))
					{
						string unit = ReadIdentifier();
						if (IsUnit(unit))
							return new Quantity(number * Factor(unit), true);
						m_pos = save;
					}
					return new Quantity(number, false);
				}
				if (char.IsLetter(c) || c == '_')
				{
					string name = ReadIdentifier();
					if (s_functions.TryGetValue(name, out Func<double, double> function))
					{
						if (!Take('('))
							throw Error();
						Quantity arg = ParseSum();
						if (!Take(')'))
							throw Error();
						return new Quantity(function(arg.Value), false);
					}
					if (string.Equals(name, "PI", StringComparison.OrdinalIgnoreCase))
						return new Quantity(Math.PI, false);
					Parameter param = m_lookup?.Invoke(name);
					if (param == null || param.IsText || param.IsBoolean)
						throw new ArgumentException("Unknown name in expression: " + name);
					double value = param.Document.UnitsOfMeasure.Evaluate(param.Expression, param.Units, m_lookup, m_depth + 1);
					return new Quantity(value, param.Units != "ul");
				}
				throw Error();
			}

			private double ReadNumber()
			{
				int start = m_pos;
				while (m_pos < m_text.Length && (char.IsDigit(m_text[m_pos]) || m_text[m_pos] == '.'))
					m_pos++;
				if (m_pos < m_text.Length && (m_text[m_pos] == 'e' || m_text[m_pos] == 'E') && m_pos + 1 < m_text.Length
					&& (char.IsDigit(m_text[m_pos + 1]) || m_text[m_pos + 1] == '-' || m_text[m_pos + 1] == '+'))
				{
					m_pos += 2;
					while (m_pos < m_text.Length && char.IsDigit(m_text[m_pos]))
						m_pos++;
				}
				return double.Parse(m_text.Substring(start, m_pos - start), CultureInfo.InvariantCulture);
			}

			private string ReadIdentifier()
			{
				int start = m_pos;
				while (m_pos < m_text.Length && (char.IsLetterOrDigit(m_text[m_pos]) || m_text[m_pos] == '_'))
					m_pos++;
				return m_text.Substring(start, m_pos - start);
			}
		}
	}
}
