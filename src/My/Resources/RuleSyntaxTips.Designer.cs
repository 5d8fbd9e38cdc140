namespace iLogic.My.Resources {
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class RuleSyntaxTips {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal RuleSyntaxTips() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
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
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to by Designation.
		/// </summary>
		internal static string AddCCPartByDesignation {
			get {
				return ResourceManager.GetString("AddCCPartByDesignation", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to by Key Columns.
		/// </summary>
		internal static string AddCCPartByKeyColumns {
			get {
				return ResourceManager.GetString("AddCCPartByKeyColumns", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Capture Current State.
		/// </summary>
		internal static string CaptureCurrentState {
			get {
				return ResourceManager.GetString("CaptureCurrentState", resourceCulture);
			}
		}
	}
}
