namespace iLogic.My.Resources {
	/// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class RuleSyntaxTips {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		internal RuleSyntaxTips() {
		}
		
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.My.Resources.RuleSyntaxTips", typeof(RuleSyntaxTips).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		internal static string AddCCPartByDesignation {
			get {
				return ResourceManager.GetString("AddCCPartByDesignation");
			}
		}
		
		internal static string AddCCPartByKeyColumns {
			get {
				return ResourceManager.GetString("AddCCPartByKeyColumns");
			}
		}
		
		internal static string CaptureCurrentState {
			get {
				return ResourceManager.GetString("CaptureCurrentState");
			}
		}
	}
}
