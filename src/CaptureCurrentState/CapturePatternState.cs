using System;
using System.Linq;
using Inventor;
using iLogic.Utility;

namespace iLogic.CaptureCurrentState
{
    /// <summary>
    /// Writes the line that adds a component pattern as it is now: its parent components, count
    /// and spacing.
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
            string kind;
            Parameter count;
            string spacing;
            switch (m_pattern)
            {
                case RectangularOccurrencePattern rectangular:
                    kind = "Rectangular"; count = rectangular.ColumnCount; spacing = "offset:=" + CaptureIntoRule.ExpressionForVb(rectangular.ColumnOffset.Expression);
                    break;
                case CircularOccurrencePattern circular:
                    kind = "Circular"; count = circular.AngleCount; spacing = "angle:=" + CaptureIntoRule.ExpressionForVb(circular.AngleOffset.Expression);
                    break;
                default:
                    return string.Empty;
            }
            string parents = string.Join(", ", m_pattern.ParentComponents.Cast<ComponentOccurrence>().Select(occ => StringUtil.QuotedString(occ.Name)));
            return "Patterns.Add" + kind + "(" + StringUtil.QuotedString(m_pattern.Name) + ", {" + parents + "}, count:="
                   + Convert.ToInt32(count.Value) + ", " + spacing + ")" + Environment.NewLine;
        }
    }
}
