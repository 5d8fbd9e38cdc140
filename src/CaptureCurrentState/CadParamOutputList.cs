using System.Collections.Generic;
using System.Linq;
using Inventor;

namespace iLogic.CaptureCurrentState
{
	/// <summary>
	/// Keeps the parameter lines of one captured block in dependency order: a parameter driven by
	/// parameters not yet written is held back until the end of the block.
	/// </summary>
	internal class CadParamOutputList
	{
		private readonly HashSet<Parameter> m_written = new HashSet<Parameter>();
		private readonly List<Parameter> m_held = new List<Parameter>();

		/// <summary>
		/// True when the parameter can be written now; otherwise it is held for GetOutputList.
		/// </summary>
		internal bool ReadyForOutput(Parameter param)
		{
			if (param.DrivenBy.Cast<Parameter>().All(m_written.Contains))
			{
				m_written.Add(param);
				return true;
			}
			m_held.Add(param);
			return false;
		}

		/// <summary>
		/// The held parameters, each after the held ones that drive it, and starts a new block.
		/// </summary>
		internal List<Parameter> GetOutputList()
		{
			var output = new List<Parameter>();
			while (m_held.Count > 0)
			{
				Parameter next = m_held.FirstOrDefault(p => !p.DrivenBy.Cast<Parameter>().Any(m_held.Contains)) ?? m_held[0];
				m_held.Remove(next);
				output.Add(next);
			}
			m_written.Clear();
			return output;
		}
	}
}
