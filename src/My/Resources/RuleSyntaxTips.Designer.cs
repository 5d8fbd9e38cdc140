namespace iLogic.My.Resources {
	/// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class RuleSyntaxTips {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal RuleSyntaxTips() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.My.Resources.RuleSyntaxTips", typeof(RuleSyntaxTips).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		internal static string AddCCPartByDesignation {
			get {
				return ResourceManager.GetString("AddCCPartByDesignation", resourceCulture);
			}
		}
		
		internal static string AddCCPartByKeyColumns {
			get {
				return ResourceManager.GetString("AddCCPartByKeyColumns", resourceCulture);
			}
		}
		
		internal static string CaptureCurrentState {
			get {
				return ResourceManager.GetString("CaptureCurrentState", resourceCulture);
			}
		}
	}
}
