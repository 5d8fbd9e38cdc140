using System.Text.RegularExpressions;
using Autodesk.iLogic.Core.ManagedAssembly;
using Inventor;
using iLogic.Utility;

namespace iLogic.CaptureCurrentState
{
	/// <summary>
	/// Writes the line that adds an assembly constraint as it is now: kind, occurrences, work
	/// planes and its offset, angle or distance.
	/// </summary>
	internal class CaptureConstraintState : CaptureCurrentStateBase
	{
		private readonly UcsToUcsConstraintCapture m_ucsToUcs;

		internal CaptureConstraintState(AssemblyDocument doc, UcsToUcsConstraintCapture ucsToUcs, int cursorPosition)
			: base(doc, cursorPosition)
		{
			m_ucsToUcs = ucsToUcs;
		}

		/// <summary>
		/// True for a constraint that is neither suppressed nor lost its occurrences, so a rule can
		/// build it again.
		/// </summary>
		internal static bool IsConstraintHealthGood(AssemblyConstraint constraint)
		{
			return constraint.HealthStatus == HealthStatusEnum.kUpToDateHealth;
		}

		/// <summary>
		/// The constraint's line; empty for an unhealthy constraint and for one the rule method
		/// around the cursor already adds.
		/// </summary>
		internal string CaptureCurrentState(AssemblyConstraint constraint, string editorText)
		{
			if (!IsConstraintHealthGood(constraint))
			{
				return string.Empty;
			}
			string ucsLine = m_ucsToUcs?.Capture(constraint);
			if (ucsLine != null)
			{
				return ucsLine;
			}
			string name = StringUtil.QuotedString(constraint.Name);
			if (Regex.IsMatch(MethodTextAroundCursor(editorText), @"Constraints\.Add\w*\(\s*" + Regex.Escape(name)))
			{
				return string.Empty;
			}
			string kind;
			string valueArg;
			Parameter value;
			switch (constraint)
			{
				case MateConstraint mate: kind = "Mate"; valueArg = "offset"; value = mate.Offset; break;
				case FlushConstraint flush: kind = "Flush"; valueArg = "offset"; value = flush.Offset; break;
				case AngleConstraint angle: kind = "Angle"; valueArg = "angle"; value = angle.Angle; break;
				case TangentConstraint tangent: kind = "Tangent"; valueArg = "offset"; value = tangent.Offset; break;
				default: kind = "Insert"; valueArg = "distance"; value = ((InsertConstraint)constraint).Distance; break;
			}
			return "Constraints.Add" + kind + "(" + name
				   + ", " + StringUtil.QuotedString(constraint.OccurrenceOne.Name) + ", " + StringUtil.QuotedString(constraint.EntityOne.Name)
				   + ", " + StringUtil.QuotedString(constraint.OccurrenceTwo.Name) + ", " + StringUtil.QuotedString(constraint.EntityTwo.Name)
				   + ", " + valueArg + ":=" + CaptureIntoRule.ExpressionForVb(value.Expression) + ")" + System.Environment.NewLine;
		}
	}
}
