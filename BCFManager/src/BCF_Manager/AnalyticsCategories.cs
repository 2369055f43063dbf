/*
 * Holds the fixed category labels that analytics events are grouped under, one public string
 * constant per feature area such as issue filter, clash view or settings.
 */
namespace BCF_Manager
{
	/// <summary>
	/// Being const, each value is copied into every compiled caller, so a changed label only takes
	/// effect once those callers are rebuilt.
	/// </summary>
	public static class AnalyticsCategories
	{
		public const string AnnotationProperties = "Annotation properties";
		public const string Annotations = "Annotations";
		public const string JaltaTra = "JaltaTra";
		public const string CDE = "CDE";
		public const string ChangeColor = "Change color";
		public const string ClashGroup = "Clash group";
		public const string ClashRules = "Clash rules";
		public const string ClashView = "Clash view";
		public const string Extra = "Extra";
		public const string Feedback = "Feedback";
		public const string File = "File";
		public const string Help = "Help";
		public const string IssueManagement = "Issue management";
		public const string Miscellaneous = "Miscellaneous";
		public const string Model = "Model";
		public const string MyView = "My view";
		public const string Navigation = "Navigation";
		public const string Properties = "Properties";
		public const string Search = "Search";
		public const string Sectioning = "Sectioning";
		/// <summary>
		/// Values are readable text with spaces, mixed case and even a slash, so they must be
		/// matched exactly as written.
		/// </summary>
		public const string ShowHide = "Show / Hide";
		public const string SmartViews = "Smart views";
		public const string SpaceMouse = "Space mouse";
		public const string System = "System";
		/// <summary>
		/// The identifier spells out the digit because a C# name cannot start with one, while the
		/// value keeps "3D".
		/// </summary>
		public const string ThreeDWindow = "3D Window";
		public const string Uncategorized = "Uncategorized";
		public const string Nightshift = "Nightshift";
		public const string IDS = "IDS";
		public const string Conflicts = "Conflicts";
		public const string Offline = "Offline";
		public const string IssueComments = "Issue comments";
		public const string IssueDetails = "Issue details";
		public const string Settings = "Settings";
		public const string IssueFilter = "Issue filter";
		public const string IssueView = "Issue view";
		/// <summary>
		/// These last three are tied to particular host applications, unlike the general areas
		/// above.
		/// </summary>
		public const string RevitSpecific = "Revit specific";
		public const string NavisWorksSpecific = "NavisWorks specific";
		public const string TeklaSpecific = "Tekla specific";
	}
}
