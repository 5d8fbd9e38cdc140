namespace iLogic.My.Resources {
	/// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class StringsA1 {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		internal StringsA1() {
		}
		
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.My.Resources.StringsA1", typeof(StringsA1).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		internal static string CapturedSnippets {
			get {
				return ResourceManager.GetString("CapturedSnippets");
			}
		}
		
		internal static string ChooseDialogAssembly {
			get {
				return ResourceManager.GetString("ChooseDialogAssembly");
			}
		}
		
		internal static string CopyRule {
			get {
				return ResourceManager.GetString("CopyRule");
			}
		}
		
		internal static string Delete {
			get {
				return ResourceManager.GetString("Delete");
			}
		}
		
		internal static string DialogAssemblyFilter {
			get {
				return ResourceManager.GetString("DialogAssemblyFilter");
			}
		}
		
		internal static string DisabledRules {
			get {
				return ResourceManager.GetString("DisabledRules");
			}
		}
		
		internal static string EditRule {
			get {
				return ResourceManager.GetString("EditRule");
			}
		}
		
		internal static string ExternalRules {
			get {
				return ResourceManager.GetString("ExternalRules");
			}
		}
		
		internal static string Forms {
			get {
				return ResourceManager.GetString("Forms");
			}
		}
		
		internal static string GlobalForms {
			get {
				return ResourceManager.GetString("GlobalForms");
			}
		}
		
		internal static string HelpTopicNotInstalled {
			get {
				return ResourceManager.GetString("HelpTopicNotInstalled");
			}
		}
		
		internal static string IconImageFilter {
			get {
				return ResourceManager.GetString("IconImageFilter");
			}
		}
		
		internal static string OpenContainingFolder {
			get {
				return ResourceManager.GetString("OpenContainingFolder");
			}
		}
		
		internal static string ParameterAboveUpperLimit {
			get {
				return ResourceManager.GetString("ParameterAboveUpperLimit");
			}
		}
		
		internal static string ParameterBelowLowerLimit {
			get {
				return ResourceManager.GetString("ParameterBelowLowerLimit");
			}
		}
		
		internal static string ParameterLimits {
			get {
				return ResourceManager.GetString("ParameterLimits");
			}
		}
		
		internal static string ParametersFinish {
			get {
				return ResourceManager.GetString("ParametersFinish");
			}
		}
		
		internal static string ParametersModel {
			get {
				return ResourceManager.GetString("ParametersModel");
			}
		}
		
		internal static string ParametersReference {
			get {
				return ResourceManager.GetString("ParametersReference");
			}
		}
		
		internal static string ParametersUser {
			get {
				return ResourceManager.GetString("ParametersUser");
			}
		}
		
		internal static string PasteRule {
			get {
				return ResourceManager.GetString("PasteRule");
			}
		}
		
		internal static string Remove {
			get {
				return ResourceManager.GetString("Remove");
			}
		}
		
		internal static string RenameRule {
			get {
				return ResourceManager.GetString("RenameRule");
			}
		}
		
		internal static string Rules {
			get {
				return ResourceManager.GetString("Rules");
			}
		}
		
		internal static string SaveChangesToTheFormQuestion {
			get {
				return ResourceManager.GetString("SaveChangesToTheFormQuestion");
			}
		}
		
		internal static string SaveChangesToTheRuleQuestion {
			get {
				return ResourceManager.GetString("SaveChangesToTheRuleQuestion");
			}
		}
	}
}
