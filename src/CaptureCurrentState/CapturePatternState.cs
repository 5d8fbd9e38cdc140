using System;
using System.Linq;
using Inventor;
using iLogic.Utility;

namespace iLogic.CaptureCurrentState
{
	/// <summary>
	/// Writes the line that adds a rectangular component pattern as it is now: its parent
	/// components, count and spacing; the model makes no other kind.
	/// </summary>
	internal class CapturePatternState : CaptureCurrentStateBase
	{
		private readonly OccurrencePattern m_pattern;

		internal CapturePatternState(AssemblyDocument doc, int cursorPosition, OccurrencePattern pattern)
			: base(doc, cursorPosition)
		{
			m_pattern = pattern;
		}

		internal string CaptureCurrentState()
		{
			var rectangular = m_pattern as RectangularOccurrencePattern;
			if (rectangular == null)
			{
				return string.Empty;
			}
			string parents = string.Join(", ", m_pattern.ParentComponents.Cast<ComponentOccurrence>().Select(occ => StringUtil.QuotedString(occ.Name)));
			return "Patterns.AddRectangular(" + StringUtil.QuotedString(m_pattern.Name) + ", {" + parents + "}, count:="
				   + Convert.ToInt32(rectangular.ColumnCount.Value) + ", offset:=" + CaptureIntoRule.ExpressionForVb(rectangular.ColumnOffset.Expression) + ")" + Environment.NewLine;
		}
	}
}
