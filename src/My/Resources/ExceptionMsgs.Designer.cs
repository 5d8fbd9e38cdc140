namespace iLogic.My.Resources {
	/// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class ExceptionMsgs {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		internal ExceptionMsgs() {
		}
		
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.My.Resources.ExceptionMsgs", typeof(ExceptionMsgs).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		internal static string ChangedOneOtherRule {
			get {
				return ResourceManager.GetString("ChangedOneOtherRule");
			}
		}
		
		internal static string ChangedSeveralOtherRules {
			get {
				return ResourceManager.GetString("ChangedSeveralOtherRules");
			}
		}
		
		internal static string FileNotFound {
			get {
				return ResourceManager.GetString("FileNotFound");
			}
		}
		
		internal static string NoDialogInAssembly {
			get {
				return ResourceManager.GetString("NoDialogInAssembly");
			}
		}
		
		internal static string NotAnAssembly {
			get {
				return ResourceManager.GetString("NotAnAssembly");
			}
		}
		
		internal static string PleaseDeleteTextOrCreateANewRule {
			get {
				return ResourceManager.GetString("PleaseDeleteTextOrCreateANewRule");
			}
		}
		
		internal static string RuleCompileErrorOnLine {
			get {
				return ResourceManager.GetString("RuleCompileErrorOnLine");
			}
		}
		
		internal static string RuleHasNoSubMain {
			get {
				return ResourceManager.GetString("RuleHasNoSubMain");
			}
		}
		
		internal static string RuleNotFound {
			get {
				return ResourceManager.GetString("RuleNotFound");
			}
		}
		
		internal static string TextNotFound {
			get {
				return ResourceManager.GetString("TextNotFound");
			}
		}
		
		internal static string ThereWasAProblemUsingYourRuleEditorDialogSettings {
			get {
				return ResourceManager.GetString("ThereWasAProblemUsingYourRuleEditorDialogSettings");
			}
		}
		
		internal static string TheTextWasNotFoundInAnyOtherRules {
			get {
				return ResourceManager.GetString("TheTextWasNotFoundInAnyOtherRules");
			}
		}
		
		internal static string ThisCommandOnlyWorksInAnEmptyRule {
			get {
				return ResourceManager.GetString("ThisCommandOnlyWorksInAnEmptyRule");
			}
		}
	}
}
