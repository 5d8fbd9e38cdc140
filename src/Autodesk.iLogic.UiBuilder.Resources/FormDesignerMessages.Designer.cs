namespace Autodesk.iLogic.UiBuilder.Resources {
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class FormDesignerMessages {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal FormDesignerMessages() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.Autodesk.iLogic.UiBuilder.Resources.FormDesignerMessages", typeof(FormDesignerMessages).Assembly);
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
		///   Looks up a localized string similar to Delete the form {0}?.
		/// </summary>
		internal static string DeleteFormQuestion {
			get {
				return ResourceManager.GetString("DeleteFormQuestion", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The form {0} is read-only and cannot be edited..
		/// </summary>
		internal static string FormIsReadOnly {
			get {
				return ResourceManager.GetString("FormIsReadOnly", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to "{0}" cannot be a form name: it is empty, holds characters a file name cannot hold, or another form has it..
		/// </summary>
		internal static string FormNameInvalid {
			get {
				return ResourceManager.GetString("FormNameInvalid", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to No file browser could be started. The forms folder is:.
		/// </summary>
		internal static string NoFileBrowser {
			get {
				return ResourceManager.GetString("NoFileBrowser", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The rule {0} stopped with an error on line {1}:.
		/// </summary>
		internal static string RuleError {
			get {
				return ResourceManager.GetString("RuleError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The document has no rule named {0}..
		/// </summary>
		internal static string RuleNotFound {
			get {
				return ResourceManager.GetString("RuleNotFound", resourceCulture);
			}
		}
	}
}
