// Stand-in for the CAD host's parameters (namespace Inventor): named values with an expression in
// units, worked out from the other parameters of the document. A plain model, not a CAD system.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Inventor
{
	public enum ParameterObjectTypeEnum
	{
		kModelParameterObject,
		kUserParameterObject,
		kReferenceParameterObject,
	}

	public partial class Document
	{
		private UnitsOfMeasure m_unitsOfMeasure;

		public UnitsOfMeasure UnitsOfMeasure => m_unitsOfMeasure ?? (m_unitsOfMeasure = new UnitsOfMeasure());
	}

	public class Parameters : IEnumerable
	{
		internal Parameters(Document document, object parent)
		{
			Document = document;
			Parent = parent;
			UserParameters = new UserParameters(this);
			ModelParameters = new ModelParameters(this);
			ReferenceParameters = new ReferenceParameters(this);
		}

		public Document Document { get; }

		public object Parent { get; }

		public UserParameters UserParameters { get; }

		public ModelParameters ModelParameters { get; }

		public ReferenceParameters ReferenceParameters { get; }

		private IEnumerable<Parameter> All => ModelParameters.Items.Concat(ReferenceParameters.Items).Concat(UserParameters.Items);

		public Parameter this[string name]
		{
			get
			{
				Parameter param = All.FirstOrDefault(p => p.Name == name);
				if (param == null)
					throw new ArgumentException("No parameter named " + name);
				return param;
			}
		}

		internal Parameter Find(string name) => All.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));

		public IEnumerator GetEnumerator() => All.ToList().GetEnumerator();
	}

	public abstract class ParameterList : IEnumerable
	{
		internal readonly List<Parameter> Items = new List<Parameter>();

		internal ParameterList(Parameters owner, ParameterObjectTypeEnum type)
		{
			Owner = owner;
			Type = type;
		}

		internal Parameters Owner { get; }

		internal ParameterObjectTypeEnum Type { get; }

		public int Count => Items.Count;

		public Parameter this[string name] => Items.First(p => p.Name == name);

		public Parameter AddByExpression(string name, string expression, string units)
		{
			if (Owner.Find(name) != null)
				throw new ArgumentException("The parameter name is used: " + name);
			var param = new Parameter(Owner, Type, name, units);
			Items.Add(param);
			try
			{
				param.Expression = expression;
			}
			catch
			{
				Items.Remove(param);
				throw;
			}
			return param;
		}

		public IEnumerator GetEnumerator() => Items.ToList().GetEnumerator();
	}

	public class UserParameters : ParameterList
	{
		internal UserParameters(Parameters owner) : base(owner, ParameterObjectTypeEnum.kUserParameterObject)
		{
		}
	}

	public class ModelParameters : ParameterList
	{
		internal ModelParameters(Parameters owner) : base(owner, ParameterObjectTypeEnum.kModelParameterObject)
		{
		}
	}

	public class ReferenceParameters : ParameterList
	{
		internal ReferenceParameters(Parameters owner) : base(owner, ParameterObjectTypeEnum.kReferenceParameterObject)
		{
		}
	}

	public class Parameter
	{
		private readonly Parameters m_owner;
		private string m_expression;

		internal Parameter(Parameters owner, ParameterObjectTypeEnum type, string name, string units)
		{
			m_owner = owner;
			Type = type;
			Name = name;
			Units = units;
			ExpressionList = new ExpressionList(this);
		}

		/// <summary>
		/// The setter takes any name, even one another parameter already has, unlike the host,
		/// which refuses a duplicate parameter name.
		/// </summary>
		public string Name { get; set; }

		public ParameterObjectTypeEnum Type { get; }

		public string Units { get; }

		public object Parent => m_owner.Parent;

		internal Document Document => m_owner.Document;

		public ExpressionList ExpressionList { get; }

		public bool IsText => Units == UnitsOfMeasure.Text;

		public bool IsBoolean => Units == UnitsOfMeasure.Boolean;

		public string Expression
		{
			get { return m_expression; }
			set
			{
				string old = m_expression;
				m_expression = value;
				try
				{
					GC.KeepAlive(Value);
				}
				catch
				{
					m_expression = old;
					throw;
				}
			}
		}

		public object Value
		{
			get
			{
				if (IsText)
					return TextOf(m_expression);
				if (IsBoolean)
					return bool.Parse(m_expression.Trim());
				return Document.UnitsOfMeasure.Evaluate(m_expression, Units, m_owner.Find, 0);
			}
			set
			{
				if (IsText)
					Expression = "\"" + value + "\"";
				else if (IsBoolean)
					Expression = ((bool)value) ? "True" : "False";
				else
					Expression = Document.UnitsOfMeasure.GetStringFromValue(Convert.ToDouble(value, CultureInfo.InvariantCulture), Units);
			}
		}

		public ObjectCollection DrivenBy
		{
			get
			{
				var drivers = new ObjectCollection();
				if (IsText || IsBoolean)
					return drivers;
				foreach (string name in UnitsOfMeasure.NamesIn(m_expression))
				{
					Parameter param = m_owner.Find(name);
					if (param != null && param != this && !drivers.Contains(param))
						drivers.Add(param);
				}
				return drivers;
			}
		}

		private static string TextOf(string expression)
		{
			string text = expression.Trim();
			if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
				text = text.Substring(1, text.Length - 2);
			return text;
		}
	}

	public class ExpressionList
	{
		private readonly Parameter m_param;
		private string[] m_list = new string[0];

		internal ExpressionList(Parameter param)
		{
			m_param = param;
		}

		public int Count => m_list.Length;

		public string[] GetExpressionList() => (string[])m_list.Clone();

		public void SetExpressionList(string[] list)
		{
			m_list = (string[])list.Clone();
		}
	}

	public class ObjectCollection : IEnumerable
	{
		private readonly List<object> m_items = new List<object>();

		public int Count => m_items.Count;

		public void Add(object item) => m_items.Add(item);

		internal bool Contains(object item) => m_items.Contains(item);

		public IEnumerator GetEnumerator() => m_items.GetEnumerator();
	}
}
