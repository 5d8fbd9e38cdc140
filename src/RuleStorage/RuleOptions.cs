/*
 * Holds the flags kept with one rule; only NoisyOperation starts true, and Clone gives a separate
 * copy, since every field is a bool.
 */
using System;

namespace iLogic.RuleStorage
{
	/// <summary>The flags stored with a rule.</summary>
	[Serializable]
	public class RuleOptions
	{
		public bool IsSuppressed { get; set; }

		public bool FireOthersImmediately { get; set; }

		public bool DoNotFireOnParamChange { get; set; }

		public bool NoisyOperation { get; set; } = true;

		public bool IsStraightVb { get; set; }

		public bool QuickRunMode { get; set; }

		internal RuleOptions Clone()
		{
			return (RuleOptions)MemberwiseClone();
		}
	}
}
