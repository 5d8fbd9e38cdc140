namespace iLogic.Commands {
	/// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class CommandResources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		internal CommandResources() {
		}
		
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.Commands.CommandResources", typeof(CommandResources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		internal static string AddForm_DisplayName {
			get {
				return ResourceManager.GetString("AddForm_DisplayName");
			}
		}
		
		internal static string BrowserTitle {
			get {
				return ResourceManager.GetString("BrowserTitle");
			}
		}
		
		internal static string RuleBrowser_DisplayName {
			get {
				return ResourceManager.GetString("RuleBrowser_DisplayName");
			}
		}
		
		internal static string RuleSecurity_DisplayName {
			get {
				return ResourceManager.GetString("RuleSecurity_DisplayName");
			}
		}
	}
}
