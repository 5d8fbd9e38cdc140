namespace iLogic.My.Resources {
	/// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class ExceptionMsgs {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal ExceptionMsgs() {
		}
		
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
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		internal static string ChangedOneOtherRule {
			get {
				return ResourceManager.GetString("ChangedOneOtherRule", resourceCulture);
			}
		}
		
		internal static string ChangedSeveralOtherRules {
			get {
				return ResourceManager.GetString("ChangedSeveralOtherRules", resourceCulture);
			}
		}
		
		internal static string FileNotFound {
			get {
				return ResourceManager.GetString("FileNotFound", resourceCulture);
			}
		}
		
		internal static string NoDialogInAssembly {
			get {
				return ResourceManager.GetString("NoDialogInAssembly", resourceCulture);
			}
		}
		
		internal static string PleaseDeleteTextOrCreateANewRule {
			get {
				return ResourceManager.GetString("PleaseDeleteTextOrCreateANewRule", resourceCulture);
			}
		}
		
		internal static string RuleCompileErrorOnLine {
			get {
				return ResourceManager.GetString("RuleCompileErrorOnLine", resourceCulture);
			}
		}
		
		internal static string RuleHasNoSubMain {
			get {
				return ResourceManager.GetString("RuleHasNoSubMain", resourceCulture);
			}
		}
		
		internal static string RuleNotFound {
			get {
				return ResourceManager.GetString("RuleNotFound", resourceCulture);
			}
		}
		
		internal static string TextNotFound {
			get {
				return ResourceManager.GetString("TextNotFound", resourceCulture);
			}
		}
		
		internal static string ThereWasAProblemUsingYourRuleEditorDialogSettings {
			get {
				return ResourceManager.GetString("ThereWasAProblemUsingYourRuleEditorDialogSettings", resourceCulture);
			}
		}
		
		internal static string TheTextWasNotFoundInAnyOtherRules {
			get {
				return ResourceManager.GetString("TheTextWasNotFoundInAnyOtherRules", resourceCulture);
			}
		}
		
		internal static string ThisCommandOnlyWorksInAnEmptyRule {
			get {
				return ResourceManager.GetString("ThisCommandOnlyWorksInAnEmptyRule", resourceCulture);
			}
		}
	}
}
