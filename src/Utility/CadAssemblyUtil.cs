using Inventor;

namespace iLogic.Utility
{
	/// <summary>Helpers on assembly objects.</summary>
	internal static class CadAssemblyUtil
	{
		/// <summary>
		/// True when the pattern's first element is suppressed, or the pattern has no elements left.
		/// </summary>
		internal static bool OccurrencePatternFirstIsSuppressed(OccurrencePattern pattern)
		{
			var elements = pattern.OccurrencePatternElements;
			if (elements.Count == 0 || elements[1].Occurrences.Count == 0)
			{
				return true;
			}
			return elements[1].Occurrences[1].Suppressed;
		}
	}
}
