using System.Linq;
using Inventor;

namespace iLogic.MainDialogs
{
	/// <summary>The values a multi-value parameter offers.</summary>
	internal static class CadExpressionList
	{
		/// <summary>
		/// The list's expressions, text values without their quotes; empty for a parameter with no list.
		/// </summary>
		internal static string[] GetExpressionList(Parameter param)
		{
			string[] list = param.ExpressionList.GetExpressionList();
			if (param.IsText)
			{
				return list.Select(item => item.Trim().Trim('"')).ToArray();
			}
			return list;
		}
	}

	/// <summary>A parameter as the editor's parameter list shows it.</summary>
	internal class CadParamWithExpression
	{
		private readonly Parameter m_param;

		internal CadParamWithExpression(Parameter param)
		{
			m_param = param;
		}

		internal string ExpressionForDisplay => m_param.Expression;
	}
}
