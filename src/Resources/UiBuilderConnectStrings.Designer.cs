namespace iLogic.Resources {
	/// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class UiBuilderConnectStrings {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		internal UiBuilderConnectStrings() {
		}
		
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.Resources.UiBuilderConnectStrings", typeof(UiBuilderConnectStrings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		internal static string CopyForm {
			get {
				return ResourceManager.GetString("CopyForm");
			}
		}
		
		internal static string DeleteButton {
			get {
				return ResourceManager.GetString("DeleteButton");
			}
		}
		
		internal static string DeleteForm {
			get {
				return ResourceManager.GetString("DeleteForm");
			}
		}
		
		internal static string Edit {
			get {
				return ResourceManager.GetString("Edit");
			}
		}
		
		internal static string PasteForm {
			get {
				return ResourceManager.GetString("PasteForm");
			}
		}
	}
}
