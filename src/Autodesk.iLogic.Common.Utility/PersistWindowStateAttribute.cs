using System;

namespace Autodesk.iLogic.Common.Utility
{
	/// <summary>
	/// Marks a form type whose bounds are saved when it closes and restored when it opens again
	/// (honoured by CommonForm).
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class PersistWindowStateAttribute : Attribute
	{
	}
}
