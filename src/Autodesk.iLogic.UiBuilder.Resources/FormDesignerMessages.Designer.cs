namespace Autodesk.iLogic.UiBuilder.Resources {
	/// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class FormDesignerMessages {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		internal FormDesignerMessages() {
		}
		
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.Autodesk.iLogic.UiBuilder.Resources.FormDesignerMessages", typeof(FormDesignerMessages).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		internal static string DeleteFormQuestion {
			get {
				return ResourceManager.GetString("DeleteFormQuestion");
			}
		}
		
		internal static string FormIsReadOnly {
			get {
				return ResourceManager.GetString("FormIsReadOnly");
			}
		}
		
		internal static string FormNameInvalid {
			get {
				return ResourceManager.GetString("FormNameInvalid");
			}
		}
		
		internal static string NoFileBrowser {
			get {
				return ResourceManager.GetString("NoFileBrowser");
			}
		}
		
		internal static string RuleError {
			get {
				return ResourceManager.GetString("RuleError");
			}
		}
		
		internal static string RuleNotFound {
			get {
				return ResourceManager.GetString("RuleNotFound");
			}
		}
	}
}
