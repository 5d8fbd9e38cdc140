// Stand-in for the CAD host's component definitions (namespace Inventor): what a part or an
// assembly holds. Later parts of the plug-in add what they call.
namespace Inventor
{
	public partial class ComponentDefinition
	{
		internal ComponentDefinition(Document document)
		{
			Document = document;
			Parameters = new Parameters(document, this);
		}

		public object Document { get; }

		public Parameters Parameters { get; }
	}

	public partial class PartComponentDefinition : ComponentDefinition
	{
		internal PartComponentDefinition(Document document) : base(document)
		{
		}
	}

	public partial class AssemblyComponentDefinition : ComponentDefinition
	{
		internal AssemblyComponentDefinition(Document document) : base(document)
		{
		}
	}

	public partial class PartDocument
	{
		private PartComponentDefinition m_definition;

		public PartComponentDefinition ComponentDefinition => m_definition ?? (m_definition = new PartComponentDefinition(this));
	}

	public partial class AssemblyDocument
	{
		private AssemblyComponentDefinition m_definition;

		public AssemblyComponentDefinition ComponentDefinition => m_definition ?? (m_definition = new AssemblyComponentDefinition(this));
	}

	public partial class DrawingDocument
	{
		private Parameters m_parameters;

		public Parameters Parameters => m_parameters ?? (m_parameters = new Parameters(this, this));
	}
}
