using System.Collections.Generic;
using System.Linq;
using Inventor;
using iLogic;
using iLogic.CaptureCurrentState;
using iLogic.Utility;

namespace Autodesk.iLogic.Core.ManagedAssembly
{
	/// <summary>
	/// Over one capture, writes the three flush constraints that lay the origin planes of one
	/// occurrence on those of another as one coordinate-system-to-coordinate-system constraint.
	/// </summary>
	internal class UcsToUcsConstraintCapture
	{
		private readonly HashSet<AssemblyConstraint> m_written = new HashSet<AssemblyConstraint>();

		/// <summary>
		/// The UCS-to-UCS line for the first constraint of such a group, empty for the others of it,
		/// null for a constraint that belongs to no group.
		/// </summary>
		internal string Capture(AssemblyConstraint constraint)
		{
			if (m_written.Contains(constraint))
			{
				return string.Empty;
			}
			List<AssemblyConstraint> group = constraint.Parent.Constraints.Cast<AssemblyConstraint>()
				.Where(c => c is FlushConstraint flush && (double)flush.Offset.Value == 0 && CaptureConstraintState.IsConstraintHealthGood(c)
							&& c.OccurrenceOne == constraint.OccurrenceOne && c.OccurrenceTwo == constraint.OccurrenceTwo
							&& c.EntityOne.IsCoordinateSystemElement && c.EntityOne.Name == c.EntityTwo.Name)
				.ToList();
			if (!group.Contains(constraint) || group.Select(c => c.EntityOne.Name).Distinct().Count() < 3)
			{
				return null;
			}
			m_written.UnionWith(group);
			return "Constraints.AddUcsToUcs(" + StringUtil.QuotedString(constraint.Name) + ", " + StringUtil.QuotedString(constraint.OccurrenceOne.Name)
				   + ", " + StringUtil.QuotedString(constraint.OccurrenceTwo.Name) + ")" + System.Environment.NewLine;
		}
	}
}
