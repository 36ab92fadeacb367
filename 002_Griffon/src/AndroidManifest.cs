/*
 * Holds an Android application manifest as plain objects and writes it out as XML in one pass.
 * Callers fill the public fields and properties, then call Save, which builds an XmlDocument from
 * the top down: root attributes, device-requirement elements, permissions, instrumentation and
 * features, and finally the application element with its components. Repeated shapes such as
 * intent filters, meta-data, URI and path permissions, and single-attribute children go through
 * private helpers. Every namespaced attribute is made by CreateAttribute, so all of them share one
 * android namespace. Optional values are written only when set: nullable values when HasValue, and
 * strings when neither null nor empty.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

/// <summary>
/// Each list field becomes zero or more sibling elements in list order, and an empty list writes
/// nothing for that kind. The three single objects are created when the class is built, so Save
/// reads their members without null checks. Assigning null to any of them, or to any list, makes
/// Save throw a NullReferenceException.
/// </summary>
public class AndroidManifest
{
	/// <summary>
	/// Always written as uses-sdk. minSdkVersion and targetSdkVersion are emitted every time, and
	/// maxSdkVersion only when it has a value.
	/// </summary>
	public UserSDK UserSDK = new UserSDK ();

	/// <summary>
	/// Produces a supports-screens element only if at least one of the nine nullable members
	/// checked in Save is set. Flags become lowercase true/false, and the three Dp values become
	/// their numeric text.
	/// </summary>
	public SupportsScreens SupportsScreens = new SupportsScreens ();

	/// <summary>
	/// Produces uses-configuration only when one of its two flags has a value or one of its three
	/// strings is non-empty.
	/// </summary>
	public UsesConfiguration UsesConfiguration = new UsesConfiguration ();

	/// <summary>
	/// Each entry becomes a screen child under one shared compatible-screens wrapper, with
	/// screenSize and screenDensity always written.
	/// </summary>
	public List<CompatibleScreen> CompatibleScreens = new List<CompatibleScreen> ();

	/// <summary>
	/// Each entry becomes its own supports-gl-texture element directly under manifest, carrying
	/// only a name attribute.
	/// </summary>
	public List<SupportsGLTexture> SupportsGLTextureList = new List<SupportsGLTexture> ();

	/// <summary>
	/// Entries become uses-permission elements. Each is preceded by an XML comment node when the
	/// entry's Comment is non-empty.
	/// </summary>
	public List<UserPermission> UserPermissionList = new List<UserPermission> ();

	/// <summary>
	/// Name is always written. Description, icon, label, permissionGroup and protectionLevel are
	/// written only when non-empty, and a non-empty Comment becomes an XML comment just before the
	/// element.
	/// </summary>
	public List<Permission> PermissionList = new List<Permission> ();

	/// <summary>
	/// Written as permission-tree elements with an unconditional name, optional icon and label, and
	/// an optional preceding comment.
	/// </summary>
	public List<PermissionTree> PermissionTreeList = new List<PermissionTree> ();

	/// <summary>
	/// Written as permission-group elements with an unconditional name, optional description, icon
	/// and label, and an optional preceding comment.
	/// </summary>
	public List<PermissionGroup> PermissionGroupList = new List<PermissionGroup> ();

	/// <summary>
	/// Written as instrumentation elements. Unlike the permission kinds, no comment node is ever
	/// emitted for these entries.
	/// </summary>
	public List<Instrumentation> InstrumentationList = new List<Instrumentation> ();

	/// <summary>
	/// Written as uses-feature elements, each with name and required attributes and an optional
	/// preceding comment.
	/// </summary>
	public List<UsesFeature> UsesFeatureList = new List<UsesFeature> ();

	/// <summary>
	/// The only source of the application element. Label and icon are written on every save; every
	/// other member is written only when set.
	/// </summary>
	public ManifestApplication Application = new ManifestApplication ();

	/// <summary>
	/// Written as a plain package attribute with no namespace prefix. Every other attribute Save
	/// writes goes into the android namespace through CreateAttribute.
	/// </summary>
	public string Package { get; set; }

	/// <summary>
	/// Skipped when null or empty, so the attribute appears only when a value was given.
	/// </summary>
	public string InstallLocation { get; set; }

	/// <summary>
	/// Written on every save as android:versionCode. It is a string, so the text is copied exactly
	/// as given, with no numeric check.
	/// </summary>
	public string VersionCode { get; set; }

	/// <summary>
	/// Written on every save as android:versionName, copied as given.
	/// </summary>
	public string VersionName { get; set; }

	/// <summary>
	/// Builds the whole document in memory and only then opens the file. An exception while
	/// building therefore leaves any existing file untouched. Child order in the output follows the
	/// order of the blocks below, not the order in which the caller filled the model.
	/// </summary>
	public void Save (string filePath)
	{
		XmlDocument doc = new XmlDocument ();
		// The declaration is appended before the root so it is the first node of the document. Its
		// utf-8 text matches the UTF8 writer used at the end.
		XmlNode declaration = doc.CreateXmlDeclaration ("1.0", "utf-8", null);
		doc.AppendChild (declaration);
		doc.AppendChild (doc.CreateElement ("manifest"));
		XmlElement manifest = doc.DocumentElement;
		// SetAttribute with only a name creates an unqualified attribute, so package carries no
		// android prefix.
		manifest.SetAttribute ("package", Package);
		// versionCode is the first namespaced attribute set on the root. When the document is
		// written, the android namespace declaration therefore lands on manifest and is in scope
		// for every descendant.
		manifest.SetAttributeNode (CreateAttribute (doc, "versionCode", VersionCode));
		manifest.SetAttributeNode (CreateAttribute (doc, "versionName", VersionName));
		if (!string.IsNullOrEmpty (InstallLocation)) {
			manifest.SetAttributeNode (CreateAttribute (doc, "installLocation", InstallLocation));
		}
		// min and target are formatted with ToString on every save. maxSdkVersion is guarded
		// because a nullable without a value gives an empty string from ToString, which would
		// become an empty attribute.
		XmlElement usesSdk = (XmlElement)manifest.AppendChild (doc.CreateElement ("uses-sdk"));
		usesSdk.SetAttributeNode (CreateAttribute (doc, "minSdkVersion", this.UserSDK.MinSdkVersion.ToString ()));
		usesSdk.SetAttributeNode (CreateAttribute (doc, "targetSdkVersion", this.UserSDK.TargetSdkVersion.ToString ()));
		if (this.UserSDK.MaxSdkVersion.HasValue) {
			usesSdk.SetAttributeNode (CreateAttribute (doc, "maxSdkVersion", this.UserSDK.MaxSdkVersion.ToString ()));
		}
		// This long condition decides whether the wrapper exists at all, so a model with every
		// member null writes no supports-screens element rather than an empty one. A new member
		// has to be added both here and in the per-attribute checks below, or it is dropped
		// whenever it is the only one set.
		if (this.SupportsScreens.Resizeable.HasValue || this.SupportsScreens.SmallScreens.HasValue || this.SupportsScreens.NormalScreens.HasValue || this.SupportsScreens.LargeScreens.HasValue || this.SupportsScreens.XLargeScreens.HasValue || this.SupportsScreens.AnyDensity.HasValue || this.SupportsScreens.RequiresSmallestWidthDp.HasValue || this.SupportsScreens.CompatibleWidthLimitDp.HasValue || this.SupportsScreens.LargestWidthLimitDp.HasValue) {
			XmlElement supportsScreens = (XmlElement)manifest.AppendChild (doc.CreateElement ("supports-screens"));
			if (this.SupportsScreens.Resizeable.HasValue) {
				// Nullable bool ToString gives True or False, and ToLower turns that into the
				// lowercase spelling the manifest uses. For example, Resizeable = false writes
				// android:resizeable="false".
				supportsScreens.SetAttributeNode (CreateAttribute (doc, "resizeable", this.SupportsScreens.Resizeable.ToString ().ToLower ()));
			}
			if (this.SupportsScreens.SmallScreens.HasValue) {
				supportsScreens.SetAttributeNode (CreateAttribute (doc, "smallScreens", this.SupportsScreens.SmallScreens.ToString ().ToLower ()));
			}
			if (this.SupportsScreens.NormalScreens.HasValue) {
				supportsScreens.SetAttributeNode (CreateAttribute (doc, "normalScreens", this.SupportsScreens.NormalScreens.ToString ().ToLower ()));
			}
			if (this.SupportsScreens.LargeScreens.HasValue) {
				supportsScreens.SetAttributeNode (CreateAttribute (doc, "largeScreens", this.SupportsScreens.LargeScreens.ToString ().ToLower ()));
			}
			if (this.SupportsScreens.XLargeScreens.HasValue) {
				supportsScreens.SetAttributeNode (CreateAttribute (doc, "xlargeScreens", this.SupportsScreens.XLargeScreens.ToString ().ToLower ()));
			}
			if (this.SupportsScreens.AnyDensity.HasValue) {
				supportsScreens.SetAttributeNode (CreateAttribute (doc, "anyDensity", this.SupportsScreens.AnyDensity.ToString ().ToLower ()));
			}
			if (this.SupportsScreens.RequiresSmallestWidthDp.HasValue) {
				// The Dp values are written with ToString alone and no lowercasing. For example,
				// RequiresSmallestWidthDp = 600 becomes "600".
				supportsScreens.SetAttributeNode (CreateAttribute (doc, "requiresSmallestWidthDp", this.SupportsScreens.RequiresSmallestWidthDp.ToString ()));
			}
			if (this.SupportsScreens.CompatibleWidthLimitDp.HasValue) {
				supportsScreens.SetAttributeNode (CreateAttribute (doc, "compatibleWidthLimitDp", this.SupportsScreens.CompatibleWidthLimitDp.ToString ()));
			}
			if (this.SupportsScreens.LargestWidthLimitDp.HasValue) {
				supportsScreens.SetAttributeNode (CreateAttribute (doc, "largestWidthLimitDp", this.SupportsScreens.LargestWidthLimitDp.ToString ()));
			}
		}
		// Strings are tested with IsNullOrEmpty, so an empty string counts as unset just like
		// null. It suppresses both the wrapper and the matching attribute.
		if (this.UsesConfiguration.ReqFiveWayNav.HasValue || this.UsesConfiguration.ReqHardKeyboard.HasValue || !string.IsNullOrEmpty (this.UsesConfiguration.ReqKeyboardType) || !string.IsNullOrEmpty (this.UsesConfiguration.ReqNavigation) || !string.IsNullOrEmpty (this.UsesConfiguration.ReqTouchScreen)) {
			XmlElement usesConfiguration = (XmlElement)manifest.AppendChild (doc.CreateElement ("uses-configuration"));
			if (this.UsesConfiguration.ReqFiveWayNav.HasValue) {
				usesConfiguration.SetAttributeNode (CreateAttribute (doc, "reqFiveWayNav", this.UsesConfiguration.ReqFiveWayNav.ToString ().ToLower ()));
			}
			if (this.UsesConfiguration.ReqHardKeyboard.HasValue) {
				usesConfiguration.SetAttributeNode (CreateAttribute (doc, "reqHardKeyboard", this.UsesConfiguration.ReqHardKeyboard.ToString ().ToLower ()));
			}
			if (!string.IsNullOrEmpty (this.UsesConfiguration.ReqKeyboardType)) {
				// ToString on a string returns the same text, so the value is copied as given.
				usesConfiguration.SetAttributeNode (CreateAttribute (doc, "reqKeyboardType", this.UsesConfiguration.ReqKeyboardType.ToString ()));
			}
			if (!string.IsNullOrEmpty (this.UsesConfiguration.ReqNavigation)) {
				usesConfiguration.SetAttributeNode (CreateAttribute (doc, "reqNavigation", this.UsesConfiguration.ReqNavigation.ToString ()));
			}
			if (!string.IsNullOrEmpty (this.UsesConfiguration.ReqTouchScreen)) {
				usesConfiguration.SetAttributeNode (CreateAttribute (doc, "reqTouchScreen", this.UsesConfiguration.ReqTouchScreen.ToString ()));
			}
		}
		// The wrapper is created lazily inside the loop, so an empty CompatibleScreens list writes
		// no compatible-screens element. Every screen then goes under this single wrapper, in list
		// order.
		XmlElement compatibleScreens = null;
		foreach (CompatibleScreen item in CompatibleScreens) {
			if (compatibleScreens == null) {
				compatibleScreens = (XmlElement)manifest.AppendChild (doc.CreateElement ("compatible-screens"));
			}
			XmlElement screen = (XmlElement)compatibleScreens.AppendChild (doc.CreateElement ("screen"));
			screen.SetAttributeNode (CreateAttribute (doc, "screenSize", item.ScreenSize));
			screen.SetAttributeNode (CreateAttribute (doc, "screenDensity", item.ScreenDensity));
		}
		// Unlike compatible screens, each texture gets its own top-level element with no shared
		// wrapper.
		foreach (SupportsGLTexture supportsGLTexture in SupportsGLTextureList) {
			XmlElement supportGLTexture = (XmlElement)manifest.AppendChild (doc.CreateElement ("supports-gl-texture"));
			supportGLTexture.SetAttributeNode (CreateAttribute (doc, "name", supportsGLTexture.Name));
		}
		foreach (UserPermission userPermission in UserPermissionList) {
			// The comment node is appended to manifest just before the element it describes, so it
			// appears as that element's preceding sibling in the output.
			if (!string.IsNullOrEmpty (userPermission.Comment)) {
				manifest.AppendChild (doc.CreateComment (userPermission.Comment));
			}
			XmlElement usesPermission = (XmlElement)manifest.AppendChild (doc.CreateElement ("uses-permission"));
			usesPermission.SetAttributeNode (CreateAttribute (doc, "name", userPermission.Name));
		}
		foreach (Permission permission in PermissionList) {
			if (!string.IsNullOrEmpty (permission.Comment)) {
				manifest.AppendChild (doc.CreateComment (permission.Comment));
			}
			XmlElement permissionElm = (XmlElement)manifest.AppendChild (doc.CreateElement ("permission"));
			// name is written even when null or empty. The optional attributes after it follow the
			// usual non-empty rule.
			permissionElm.SetAttributeNode (CreateAttribute (doc, "name", permission.Name));
			if (!string.IsNullOrEmpty (permission.Description)) {
				permissionElm.SetAttributeNode (CreateAttribute (doc, "description", permission.Description));
			}
			if (!string.IsNullOrEmpty (permission.Icon)) {
				permissionElm.SetAttributeNode (CreateAttribute (doc, "icon", permission.Icon));
			}
			if (!string.IsNullOrEmpty (permission.Label)) {
				permissionElm.SetAttributeNode (CreateAttribute (doc, "label", permission.Label));
			}
			if (!string.IsNullOrEmpty (permission.PermissionGroup)) {
				permissionElm.SetAttributeNode (CreateAttribute (doc, "permissionGroup", permission.PermissionGroup));
			}
			if (!string.IsNullOrEmpty (permission.ProtectionLevel)) {
				permissionElm.SetAttributeNode (CreateAttribute (doc, "protectionLevel", permission.ProtectionLevel));
			}
		}
		// Same shape as permission, with fewer optional attributes: a comment first, then name,
		// then icon and label only when non-empty.
		foreach (PermissionTree permissionTree in PermissionTreeList) {
			if (!string.IsNullOrEmpty (permissionTree.Comment)) {
				manifest.AppendChild (doc.CreateComment (permissionTree.Comment));
			}
			XmlElement permissionTreeElm = (XmlElement)manifest.AppendChild (doc.CreateElement ("permission-tree"));
			permissionTreeElm.SetAttributeNode (CreateAttribute (doc, "name", permissionTree.Name));
			if (!string.IsNullOrEmpty (permissionTree.Icon)) {
				permissionTreeElm.SetAttributeNode (CreateAttribute (doc, "icon", permissionTree.Icon));
			}
			if (!string.IsNullOrEmpty (permissionTree.Label)) {
				permissionTreeElm.SetAttributeNode (CreateAttribute (doc, "label", permissionTree.Label));
			}
		}
		// Same shape again, with description added before icon and label.
		foreach (PermissionGroup permissionGroup in PermissionGroupList) {
			if (!string.IsNullOrEmpty (permissionGroup.Comment)) {
				manifest.AppendChild (doc.CreateComment (permissionGroup.Comment));
			}
			XmlElement permissionGroupElm = (XmlElement)manifest.AppendChild (doc.CreateElement ("permission-group"));
			permissionGroupElm.SetAttributeNode (CreateAttribute (doc, "name", permissionGroup.Name));
			if (!string.IsNullOrEmpty (permissionGroup.Description)) {
				permissionGroupElm.SetAttributeNode (CreateAttribute (doc, "description", permissionGroup.Description));
			}
			if (!string.IsNullOrEmpty (permissionGroup.Icon)) {
				permissionGroupElm.SetAttributeNode (CreateAttribute (doc, "icon", permissionGroup.Icon));
			}
			if (!string.IsNullOrEmpty (permissionGroup.Label)) {
				permissionGroupElm.SetAttributeNode (CreateAttribute (doc, "label", permissionGroup.Label));
			}
		}
		// name is always written. icon, label and targetPackage are written when non-empty, and
		// the two flags when they have a value.
		foreach (Instrumentation instrumentation in InstrumentationList) {
			XmlElement instrumentationElm = (XmlElement)manifest.AppendChild (doc.CreateElement ("instrumentation"));
			instrumentationElm.SetAttributeNode (CreateAttribute (doc, "name", instrumentation.Name));
			if (!string.IsNullOrEmpty (instrumentation.Icon)) {
				instrumentationElm.SetAttributeNode (CreateAttribute (doc, "icon", instrumentation.Icon));
			}
			if (!string.IsNullOrEmpty (instrumentation.Label)) {
				instrumentationElm.SetAttributeNode (CreateAttribute (doc, "label", instrumentation.Label));
			}
			if (instrumentation.FunctionalTest.HasValue) {
				instrumentationElm.SetAttributeNode (CreateAttribute (doc, "functionalTest", instrumentation.FunctionalTest.ToString ().ToLower ()));
			}
			if (instrumentation.HandleProfiling.HasValue) {
				instrumentationElm.SetAttributeNode (CreateAttribute (doc, "handleProfiling", instrumentation.HandleProfiling.ToString ().ToLower ()));
			}
			if (!string.IsNullOrEmpty (instrumentation.TargetPackage)) {
				instrumentationElm.SetAttributeNode (CreateAttribute (doc, "targetPackage", instrumentation.TargetPackage));
			}
		}
		// As with permissions, a non-empty Comment is written as a comment node directly before
		// its uses-feature element.
		foreach (UsesFeature usesFeature in UsesFeatureList) {
			if (!string.IsNullOrEmpty (usesFeature.Comment)) {
				manifest.AppendChild (doc.CreateComment (usesFeature.Comment));
			}
			XmlElement usesFeatureElm = (XmlElement)manifest.AppendChild (doc.CreateElement ("uses-feature"));
			usesFeatureElm.SetAttributeNode (CreateAttribute (doc, "name", usesFeature.Name));
			// required has no guard, so it is written on every uses-feature. ToString().ToLower()
			// turns True into true.
			usesFeatureElm.SetAttributeNode (CreateAttribute (doc, "required", usesFeature.Required.ToString ().ToLower ()));
			// glEsVersion is added only when set and is written with plain ToString, without
			// lowercasing.
			if (usesFeature.GlEsVersion.HasValue) {
				usesFeatureElm.SetAttributeNode (CreateAttribute (doc, "glEsVersion", usesFeature.GlEsVersion.ToString ()));
			}
		}
		// Nothing is appended to manifest after this point, so application is always its last
		// element child. Label and icon are written even when empty; the remaining attributes
		// follow the usual guards.
		XmlElement application = (XmlElement)manifest.AppendChild (doc.CreateElement ("application"));
		application.SetAttributeNode (CreateAttribute (doc, "label", Application.Label));
		application.SetAttributeNode (CreateAttribute (doc, "icon", Application.Icon));
		if (!string.IsNullOrEmpty (Application.Description)) {
			application.SetAttributeNode (CreateAttribute (doc, "description", Application.Description));
		}
		if (!string.IsNullOrEmpty (Application.Logo)) {
			application.SetAttributeNode (CreateAttribute (doc, "logo", Application.Logo));
		}
		if (Application.AllowTaskReparenting.HasValue) {
			application.SetAttributeNode (CreateAttribute (doc, "allowTaskReparenting", Application.AllowTaskReparenting.ToString ().ToLower ()));
		}
		if (Application.AllowBackup.HasValue) {
			application.SetAttributeNode (CreateAttribute (doc, "allowBackup", Application.AllowBackup.ToString ().ToLower ()));
		}
		if (!string.IsNullOrEmpty (Application.BackupAgent)) {
			application.SetAttributeNode (CreateAttribute (doc, "backupAgent", Application.BackupAgent));
		}
		if (Application.Debuggable.HasValue) {
			application.SetAttributeNode (CreateAttribute (doc, "debuggable", Application.Debuggable.ToString ().ToLower ()));
		}
		if (Application.Enabled.HasValue) {
			application.SetAttributeNode (CreateAttribute (doc, "enabled", Application.Enabled.ToString ().ToLower ()));
		}
		if (Application.HasCode.HasValue) {
			application.SetAttributeNode (CreateAttribute (doc, "hasCode", Application.HasCode.ToString ().ToLower ()));
		}
		if (Application.HardwareAccelerated.HasValue) {
			application.SetAttributeNode (CreateAttribute (doc, "hardwareAccelerated", Application.HardwareAccelerated.ToString ().ToLower ()));
		}
		if (Application.KillAfterRestore.HasValue) {
			application.SetAttributeNode (CreateAttribute (doc, "killAfterRestore", Application.KillAfterRestore.ToString ().ToLower ()));
		}
		if (Application.LargeHeap.HasValue) {
			application.SetAttributeNode (CreateAttribute (doc, "largeHeap", Application.LargeHeap.ToString ().ToLower ()));
		}
		if (!string.IsNullOrEmpty (Application.ManageSpaceActivity)) {
			application.SetAttributeNode (CreateAttribute (doc, "manageSpaceActivity", Application.ManageSpaceActivity));
		}
		if (!string.IsNullOrEmpty (Application.Name)) {
			application.SetAttributeNode (CreateAttribute (doc, "name", Application.Name));
		}
		if (!string.IsNullOrEmpty (Application.Permission)) {
			application.SetAttributeNode (CreateAttribute (doc, "permission", Application.Permission));
		}
		if (Application.Persistent.HasValue) {
			application.SetAttributeNode (CreateAttribute (doc, "persistent", Application.Persistent.ToString ().ToLower ()));
		}
		if (!string.IsNullOrEmpty (Application.Process)) {
			application.SetAttributeNode (CreateAttribute (doc, "process", Application.Process));
		}
		if (Application.RestoreAnyVersion.HasValue) {
			application.SetAttributeNode (CreateAttribute (doc, "restoreAnyVersion", Application.RestoreAnyVersion.ToString ().ToLower ()));
		}
		if (!string.IsNullOrEmpty (Application.RequiredAccountType)) {
			application.SetAttributeNode (CreateAttribute (doc, "requiredAccountType", Application.RequiredAccountType));
		}
		if (!string.IsNullOrEmpty (Application.RestrictedAccountType)) {
			application.SetAttributeNode (CreateAttribute (doc, "restrictedAccountType", Application.RestrictedAccountType));
		}
		if (Application.SupportsRtl.HasValue) {
			application.SetAttributeNode (CreateAttribute (doc, "supportsRtl", Application.SupportsRtl.ToString ().ToLower ()));
		}
		if (!string.IsNullOrEmpty (Application.TaskAffinity)) {
			application.SetAttributeNode (CreateAttribute (doc, "taskAffinity", Application.TaskAffinity));
		}
		if (Application.TestOnly.HasValue) {
			application.SetAttributeNode (CreateAttribute (doc, "testOnly", Application.TestOnly.ToString ().ToLower ()));
		}
		if (!string.IsNullOrEmpty (Application.Theme)) {
			application.SetAttributeNode (CreateAttribute (doc, "theme", Application.Theme));
		}
		if (!string.IsNullOrEmpty (Application.UiOptions)) {
			application.SetAttributeNode (CreateAttribute (doc, "uiOptions", Application.UiOptions));
		}
		if (Application.VmSafeMode.HasValue) {
			application.SetAttributeNode (CreateAttribute (doc, "vmSafeMode", Application.VmSafeMode.ToString ().ToLower ()));
		}
		// Components are grouped by kind: all activities first, then aliases, receivers, services,
		// providers and libraries. Order within one kind is kept, but different kinds are never
		// interleaved, whatever order they were added in.
		foreach (Activity activity in Application.ActivityList) {
			XmlElement activityElm = (XmlElement)application.AppendChild (doc.CreateElement ("activity"));
			// Unlike the top-level permission elements, name is optional here and skipped when
			// empty.
			if (!string.IsNullOrEmpty (activity.Name)) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "name", activity.Name));
			}
			if (!string.IsNullOrEmpty (activity.Label)) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "label", activity.Label));
			}
			if (!string.IsNullOrEmpty (activity.LaunchMode)) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "launchMode", activity.LaunchMode));
			}
			if (activity.AllowTaskReparenting.HasValue) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "allowTaskReparenting", activity.AllowTaskReparenting.ToString ().ToLower ()));
			}
			if (activity.AlwaysRetainTaskState.HasValue) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "alwaysRetainTaskState", activity.AlwaysRetainTaskState.ToString ().ToLower ()));
			}
			if (activity.ClearTaskOnLaunch.HasValue) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "clearTaskOnLaunch", activity.ClearTaskOnLaunch.ToString ().ToLower ()));
			}
			if (activity.Enabled.HasValue) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "enabled", activity.Enabled.ToString ().ToLower ()));
			}
			if (activity.ExcludeFromRecents.HasValue) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "excludeFromRecents", activity.ExcludeFromRecents.ToString ().ToLower ()));
			}
			if (activity.Exported.HasValue) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "exported", activity.Exported.ToString ().ToLower ()));
			}
			if (activity.FinishOnTaskLaunch.HasValue) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "finishOnTaskLaunch", activity.FinishOnTaskLaunch.ToString ().ToLower ()));
			}
			if (activity.HardwareAccelerated.HasValue) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "hardwareAccelerated", activity.HardwareAccelerated.ToString ().ToLower ()));
			}
			if (!string.IsNullOrEmpty (activity.Icon)) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "icon", activity.Icon));
			}
			if (activity.Multiprocess.HasValue) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "multiprocess", activity.Multiprocess.ToString ().ToLower ()));
			}
			if (activity.NoHistory.HasValue) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "noHistory", activity.NoHistory.ToString ().ToLower ()));
			}
			if (!string.IsNullOrEmpty (activity.ParentActivityName)) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "parentActivityName", activity.ParentActivityName));
			}
			if (!string.IsNullOrEmpty (activity.Permission)) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "permission", activity.Permission));
			}
			if (!string.IsNullOrEmpty (activity.Process)) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "process", activity.Process));
			}
			if (!string.IsNullOrEmpty (activity.ScreenOrientation)) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "screenOrientation", activity.ScreenOrientation));
			}
			if (activity.StateNotNeeded.HasValue) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "stateNotNeeded", activity.StateNotNeeded.ToString ().ToLower ()));
			}
			if (!string.IsNullOrEmpty (activity.TaskAffinity)) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "taskAffinity", activity.TaskAffinity));
			}
			if (!string.IsNullOrEmpty (activity.Theme)) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "theme", activity.Theme));
			}
			if (!string.IsNullOrEmpty (activity.UiOptions)) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "uiOptions", activity.UiOptions));
			}
			if (!string.IsNullOrEmpty (activity.WindowSoftInputMode)) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "windowSoftInputMode", activity.WindowSoftInputMode));
			}
			if (!string.IsNullOrEmpty (activity.ConfigChanges)) {
				activityElm.SetAttributeNode (CreateAttribute (doc, "configChanges", activity.ConfigChanges));
			}
			// Intent filters are appended before meta-data, so within each component every
			// intent-filter precedes every meta-data element.
			AddIntentFilter (doc, activityElm, activity.IntentFilterList);
			AddMetaData (doc, activityElm, activity.MetaDataList);
		}
		// Aliases use a smaller attribute set. targetActivity is copied as given and is not
		// checked against ActivityList.
		foreach (ActivityAlias activityAlias in Application.ActivityAliasList) {
			XmlElement activityAliasElm = (XmlElement)application.AppendChild (doc.CreateElement ("activity-alias"));
			if (!string.IsNullOrEmpty (activityAlias.Name)) {
				activityAliasElm.SetAttributeNode (CreateAttribute (doc, "name", activityAlias.Name));
			}
			if (!string.IsNullOrEmpty (activityAlias.Label)) {
				activityAliasElm.SetAttributeNode (CreateAttribute (doc, "label", activityAlias.Label));
			}
			if (activityAlias.Enabled.HasValue) {
				activityAliasElm.SetAttributeNode (CreateAttribute (doc, "enabled", activityAlias.Enabled.ToString ().ToLower ()));
			}
			if (activityAlias.Exported.HasValue) {
				activityAliasElm.SetAttributeNode (CreateAttribute (doc, "exported", activityAlias.Exported.ToString ().ToLower ()));
			}
			if (!string.IsNullOrEmpty (activityAlias.Icon)) {
				activityAliasElm.SetAttributeNode (CreateAttribute (doc, "icon", activityAlias.Icon));
			}
			if (!string.IsNullOrEmpty (activityAlias.Permission)) {
				activityAliasElm.SetAttributeNode (CreateAttribute (doc, "permission", activityAlias.Permission));
			}
			if (!string.IsNullOrEmpty (activityAlias.TargetActivity)) {
				activityAliasElm.SetAttributeNode (CreateAttribute (doc, "targetActivity", activityAlias.TargetActivity));
			}
			AddIntentFilter (doc, activityAliasElm, activityAlias.IntentFilterList);
			AddMetaData (doc, activityAliasElm, activityAlias.MetaDataList);
		}
		// Receivers use the alias attribute set minus targetActivity, plus process. The shared
		// helpers add their intent filters and meta-data.
		foreach (Receiver receiver in Application.ReceiverList) {
			XmlElement receiverElm = (XmlElement)application.AppendChild (doc.CreateElement ("receiver"));
			if (!string.IsNullOrEmpty (receiver.Name)) {
				receiverElm.SetAttributeNode (CreateAttribute (doc, "name", receiver.Name));
			}
			if (!string.IsNullOrEmpty (receiver.Label)) {
				receiverElm.SetAttributeNode (CreateAttribute (doc, "label", receiver.Label));
			}
			if (receiver.Enabled.HasValue) {
				receiverElm.SetAttributeNode (CreateAttribute (doc, "enabled", receiver.Enabled.ToString ().ToLower ()));
			}
			if (receiver.Exported.HasValue) {
				receiverElm.SetAttributeNode (CreateAttribute (doc, "exported", receiver.Exported.ToString ().ToLower ()));
			}
			if (!string.IsNullOrEmpty (receiver.Icon)) {
				receiverElm.SetAttributeNode (CreateAttribute (doc, "icon", receiver.Icon));
			}
			if (!string.IsNullOrEmpty (receiver.Permission)) {
				receiverElm.SetAttributeNode (CreateAttribute (doc, "permission", receiver.Permission));
			}
			if (!string.IsNullOrEmpty (receiver.Process)) {
				receiverElm.SetAttributeNode (CreateAttribute (doc, "process", receiver.Process));
			}
			AddIntentFilter (doc, receiverElm, receiver.IntentFilterList);
			AddMetaData (doc, receiverElm, receiver.MetaDataList);
		}
		// isolatedProcess is the only service-specific attribute. It is lowercased like the other
		// flags.
		foreach (Service service in Application.ServiceList) {
			XmlElement serviceElm = (XmlElement)application.AppendChild (doc.CreateElement ("service"));
			if (!string.IsNullOrEmpty (service.Name)) {
				serviceElm.SetAttributeNode (CreateAttribute (doc, "name", service.Name));
			}
			if (!string.IsNullOrEmpty (service.Label)) {
				serviceElm.SetAttributeNode (CreateAttribute (doc, "label", service.Label));
			}
			if (service.Enabled.HasValue) {
				serviceElm.SetAttributeNode (CreateAttribute (doc, "enabled", service.Enabled.ToString ().ToLower ()));
			}
			if (service.Exported.HasValue) {
				serviceElm.SetAttributeNode (CreateAttribute (doc, "exported", service.Exported.ToString ().ToLower ()));
			}
			if (!string.IsNullOrEmpty (service.Icon)) {
				serviceElm.SetAttributeNode (CreateAttribute (doc, "icon", service.Icon));
			}
			if (!string.IsNullOrEmpty (service.Permission)) {
				serviceElm.SetAttributeNode (CreateAttribute (doc, "permission", service.Permission));
			}
			if (service.IsolatedProcess.HasValue) {
				serviceElm.SetAttributeNode (CreateAttribute (doc, "isolatedProcess", service.IsolatedProcess.ToString ().ToLower ()));
			}
			if (!string.IsNullOrEmpty (service.Process)) {
				serviceElm.SetAttributeNode (CreateAttribute (doc, "process", service.Process));
			}
			AddIntentFilter (doc, serviceElm, service.IntentFilterList);
			AddMetaData (doc, serviceElm, service.MetaDataList);
		}
		// Providers get no intent filters. Their children are grant-uri-permission,
		// path-permission and meta-data, in that order.
		foreach (Provider provider in Application.ProviderList) {
			XmlElement providerElm = (XmlElement)application.AppendChild (doc.CreateElement ("provider"));
			if (!string.IsNullOrEmpty (provider.Name)) {
				providerElm.SetAttributeNode (CreateAttribute (doc, "name", provider.Name));
			}
			if (!string.IsNullOrEmpty (provider.Label)) {
				providerElm.SetAttributeNode (CreateAttribute (doc, "label", provider.Label));
			}
			if (provider.Enabled.HasValue) {
				providerElm.SetAttributeNode (CreateAttribute (doc, "enabled", provider.Enabled.ToString ().ToLower ()));
			}
			if (provider.Exported.HasValue) {
				providerElm.SetAttributeNode (CreateAttribute (doc, "exported", provider.Exported.ToString ().ToLower ()));
			}
			if (!string.IsNullOrEmpty (provider.Icon)) {
				providerElm.SetAttributeNode (CreateAttribute (doc, "icon", provider.Icon));
			}
			if (!string.IsNullOrEmpty (provider.Authorities)) {
				providerElm.SetAttributeNode (CreateAttribute (doc, "authorities", provider.Authorities));
			}
			if (provider.GrantUriPermissions.HasValue) {
				providerElm.SetAttributeNode (CreateAttribute (doc, "grantUriPermissions", provider.GrantUriPermissions.ToString ().ToLower ()));
			}
			if (provider.InitOrder.HasValue) {
				// initOrder is numeric, so it is written with ToString and not lowercased.
				providerElm.SetAttributeNode (CreateAttribute (doc, "initOrder", provider.InitOrder.ToString ()));
			}
			if (provider.Multiprocess.HasValue) {
				providerElm.SetAttributeNode (CreateAttribute (doc, "multiprocess", provider.Multiprocess.ToString ().ToLower ()));
			}
			if (!string.IsNullOrEmpty (provider.Permission)) {
				providerElm.SetAttributeNode (CreateAttribute (doc, "permission", provider.Permission));
			}
			if (!string.IsNullOrEmpty (provider.Process)) {
				providerElm.SetAttributeNode (CreateAttribute (doc, "process", provider.Process));
			}
			if (!string.IsNullOrEmpty (provider.ReadPermission)) {
				providerElm.SetAttributeNode (CreateAttribute (doc, "readPermission", provider.ReadPermission));
			}
			if (provider.Syncable.HasValue) {
				providerElm.SetAttributeNode (CreateAttribute (doc, "syncable", provider.Syncable.ToString ().ToLower ()));
			}
			if (!string.IsNullOrEmpty (provider.WritePermission)) {
				providerElm.SetAttributeNode (CreateAttribute (doc, "writePermission", provider.WritePermission));
			}
			AddGrantUriPermission (doc, providerElm, provider.GrantUriPermissionList);
			AddPathPermission (doc, providerElm, provider.PathPermissionList);
			AddMetaData (doc, providerElm, provider.MetaDataList);
		}
		// Each library becomes a uses-library element with optional name and optional required
		// flag.
		foreach (UsesLibrary library in Application.UsesLibraryList) {
			XmlElement usesLibrary = (XmlElement)application.AppendChild (doc.CreateElement ("uses-library"));
			if (!string.IsNullOrEmpty (library.Name)) {
				usesLibrary.SetAttributeNode (CreateAttribute (doc, "name", library.Name));
			}
			if (library.Required.HasValue) {
				usesLibrary.SetAttributeNode (CreateAttribute (doc, "required", library.Required.ToString ().ToLower ()));
			}
		}
		// Application-level meta-data is appended after all components, so it ends up as the last
		// children of application.
		AddMetaData (doc, application, Application.MetaDataList);
		// The stream is opened only after the tree is complete. Passing false truncates any
		// existing file, and Encoding.UTF8 writes a byte-order mark before the declaration.
		TextWriter writer = new StreamWriter (filePath, false, Encoding.UTF8);
		// The finally block releases the file handle even when doc.Save throws, so a failed save
		// does not leave the file locked. A partly written file may remain in that case.
		try {
			doc.Save (writer);
		} finally {
			if (writer != null) {
				writer.Dispose ();
			}
		}
	}

	/// <summary>
	/// Appends one grant-uri-permission per entry to the given element. Each of path, pathPrefix
	/// and pathPattern is written only when non-empty, so an entry with all three empty still
	/// produces a bare element.
	/// </summary>
	private void AddGrantUriPermission (XmlDocument doc, XmlElement parent, List<GrantUriPermission> grantUriPermissionList)
	{
		foreach (GrantUriPermission grantUriPermission in grantUriPermissionList) {
			XmlElement grantUriPermissionElm = (XmlElement)parent.AppendChild (doc.CreateElement ("grant-uri-permission"));
			if (!string.IsNullOrEmpty (grantUriPermission.Path)) {
				grantUriPermissionElm.SetAttributeNode (CreateAttribute (doc, "path", grantUriPermission.Path));
			}
			if (!string.IsNullOrEmpty (grantUriPermission.PathPrefix)) {
				grantUriPermissionElm.SetAttributeNode (CreateAttribute (doc, "pathPrefix", grantUriPermission.PathPrefix));
			}
			if (!string.IsNullOrEmpty (grantUriPermission.PathPattern)) {
				grantUriPermissionElm.SetAttributeNode (CreateAttribute (doc, "pathPattern", grantUriPermission.PathPattern));
			}
		}
	}

	/// <summary>
	/// Uses the same pattern for path-permission and adds permission, readPermission and
	/// writePermission. The list must not be null, since foreach over null throws.
	/// </summary>
	private void AddPathPermission (XmlDocument doc, XmlElement parent, List<PathPermission> pathPermissionList)
	{
		foreach (PathPermission pathPermission in pathPermissionList) {
			XmlElement pathPermissionElm = (XmlElement)parent.AppendChild (doc.CreateElement ("path-permission"));
			if (!string.IsNullOrEmpty (pathPermission.Path)) {
				pathPermissionElm.SetAttributeNode (CreateAttribute (doc, "path", pathPermission.Path));
			}
			if (!string.IsNullOrEmpty (pathPermission.PathPrefix)) {
				pathPermissionElm.SetAttributeNode (CreateAttribute (doc, "pathPrefix", pathPermission.PathPrefix));
			}
			if (!string.IsNullOrEmpty (pathPermission.PathPattern)) {
				pathPermissionElm.SetAttributeNode (CreateAttribute (doc, "pathPattern", pathPermission.PathPattern));
			}
			if (!string.IsNullOrEmpty (pathPermission.Permission)) {
				pathPermissionElm.SetAttributeNode (CreateAttribute (doc, "permission", pathPermission.Permission));
			}
			if (!string.IsNullOrEmpty (pathPermission.ReadPermission)) {
				pathPermissionElm.SetAttributeNode (CreateAttribute (doc, "readPermission", pathPermission.ReadPermission));
			}
			if (!string.IsNullOrEmpty (pathPermission.WritePermission)) {
				pathPermissionElm.SetAttributeNode (CreateAttribute (doc, "writePermission", pathPermission.WritePermission));
			}
		}
	}

	/// <summary>
	/// Used for every component and for application itself. name and value are written on every
	/// meta-data element even when empty; only resource is optional.
	/// </summary>
	private void AddMetaData (XmlDocument doc, XmlElement parent, List<MetaData> metaDataList)
	{
		foreach (MetaData metaData in metaDataList) {
			XmlElement metaDataElm = (XmlElement)parent.AppendChild (doc.CreateElement ("meta-data"));
			metaDataElm.SetAttributeNode (CreateAttribute (doc, "name", metaData.Name));
			metaDataElm.SetAttributeNode (CreateAttribute (doc, "value", metaData.Value));
			if (!string.IsNullOrEmpty (metaData.Resource)) {
				metaDataElm.SetAttributeNode (CreateAttribute (doc, "resource", metaData.Resource));
			}
		}
	}

	/// <summary>
	/// Writes each filter's own attributes first, then its children in a fixed order: all data
	/// elements, then all actions, then all categories. Callers pass the component's element as
	/// parent, so the filters nest inside that component.
	/// </summary>
	private void AddIntentFilter (XmlDocument doc, XmlElement parent, List<IntentFilter> intentFilterList)
	{
		foreach (IntentFilter intentFilter in intentFilterList) {
			XmlElement intentFilterElm = (XmlElement)parent.AppendChild (doc.CreateElement ("intent-filter"));
			if (!string.IsNullOrEmpty (intentFilter.Icon)) {
				intentFilterElm.SetAttributeNode (CreateAttribute (doc, "icon", intentFilter.Icon));
			}
			if (!string.IsNullOrEmpty (intentFilter.Label)) {
				intentFilterElm.SetAttributeNode (CreateAttribute (doc, "label", intentFilter.Label));
			}
			if (intentFilter.Priority.HasValue) {
				// Priority is an integer, so ToLower leaves its text unchanged. For example, -1 is
				// written as "-1".
				intentFilterElm.SetAttributeNode (CreateAttribute (doc, "priority", intentFilter.Priority.ToString ().ToLower ()));
			}
			// Each entry yields one data element. All seven attributes are optional, and port is
			// copied as text.
			foreach (IntentFilterData data in intentFilter.DataList) {
				XmlElement dataElm = (XmlElement)intentFilterElm.AppendChild (doc.CreateElement ("data"));
				if (!string.IsNullOrEmpty (data.Scheme)) {
					dataElm.SetAttributeNode (CreateAttribute (doc, "scheme", data.Scheme));
				}
				if (!string.IsNullOrEmpty (data.Host)) {
					dataElm.SetAttributeNode (CreateAttribute (doc, "host", data.Host));
				}
				if (!string.IsNullOrEmpty (data.MimeType)) {
					dataElm.SetAttributeNode (CreateAttribute (doc, "mimeType", data.MimeType));
				}
				if (!string.IsNullOrEmpty (data.Path)) {
					dataElm.SetAttributeNode (CreateAttribute (doc, "path", data.Path));
				}
				if (!string.IsNullOrEmpty (data.PathPattern)) {
					dataElm.SetAttributeNode (CreateAttribute (doc, "pathPattern", data.PathPattern));
				}
				if (!string.IsNullOrEmpty (data.PathPrefix)) {
					dataElm.SetAttributeNode (CreateAttribute (doc, "pathPrefix", data.PathPrefix));
				}
				if (!string.IsNullOrEmpty (data.Port)) {
					dataElm.SetAttributeNode (CreateAttribute (doc, "port", data.Port));
				}
			}
			// Actions and categories each become a child with a single android:name attribute
			// through CreateElement. A null or empty name is still written.
			foreach (IntentFilterAction action in intentFilter.ActionList) {
				CreateElement (doc, intentFilterElm, "action", "name", action.Name);
			}
			foreach (IntentFilterCategory category in intentFilter.CategoryList) {
				CreateElement (doc, intentFilterElm, "category", "name", category.Name);
			}
		}
	}

	/// <summary>
	/// Every attribute made here has the prefix android and the Android resource namespace URI. The
	/// URI is what binds the namespace, and the writer emits the matching xmlns declaration when
	/// saving. InnerText stores the value as text, so characters such as &amp; or &lt; are escaped
	/// on output.
	/// </summary>
	private XmlAttribute CreateAttribute (XmlDocument doc, string localName, string innerText)
	{
		XmlAttribute attr = doc.CreateAttribute ("android", localName, "http://schemas.android.com/apk/res/android");
		attr.InnerText = innerText;
		return attr;
	}

	/// <summary>
	/// Appends an empty child named elementName to parent and gives it one android-namespaced
	/// attribute. The element is not returned because no caller adds anything further to it.
	/// </summary>
	private void CreateElement (XmlDocument doc, XmlElement parent, string elementName, string attributeName, string name)
	{
		XmlElement elm = (XmlElement)parent.AppendChild (doc.CreateElement (elementName));
		elm.SetAttributeNode (CreateAttribute (doc, attributeName, name));
	}
}
