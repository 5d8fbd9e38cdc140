using System.Collections.Generic;

namespace iLogic
{
	/// <summary>How a rule run or compile ended: status 0 is no error.</summary>
	internal class RuleEvalStatus
	{
		internal const int CompileError = 1;
		internal const int RunError = 2;

		internal int status;

		internal int errLineNum;
	}

	/// <summary>An error or warning of a rule, at a one-based line of the rule text.</summary>
	internal class RuleCompileError
	{
		internal RuleCompileError(int lineNum, string message)
		{
			this.lineNum = lineNum;
			this.message = message;
		}

		internal int lineNum;

		internal string message;
	}

	/// <summary>The errors and warnings of the last compile or run of a rule.</summary>
	internal class RuleEvalErrorList
	{
		internal List<RuleCompileError> Errors { get; } = new List<RuleCompileError>();

		internal List<RuleCompileError> Warnings { get; } = new List<RuleCompileError>();

		internal void Clear()
		{
			Errors.Clear();
			Warnings.Clear();
		}
	}
}
