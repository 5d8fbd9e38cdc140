namespace Autodesk.iLogic.UiBuilder.Resources {
	/// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class UiStrings {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		internal UiStrings() {
		}
		
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.Autodesk.iLogic.UiBuilder.Resources.UiStrings", typeof(UiStrings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		internal static string EditForm {
			get {
				return ResourceManager.GetString("EditForm");
			}
		}
		
		internal static string EditFormsAndRules {
			get {
				return ResourceManager.GetString("EditFormsAndRules");
			}
		}
		
		internal static string FormItem {
			get {
				return ResourceManager.GetString("FormItem");
			}
		}
		
		internal static string ParameterItem {
			get {
				return ResourceManager.GetString("ParameterItem");
			}
		}
		
		internal static string PasteForm {
			get {
				return ResourceManager.GetString("PasteForm");
			}
		}
		
		internal static string RuleItem {
			get {
				return ResourceManager.GetString("RuleItem");
			}
		}
	}
}
