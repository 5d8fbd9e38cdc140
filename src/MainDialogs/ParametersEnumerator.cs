using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Inventor;

namespace iLogic.MainDialogs
{
	/// <summary>Parameters gathered from model objects for the editor's lists and for capture.</summary>
	internal class ParametersEnumerator : IEnumerable<Parameter>
	{
		private readonly List<Parameter> m_params = new List<Parameter>();

		internal ParametersEnumerator(IEnumerable parameters)
		{
			foreach (Parameter param in parameters)
			{
				m_params.Add(param);
			}
		}

		internal int Count => m_params.Count;

		public IEnumerator<Parameter> GetEnumerator() => m_params.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>The parameters of work features.</summary>
	internal static class CadWorkFeatureUtil
	{
		/// <summary>
		/// The parameters that place the work plane; null for a plane of the origin, which has none.
		/// </summary>
		internal static ParametersEnumerator GetParams(WorkPlane workPlane)
		{
			return workPlane.Offset == null ? null : new ParametersEnumerator(new[] { workPlane.Offset });
		}
	}

	/// <summary>The parameters of the tables a document takes parameters from.</summary>
	internal static class ParamListUtil
	{
		internal static ParametersEnumerator GetDerivedParameters(DerivedParameterTables tables)
		{
			return new ParametersEnumerator(tables.Cast<DerivedParameterTable>().SelectMany(t => t.DerivedParameters.Cast<object>()));
		}

		internal static ParametersEnumerator GetExcelParameters(ParameterTables tables)
		{
			return new ParametersEnumerator(tables.Cast<ParameterTable>().SelectMany(t => t.TableParameters.Cast<object>()));
		}
	}

	/// <summary>The parameters of an assembly constraint or joint: its offset, angle or distance.</summary>
	internal class AssemblyRelationshipParameters
	{
		private readonly object m_relationship;

		internal AssemblyRelationshipParameters(AssemblyConstraint constraint)
		{
			m_relationship = constraint;
		}

		internal AssemblyRelationshipParameters(AssemblyJoint joint)
		{
			m_relationship = joint;
		}

		internal ParametersEnumerator GetParameters()
		{
			switch (m_relationship)
			{
				case MateConstraint mate: return new ParametersEnumerator(new[] { mate.Offset });
				case FlushConstraint flush: return new ParametersEnumerator(new[] { flush.Offset });
				case AngleConstraint angle: return new ParametersEnumerator(new[] { angle.Angle });
				case TangentConstraint tangent: return new ParametersEnumerator(new[] { tangent.Offset });
				case InsertConstraint insert: return new ParametersEnumerator(new[] { insert.Distance });
				default: return new ParametersEnumerator(new[] { ((AssemblyJoint)m_relationship).Angle });
			}
		}
	}
}
