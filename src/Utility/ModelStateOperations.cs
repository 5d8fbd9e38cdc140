using Inventor;

namespace iLogic.Utility
{
	/// <summary>Helpers on the model states of documents.</summary>
	internal static class ModelStateOperations
	{
		/// <summary>
		/// The name of the document's active model state; empty for a drawing, which has none.
		/// </summary>
		internal static string GetActiveModelStateNameWithNoExceptions(Document doc)
		{
			switch (doc)
			{
				case PartDocument part: return part.ComponentDefinition.ModelStates.ActiveModelState.Name;
				case AssemblyDocument assembly: return assembly.ComponentDefinition.ModelStates.ActiveModelState.Name;
				default: return string.Empty;
			}
		}
	}
}
