namespace iLogic.My.Resources {
	/// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class StringsA1 {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal StringsA1() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("iLogic.My.Resources.StringsA1", typeof(StringsA1).Assembly);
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
		
		internal static string CapturedSnippets {
			get {
				return ResourceManager.GetString("CapturedSnippets", resourceCulture);
			}
		}
		
		internal static string ChooseDialogAssembly {
			get {
				return ResourceManager.GetString("ChooseDialogAssembly", resourceCulture);
			}
		}
		
		internal static string CopyRule {
			get {
				return ResourceManager.GetString("CopyRule", resourceCulture);
			}
		}
		
		internal static string Delete {
			get {
				return ResourceManager.GetString("Delete", resourceCulture);
			}
		}
		
		internal static string DialogAssemblyFilter {
			get {
				return ResourceManager.GetString("DialogAssemblyFilter", resourceCulture);
			}
		}
		
		internal static string DisabledRules {
			get {
				return ResourceManager.GetString("DisabledRules", resourceCulture);
			}
		}
		
		internal static string EditRule {
			get {
				return ResourceManager.GetString("EditRule", resourceCulture);
			}
		}
		
		internal static string ExternalRules {
			get {
				return ResourceManager.GetString("ExternalRules", resourceCulture);
			}
		}
		
		internal static string Forms {
			get {
				return ResourceManager.GetString("Forms", resourceCulture);
			}
		}
		
		internal static string GlobalForms {
			get {
				return ResourceManager.GetString("GlobalForms", resourceCulture);
			}
		}
		
		internal static string HelpTopicNotInstalled {
			get {
				return ResourceManager.GetString("HelpTopicNotInstalled", resourceCulture);
			}
		}
		
		internal static string IconImageFilter {
			get {
				return ResourceManager.GetString("IconImageFilter", resourceCulture);
			}
		}
		
		internal static string OpenContainingFolder {
			get {
				return ResourceManager.GetString("OpenContainingFolder", resourceCulture);
			}
		}
		
		internal static string ParameterAboveUpperLimit {
			get {
				return ResourceManager.GetString("ParameterAboveUpperLimit", resourceCulture);
			}
		}
		
		internal static string ParameterBelowLowerLimit {
			get {
				return ResourceManager.GetString("ParameterBelowLowerLimit", resourceCulture);
			}
		}
		
		internal static string ParameterLimits {
			get {
				return ResourceManager.GetString("ParameterLimits", resourceCulture);
			}
		}
		
		internal static string ParametersFinish {
			get {
				return ResourceManager.GetString("ParametersFinish", resourceCulture);
			}
		}
		
		internal static string ParametersModel {
			get {
				return ResourceManager.GetString("ParametersModel", resourceCulture);
			}
		}
		
		internal static string ParametersReference {
			get {
				return ResourceManager.GetString("ParametersReference", resourceCulture);
			}
		}
		
		internal static string ParametersUser {
			get {
				return ResourceManager.GetString("ParametersUser", resourceCulture);
			}
		}
		
		internal static string PasteRule {
			get {
				return ResourceManager.GetString("PasteRule", resourceCulture);
			}
		}
		
		internal static string Remove {
			get {
				return ResourceManager.GetString("Remove", resourceCulture);
			}
		}
		
		internal static string RenameRule {
			get {
				return ResourceManager.GetString("RenameRule", resourceCulture);
			}
		}
		
		internal static string Rules {
			get {
				return ResourceManager.GetString("Rules", resourceCulture);
			}
		}
		
		internal static string SaveChangesToTheFormQuestion {
			get {
				return ResourceManager.GetString("SaveChangesToTheFormQuestion", resourceCulture);
			}
		}
		
		internal static string SaveChangesToTheRuleQuestion {
			get {
				return ResourceManager.GetString("SaveChangesToTheRuleQuestion", resourceCulture);
			}
		}
	}
}
