using Inventor;

namespace iLogic.Utility
{
	/// <summary>Helpers on thread features.</summary>
	internal static class CadThreadUtil
	{
		/// <summary>
		/// The thread's designation, e.g. "M8x1.25"; null for a feature that is not a thread.
		/// </summary>
		internal static string GetThreadDesignation(PartFeature feature)
		{
			return (feature as ThreadFeature)?.ThreadDesignation;
		}
	}
}
