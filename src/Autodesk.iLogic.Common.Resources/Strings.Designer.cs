namespace Autodesk.iLogic.Common.Resources {
	/// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Strings {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		internal Strings() {
		}
		
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.Autodesk.iLogic.Common.Resources.Strings", typeof(Strings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		internal static string Form {
			get {
				return ResourceManager.GetString("Form");
			}
		}
		
		internal static string iLogic {
			get {
				return ResourceManager.GetString("iLogic");
			}
		}
	}
}
