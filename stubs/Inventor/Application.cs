// Stand-in for the CAD host's application object (namespace Inventor): a plain in-memory host that
// lets the plug-in run. It is not a CAD system; it holds only what the plug-in and the example call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Inventor
{
	public interface InventorServer
	{
		ContentCenter ContentCenter { get; }

		Documents Documents { get; }

		DesignProjectManager DesignProjectManager { get; }
	}

	public interface InventorServerObject : InventorServer
	{
	}

	public interface ApplicationAddInServer
	{
		void Activate(ApplicationAddInSite addInSiteObject, bool firstTime);
		void Deactivate();
	}

	public class ApplicationAddInSite
	{
		public ApplicationAddInSite(Application application)
		{
			Application = application;
		}

		public Application Application { get; }
	}

	public partial class Application : InventorServerObject
	{
		public Application()
		{
			Documents = new Documents(this);
			TransactionManager = new TransactionManager();
			CommandManager = new CommandManager();
			UserInterfaceManager = new UserInterfaceManager();
			MainWindow = new HostWindow(this);
		}

		public HostWindow MainWindow { get; }

		public IntPtr MainFrameHWND => MainWindow.Handle;

		public Documents Documents { get; }

		public Document ActiveDocument { get; private set; }

		public TransactionManager TransactionManager { get; }

		public CommandManager CommandManager { get; }

		public UserInterfaceManager UserInterfaceManager { get; }

		public bool SilentOperation { get; set; }

		public event EventHandler ActiveDocumentChanged;

		internal void Activate(Document doc)
		{
			if (ActiveDocument == doc)
				return;
			ActiveDocument = doc;
			ActiveDocumentChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	public class Documents : IEnumerable
	{
		private readonly Application m_app;
		private readonly List<Document> m_docs = new List<Document>();

		internal Documents(Application app)
		{
			m_app = app;
		}

		/// <summary>
		/// The second argument becomes the document's file name here, whereas Inventor takes it as
		/// the template for the new document; no CreateVisible argument is taken.
		/// </summary>
		public Document Add(DocumentTypeEnum documentType, string fullFileName)
		{
			Document doc;
			switch (documentType)
			{
				case DocumentTypeEnum.kAssemblyDocumentObject: doc = new AssemblyDocument(m_app, fullFileName); break;
				case DocumentTypeEnum.kDrawingDocumentObject: doc = new DrawingDocument(m_app, fullFileName); break;
				// Any other type, presentation included, gives a part here.
				default: doc = new PartDocument(m_app, fullFileName); break;
			}
			m_docs.Add(doc);
			doc.Activate();
			return doc;
		}

		public IEnumerator GetEnumerator() => m_docs.GetEnumerator();
	}

	public class TransactionManager
	{
		private int m_lastId;

		/// <summary>
		/// The document and display name are ignored and the transaction keeps only an id, unlike
		/// Inventor's, which has a DisplayName.
		/// </summary>
		public Transaction StartTransaction(_Document document, string displayName)
		{
			return new Transaction(++m_lastId);
		}
	}

	/// <summary>An undo step; ids increase with each transaction started. The stand-in keeps no undo.</summary>
	public class Transaction
	{
		internal Transaction(int id)
		{
			Id = id;
		}

		public int Id { get; }

		public void End()
		{
		}

		public void Abort()
		{
		}
	}

	public class CommandManager
	{
		public CommandManager()
		{
			ControlDefinitions = new ControlDefinitions();
		}

		public string ActiveCommand { get; set; } = "AppSelectNorthwestArrowCmd";

		public ControlDefinitions ControlDefinitions { get; }
	}

	public class ControlDefinitions : IEnumerable
	{
		private readonly List<ButtonDefinition> m_definitions = new List<ButtonDefinition>();

		public event EventHandler Changed;

		/// <summary>
		/// Takes only the two names here; Inventor's also asks for a classification, client id,
		/// description, tooltip and icons.
		/// </summary>
		public ButtonDefinition AddButtonDefinition(string displayName, string internalName)
		{
			var definition = new ButtonDefinition(this, displayName, internalName);
			m_definitions.Add(definition);
			Changed?.Invoke(this, EventArgs.Empty);
			return definition;
		}

		internal void Remove(ButtonDefinition definition)
		{
			m_definitions.Remove(definition);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public IEnumerator GetEnumerator() => m_definitions.GetEnumerator();
	}

	public class ButtonDefinition
	{
		private readonly ControlDefinitions m_owner;

		internal ButtonDefinition(ControlDefinitions owner, string displayName, string internalName)
		{
			m_owner = owner;
			DisplayName = displayName;
			InternalName = internalName;
		}

		public string DisplayName { get; }

		public string InternalName { get; }

		public event EventHandler OnExecute;

		public void Execute()
		{
			OnExecute?.Invoke(this, EventArgs.Empty);
		}

		public void Delete()
		{
			m_owner.Remove(this);
		}
	}

	public class UserInterfaceManager
	{
		public UserInterfaceManager()
		{
			DockableWindows = new DockableWindows();
		}

		public DockableWindows DockableWindows { get; }
	}

	public class DockableWindows : IEnumerable
	{
		private readonly List<DockableWindow> m_windows = new List<DockableWindow>();

		public event EventHandler Changed;

		public event EventHandler<DockableWindow> Shown;

		internal void Show(DockableWindow window)
		{
			Shown?.Invoke(this, window);
		}

		public DockableWindow Add(string internalName, string title)
		{
			var window = new DockableWindow(this, internalName, title);
			m_windows.Add(window);
			return window;
		}

		internal void Remove(DockableWindow window)
		{
			m_windows.Remove(window);
			OnChanged();
		}

		internal void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public IEnumerator GetEnumerator() => m_windows.GetEnumerator();
	}

	public class DockableWindow
	{
		private readonly DockableWindows m_owner;

		internal DockableWindow(DockableWindows owner, string internalName, string title)
		{
			m_owner = owner;
			InternalName = internalName;
			Title = title;
		}

		public string InternalName { get; }

		public string Title { get; }

		public System.Windows.Forms.Control Child { get; private set; }

		private bool m_visible = true;

		public bool Visible
		{
			get { return m_visible; }
			set
			{
				m_visible = value;
				if (value)
					m_owner.Show(this);
			}
		}

		/// <summary>
		/// Takes a WinForms control here, where Inventor's AddChild takes a window handle.
		/// </summary>
		public void AddChild(System.Windows.Forms.Control child)
		{
			Child = child;
			m_owner.OnChanged();
		}

		public void Delete()
		{
			m_owner.Remove(this);
		}
	}
}
