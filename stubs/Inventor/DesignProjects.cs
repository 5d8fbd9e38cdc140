// Stand-in for the CAD host's design projects (namespace Inventor): named projects with a workspace
// folder, one of them active. The default project has no workspace.
namespace Inventor
{
	public partial class Application
	{
		private DesignProjectManager m_designProjectManager;

		public DesignProjectManager DesignProjectManager => m_designProjectManager ?? (m_designProjectManager = new DesignProjectManager());
	}

	public class DesignProjectManager
	{
		internal DesignProjectManager()
		{
			DesignProjects = new DesignProjects(this);
			ActiveDesignProject = DesignProjects.Add("Default", string.Empty);
		}

		public DesignProjects DesignProjects { get; }

		public DesignProject ActiveDesignProject { get; internal set; }
	}

	public class DesignProjects : HostCollection<DesignProject>
	{
		private readonly DesignProjectManager m_manager;

		internal DesignProjects(DesignProjectManager manager)
		{
			m_manager = manager;
		}

		/// <summary>
		/// The host's Add also takes a project type as its first argument. Here only the name and
		/// workspace are given.
		/// </summary>
		public DesignProject Add(string name, string workspacePath)
		{
			var project = new DesignProject(m_manager, name, workspacePath);
			Items.Add(project);
			return project;
		}
	}

	public class DesignProject
	{
		private readonly DesignProjectManager m_manager;

		internal DesignProject(DesignProjectManager manager, string name, string workspacePath)
		{
			m_manager = manager;
			Name = name;
			WorkspacePath = workspacePath;
		}

		public string Name { get; }

		public string WorkspacePath { get; }

		public string FullFileName => string.IsNullOrEmpty(WorkspacePath) ? string.Empty : System.IO.Path.Combine(WorkspacePath, Name + ".ipj");

		public void Activate()
		{
			m_manager.ActiveDesignProject = this;
		}
	}
}
