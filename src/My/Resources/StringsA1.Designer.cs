namespace iLogic.My.Resources {
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class StringsA1 {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal StringsA1() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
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
		///   Looks up a localized string similar to Captured.
		/// </summary>
		internal static string CapturedSnippets {
			get {
				return ResourceManager.GetString("CapturedSnippets", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Choose the assembly of the dialog.
		/// </summary>
		internal static string ChooseDialogAssembly {
			get {
				return ResourceManager.GetString("ChooseDialogAssembly", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Copy Rule.
		/// </summary>
		internal static string CopyRule {
			get {
				return ResourceManager.GetString("CopyRule", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Delete.
		/// </summary>
		internal static string Delete {
			get {
				return ResourceManager.GetString("Delete", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Dialog assemblies (*.dll)|*.dll.
		/// </summary>
		internal static string DialogAssemblyFilter {
			get {
				return ResourceManager.GetString("DialogAssemblyFilter", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Rules Disabled for This Session.
		/// </summary>
		internal static string DisabledRules {
			get {
				return ResourceManager.GetString("DisabledRules", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Edit Rule.
		/// </summary>
		internal static string EditRule {
			get {
				return ResourceManager.GetString("EditRule", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to External Rules.
		/// </summary>
		internal static string ExternalRules {
			get {
				return ResourceManager.GetString("ExternalRules", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Forms.
		/// </summary>
		internal static string Forms {
			get {
				return ResourceManager.GetString("Forms", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Global Forms.
		/// </summary>
		internal static string GlobalForms {
			get {
				return ResourceManager.GetString("GlobalForms", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Help is not installed with this add-in. Topic: {0}.
		/// </summary>
		internal static string HelpTopicNotInstalled {
			get {
				return ResourceManager.GetString("HelpTopicNotInstalled", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Images (*.png;*.bmp;*.ico;*.jpg;*.gif)|*.png;*.bmp;*.ico;*.jpg;*.gif.
		/// </summary>
		internal static string IconImageFilter {
			get {
				return ResourceManager.GetString("IconImageFilter", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Log level:.
		/// </summary>
		internal static string LogLevel {
			get {
				return ResourceManager.GetString("LogLevel", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Open Containing Folder.
		/// </summary>
		internal static string OpenContainingFolder {
			get {
				return ResourceManager.GetString("OpenContainingFolder", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to {0} is above its upper limit, {1}..
		/// </summary>
		internal static string ParameterAboveUpperLimit {
			get {
				return ResourceManager.GetString("ParameterAboveUpperLimit", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to {0} is below its lower limit, {1}..
		/// </summary>
		internal static string ParameterBelowLowerLimit {
			get {
				return ResourceManager.GetString("ParameterBelowLowerLimit", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Parameter Limits.
		/// </summary>
		internal static string ParameterLimits {
			get {
				return ResourceManager.GetString("ParameterLimits", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Finish Parameters.
		/// </summary>
		internal static string ParametersFinish {
			get {
				return ResourceManager.GetString("ParametersFinish", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Model Parameters.
		/// </summary>
		internal static string ParametersModel {
			get {
				return ResourceManager.GetString("ParametersModel", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Reference Parameters.
		/// </summary>
		internal static string ParametersReference {
			get {
				return ResourceManager.GetString("ParametersReference", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to User Parameters.
		/// </summary>
		internal static string ParametersUser {
			get {
				return ResourceManager.GetString("ParametersUser", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Paste Rule.
		/// </summary>
		internal static string PasteRule {
			get {
				return ResourceManager.GetString("PasteRule", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Remove.
		/// </summary>
		internal static string Remove {
			get {
				return ResourceManager.GetString("Remove", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Rename Rule.
		/// </summary>
		internal static string RenameRule {
			get {
				return ResourceManager.GetString("RenameRule", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Rules.
		/// </summary>
		internal static string Rules {
			get {
				return ResourceManager.GetString("Rules", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Save changes to the form?.
		/// </summary>
		internal static string SaveChangesToTheFormQuestion {
			get {
				return ResourceManager.GetString("SaveChangesToTheFormQuestion", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Save the changes to the rule?.
		/// </summary>
		internal static string SaveChangesToTheRuleQuestion {
			get {
				return ResourceManager.GetString("SaveChangesToTheRuleQuestion", resourceCulture);
			}
		}
	}
}
