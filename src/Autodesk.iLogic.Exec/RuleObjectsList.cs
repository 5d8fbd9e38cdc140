using System.Collections.Generic;

namespace Autodesk.iLogic.Exec
{
	/// <summary>The objects the rule engine gives every rule, by the names a rule uses for them.</summary>
	internal static class RuleObjectsList
	{
		private static readonly string[] s_names = { "Parameter", "MultiValue" };

		internal static IEnumerable<string> GetRuleObjectNames()
		{
			return s_names;
		}
	}
}
