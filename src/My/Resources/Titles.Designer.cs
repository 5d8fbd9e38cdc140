namespace iLogic.My.Resources {
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Titles {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal Titles() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.My.Resources.Titles", typeof(Titles).Assembly);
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
		///   Looks up a localized string similar to Cancel.
		/// </summary>
		internal static string Cancel {
			get {
				return ResourceManager.GetString("Cancel", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Close.
		/// </summary>
		internal static string Close {
			get {
				return ResourceManager.GetString("Close", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Edit Rule: {0}.
		/// </summary>
		internal static string EditRuleDialogTitle {
			get {
				return ResourceManager.GetString("EditRuleDialogTitle", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Help.
		/// </summary>
		internal static string Help {
			get {
				return ResourceManager.GetString("Help", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to iLogic.
		/// </summary>
		internal static string iLogic {
			get {
				return ResourceManager.GetString("iLogic", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to OK.
		/// </summary>
		internal static string OK {
			get {
				return ResourceManager.GetString("OK", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Refresh.
		/// </summary>
		internal static string Refresh {
			get {
				return ResourceManager.GetString("Refresh", resourceCulture);
			}
		}
	}
}
