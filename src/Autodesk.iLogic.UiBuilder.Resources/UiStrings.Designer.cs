namespace Autodesk.iLogic.UiBuilder.Resources {
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class UiStrings {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal UiStrings() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.Autodesk.iLogic.UiBuilder.Resources.UiStrings", typeof(UiStrings).Assembly);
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
		///   Looks up a localized string similar to Edit Form.
		/// </summary>
		internal static string EditForm {
			get {
				return ResourceManager.GetString("EditForm", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Edit Forms and Rules.
		/// </summary>
		internal static string EditFormsAndRules {
			get {
				return ResourceManager.GetString("EditFormsAndRules", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Form: {0}.
		/// </summary>
		internal static string FormItem {
			get {
				return ResourceManager.GetString("FormItem", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Parameter: {0}.
		/// </summary>
		internal static string ParameterItem {
			get {
				return ResourceManager.GetString("ParameterItem", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Paste Form.
		/// </summary>
		internal static string PasteForm {
			get {
				return ResourceManager.GetString("PasteForm", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Rule: {0}.
		/// </summary>
		internal static string RuleItem {
			get {
				return ResourceManager.GetString("RuleItem", resourceCulture);
			}
		}
	}
}
