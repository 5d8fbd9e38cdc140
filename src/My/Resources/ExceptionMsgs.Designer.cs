namespace iLogic.My.Resources {
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class ExceptionMsgs {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal ExceptionMsgs() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.My.Resources.ExceptionMsgs", typeof(ExceptionMsgs).Assembly);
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
		///   Looks up a localized string similar to One other rule was changed..
		/// </summary>
		internal static string ChangedOneOtherRule {
			get {
				return ResourceManager.GetString("ChangedOneOtherRule", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to {0} other rules were changed..
		/// </summary>
		internal static string ChangedSeveralOtherRules {
			get {
				return ResourceManager.GetString("ChangedSeveralOtherRules", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to File not found: {0}.
		/// </summary>
		internal static string FileNotFound {
			get {
				return ResourceManager.GetString("FileNotFound", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to {0} holds no dialog: no public class derived from Form..
		/// </summary>
		internal static string NoDialogInAssembly {
			get {
				return ResourceManager.GetString("NoDialogInAssembly", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Please delete the text or create a new rule..
		/// </summary>
		internal static string PleaseDeleteTextOrCreateANewRule {
			get {
				return ResourceManager.GetString("PleaseDeleteTextOrCreateANewRule", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Line {0}: {1}.
		/// </summary>
		internal static string RuleCompileErrorOnLine {
			get {
				return ResourceManager.GetString("RuleCompileErrorOnLine", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The rule has no Sub Main..
		/// </summary>
		internal static string RuleHasNoSubMain {
			get {
				return ResourceManager.GetString("RuleHasNoSubMain", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The document has no rule named "{0}"..
		/// </summary>
		internal static string RuleNotFound {
			get {
				return ResourceManager.GetString("RuleNotFound", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The text was not found..
		/// </summary>
		internal static string TextNotFound {
			get {
				return ResourceManager.GetString("TextNotFound", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to There was a problem with your Edit Rule dialog settings..
		/// </summary>
		internal static string ThereWasAProblemUsingYourRuleEditorDialogSettings {
			get {
				return ResourceManager.GetString("ThereWasAProblemUsingYourRuleEditorDialogSettings", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The text was not found in any other rule..
		/// </summary>
		internal static string TheTextWasNotFoundInAnyOtherRules {
			get {
				return ResourceManager.GetString("TheTextWasNotFoundInAnyOtherRules", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to This command only works in an empty rule..
		/// </summary>
		internal static string ThisCommandOnlyWorksInAnEmptyRule {
			get {
				return ResourceManager.GetString("ThisCommandOnlyWorksInAnEmptyRule", resourceCulture);
			}
		}
	}
}
