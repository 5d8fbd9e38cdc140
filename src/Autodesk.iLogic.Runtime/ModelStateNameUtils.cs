using Inventor;

namespace Autodesk.iLogic.Runtime
{
	/// <summary>
	/// Model state names as rule code writes them: the primary state's name depends on the host's
	/// language, so a rule names it through ThisDoc.
	/// </summary>
	internal class ModelStateNameUtils
	{
		private readonly InventorServer m_server;

		internal ModelStateNameUtils(InventorServer server)
		{
			m_server = server;
		}

		/// <summary>
		/// "ThisDoc.PrimaryModelStateName" for the name the host gives every document's first model
		/// state; null for other names.
		/// </summary>
		internal string GetExpressionForCapture(string name)
		{
			foreach (Document doc in m_server.Documents)
			{
				ModelStates states = (doc as PartDocument)?.ComponentDefinition.ModelStates ?? (doc as AssemblyDocument)?.ComponentDefinition.ModelStates;
				if (states != null)
				{
					return states[1].Name == name ? "ThisDoc.PrimaryModelStateName" : null;
				}
			}
			return null;
		}
	}
}
