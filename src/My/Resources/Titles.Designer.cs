namespace iLogic.My.Resources {
	/// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Titles {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		internal Titles() {
		}
		
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.My.Resources.Titles", typeof(Titles).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		internal static string Cancel {
			get {
				return ResourceManager.GetString("Cancel");
			}
		}
		
		internal static string Close {
			get {
				return ResourceManager.GetString("Close");
			}
		}
		
		internal static string EditRuleDialogTitle {
			get {
				return ResourceManager.GetString("EditRuleDialogTitle");
			}
		}
		
		internal static string Help {
			get {
				return ResourceManager.GetString("Help");
			}
		}
		
		internal static string iLogic {
			get {
				return ResourceManager.GetString("iLogic");
			}
		}
		
		internal static string OK {
			get {
				return ResourceManager.GetString("OK");
			}
		}
		
		internal static string Refresh {
			get {
				return ResourceManager.GetString("Refresh");
			}
		}
	}
}
