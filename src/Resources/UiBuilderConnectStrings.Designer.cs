namespace iLogic.Resources {
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class UiBuilderConnectStrings {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal UiBuilderConnectStrings() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.Resources.UiBuilderConnectStrings", typeof(UiBuilderConnectStrings).Assembly);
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
		///   Looks up a localized string similar to Copy Form.
		/// </summary>
		internal static string CopyForm {
			get {
				return ResourceManager.GetString("CopyForm", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Delete Button.
		/// </summary>
		internal static string DeleteButton {
			get {
				return ResourceManager.GetString("DeleteButton", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Delete Form.
		/// </summary>
		internal static string DeleteForm {
			get {
				return ResourceManager.GetString("DeleteForm", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Edit.
		/// </summary>
		internal static string Edit {
			get {
				return ResourceManager.GetString("Edit", resourceCulture);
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
	}
}
