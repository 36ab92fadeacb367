/*
 * Plain data classes whose type and property names match the elements and attributes of an Android
 * manifest; they hold values and perform no logic. Most optional attributes are nullable (`bool?`,
 * `int?`) or reference-typed strings, so an attribute left unset stays null and can be told apart
 * from an explicit `false` or `0`. Child elements are kept as public `List<T>` fields, each
 * initialised to an empty list, so callers add items to them and nest objects to build the tree.
 */
using System.Collections.Generic;

/// <summary>
/// `MinSdkVersion` and `TargetSdkVersion` are plain `int`, so a new instance reports 0 for both
/// rather than "unset"; only `MaxSdkVersion` can be left absent.
/// </summary>
public class UserSDK
{
  public int MinSdkVersion { get; set; }
  public int TargetSdkVersion { get; set; }
  public int? MaxSdkVersion { get; set; }
}

/// <summary>
/// Every flag and width limit is nullable, so each can be omitted on its own; `null` means "not
/// specified", which differs from `false` or `0`.
/// </summary>
public class SupportsScreens
{
  public bool? Resizeable { get; set; }
  public bool? SmallScreens { get; set; }
  public bool? NormalScreens { get; set; }
  public bool? LargeScreens { get; set; }
  public bool? XLargeScreens { get; set; }
  public bool? AnyDensity { get; set; }
  public int? RequiresSmallestWidthDp { get; set; }
  public int? CompatibleWidthLimitDp { get; set; }
  public int? LargestWidthLimitDp { get; set; }
}

/// <summary>
/// Keyboard, navigation and touchscreen requirements are free strings with no enum or validation,
/// so any text the caller sets is kept unchanged.
/// </summary>
public class UsesConfiguration
{
  public bool? ReqFiveWayNav { get; set; }
  public bool? ReqHardKeyboard { get; set; }
  public string ReqKeyboardType { get; set; }
  public string ReqNavigation { get; set; }
  public string ReqTouchScreen { get; set; }
}

/// <summary>
/// Both values are unchecked strings; nothing here ties a size to a density or rejects an empty
/// pair.
/// </summary>
public class CompatibleScreen
{
  public string ScreenSize { get; set; }
  public string ScreenDensity { get; set; }
}

public class SupportsGLTexture
{
  public string Name { get; set; }
}

/// <summary>
/// Only `Name` identifies the element; icon, label and comment are optional and default to null.
/// </summary>
public class PermissionTree
{
  public string Name { get; set; }

  public string Icon { get; set; }
  public string Label { get; set; }
  public string Comment { get; set; }
}

public class PermissionGroup
{
  public string Name { get; set; }

  public string Description { get; set; }
  public string Icon { get; set; }
  public string Label { get; set; }
  public string Comment { get; set; }
}

public class Instrumentation
{
  public string Name { get; set; }

  public string Icon { get; set; }
  public string Label { get; set; }
  public bool? FunctionalTest { get; set; }
  public bool? HandleProfiling { get; set; }
  public string TargetPackage { get; set; }
}

/// <summary>
/// The only constructor takes the name and the required flag, so every instance has both set
/// explicitly; there is no parameterless constructor for object-initializer-only creation.
/// </summary>
public class UsesFeature
{
    public UsesFeature(string name, bool required)
    {
      Name = name;
      Required = required;
    }

    public string Name { get; set; }
    public bool Required { get; set; }
    /// <summary>
    /// Optional; stays null unless set, and can be set alongside `Name` on the same instance.
    /// </summary>
    public int? GlEsVersion { get; set; }
    public string Comment { get; set; }
}

/// <summary>
/// Holds the application element's attributes and its component collections. Each component list
/// starts empty and is never null unless a caller reassigns the field.
/// </summary>
public class ManifestApplication
{
  /// <summary>
  /// These are public fields, not properties, so callers can replace a whole list as well as add to
  /// it.
  /// </summary>
  public List<Activity> ActivityList = new List<Activity>();
  public List<ActivityAlias> ActivityAliasList = new List<ActivityAlias>();
  public List<Service> ServiceList = new List<Service>();
  public List<Receiver> ReceiverList = new List<Receiver>();
  public List<Provider> ProviderList = new List<Provider>();
  public List<UsesLibrary> UsesLibraryList = new List<UsesLibrary>();

  public List<MetaData> MetaDataList = new List<MetaData>();


  public bool? AllowTaskReparenting { get; set; }
  public bool? AllowBackup { get; set; }
  public string BackupAgent { get; set; }
  public bool? Debuggable { get; set; }
  public string Description { get; set; }
  public bool? Enabled { get; set; }
  public bool? HasCode { get; set; }
  public bool? HardwareAccelerated { get; set; }
  public string Icon { get; set; }
  public bool? KillAfterRestore { get; set; }
  public bool? LargeHeap { get; set; }
  public string Label { get; set; }
  public string Logo { get; set; }
  public string ManageSpaceActivity { get; set; }
  public string Name { get; set; }
  public string Permission { get; set; }
  public bool? Persistent { get; set; }
  public string Process { get; set; }
  public bool? RestoreAnyVersion { get; set; }
  public string RequiredAccountType { get; set; }
  public string RestrictedAccountType { get; set; }
  public bool? SupportsRtl { get; set; }
  public string TaskAffinity { get; set; }
  public bool? TestOnly { get; set; }
  public string Theme { get; set; }
  public string UiOptions { get; set; }
  public bool? VmSafeMode { get; set; }
}

/// <summary>
/// Has only the implicit parameterless constructor, so `Name` and every attribute start as null
/// until set.
/// </summary>
public class Activity
{
  public string Name { get; set; }

  public List<IntentFilter> IntentFilterList = new List<IntentFilter>();
  public List<MetaData> MetaDataList = new List<MetaData>();

  public bool? AllowTaskReparenting { get; set; }
  public bool? AlwaysRetainTaskState { get; set; }
  public bool? ClearTaskOnLaunch { get; set; }
  /// <summary>
  /// A single string; when several configuration changes are wanted, the caller must combine them
  /// into this one value.
  /// </summary>
  public string ConfigChanges { get; set; }
  public bool? Enabled { get; set; }
  public bool? ExcludeFromRecents { get; set; }
  public bool? Exported { get; set; }
  public bool? FinishOnTaskLaunch { get; set; }
  public bool? HardwareAccelerated { get; set; }
  public string Icon { get; set; }
  public string Label { get; set; }
  public string LaunchMode { get; set; }
  public bool? Multiprocess { get; set; }
  public bool? NoHistory { get; set; }
  public string ParentActivityName { get; set; }
  public string Permission { get; set; }
  public string Process { get; set; }
  public string ScreenOrientation { get; set; }
  public bool? StateNotNeeded { get; set; }
  public string TaskAffinity { get; set; }
  public string Theme { get; set; }
  public string UiOptions { get; set; }
  public string WindowSoftInputMode { get; set; }
}

public class ActivityAlias
{
  public List<IntentFilter> IntentFilterList = new List<IntentFilter>();
  public List<MetaData> MetaDataList = new List<MetaData>();

  public bool? Enabled { get; set; }
  public bool? Exported { get; set; }
  public string Icon { get; set; }
  public string Label { get; set; }
  public string Name { get; set; }
  public string Permission { get; set; }
  public string TargetActivity { get; set; }
}

/// <summary>
/// The constructor requires a name, and no parameterless constructor exists, so each `Service` is
/// created with `Name` already assigned.
/// </summary>
public class Service
{
  public Service(string name)
  {
    Name = name;
  }

  public List<IntentFilter> IntentFilterList = new List<IntentFilter>();
  public List<MetaData> MetaDataList = new List<MetaData>();

  public string Name { get; set; }
  public bool? Enabled { get; set; }
  public bool? Exported { get; set; }
  public string Icon { get; set; }
  public bool? IsolatedProcess { get; set; }
  public string Label { get; set; }
  public string Permission { get; set; }
  public string Process { get; set; }
}

/// <summary>
/// Explicit empty constructor; every property, `Name` included, starts null.
/// </summary>
public class Receiver
{
  public Receiver()
  { }

  public List<IntentFilter> IntentFilterList = new List<IntentFilter>();
  public List<MetaData> MetaDataList = new List<MetaData>();

  public string Name { get; set; }
  public string Label { get; set; }
  public bool? Enabled { get; set; }
  public bool? Exported { get; set; }
  public string Icon { get; set; }
  public string Permission { get; set; }
  public string Process { get; set; }
}

/// <summary>
/// Alongside meta-data, a provider carries its own URI-grant and path-permission lists, both
/// starting empty.
/// </summary>
public class Provider
{
  public Provider()
  { }

  public List<MetaData> MetaDataList = new List<MetaData>();
  public List<GrantUriPermission> GrantUriPermissionList = new List<GrantUriPermission>();
  public List<PathPermission> PathPermissionList = new List<PathPermission>();

  public string Name { get; set; }
  public string Label { get; set; }
  public string Icon { get; set; }
  /// <summary>
  /// Kept as one string, so multiple authorities must already be joined by the caller.
  /// </summary>
  public string Authorities { get; set; }
  public bool? Enabled { get; set; }
  public bool? Exported { get; set; }
  public bool? GrantUriPermissions { get; set; }
  /// <summary>
  /// Nullable, so the initialisation order is only present when set.
  /// </summary>
  public int? InitOrder { get; set; }
  public bool? Multiprocess { get; set; }
  public string Permission { get; set; }
  public string Process { get; set; }
  public string ReadPermission { get; set; }
  public bool? Syncable { get; set; }
  public string WritePermission { get; set; }
}

public class UsesLibrary
{
  public UsesLibrary()
  { }

  public string Name { get; set; }
  public bool? Required { get; set; }
}

/// <summary>
/// Actions, categories and data entries are independent lists. An empty list means that part of the
/// filter has no entries.
/// </summary>
public class IntentFilter
{
  public List<IntentFilterAction> ActionList = new List<IntentFilterAction>();

  public List<IntentFilterCategory> CategoryList = new List<IntentFilterCategory>();
  public List<IntentFilterData> DataList = new List<IntentFilterData>();

  public string Icon { get; set; }
  public string Label { get; set; }
  public int? Priority { get; set; }
}

/// <summary>
/// Only the scheme is set at construction; host, port, paths and MIME type stay null until
/// assigned.
/// </summary>
public class IntentFilterData
{
  public IntentFilterData(string scheme)
  {
    Scheme = scheme;
  }

  public string Host { get; set; }
  public string MimeType { get; set; }
  public string Path { get; set; }
  public string PathPattern { get; set; }
  public string PathPrefix { get; set; }
  /// <summary>
  /// The port is held as a string, not a number, so no range check is applied.
  /// </summary>
  public string Port { get; set; }
  public string Scheme { get; set; }
}

/// <summary>
/// The constructor fills `Name` and `Value`; `Resource` stays null unless set afterwards.
/// </summary>
public class MetaData
{
  public MetaData(string name, string value)
  {
    Name = name;
    Value = value;
  }

  public string Name { get; set; }
  public string Value { get; set; }
  public string Resource { get; set; }
}

/// <summary>
/// Every path form and permission is optional and independent, so any combination may be set.
/// </summary>
public class PathPermission
{
  public PathPermission()
  { }

  public string Path { get; set; }
  public string PathPattern { get; set; }
  public string PathPrefix { get; set; }
  public string Permission { get; set; }
  public string ReadPermission { get; set; }
  public string WritePermission { get; set; }
}

/// <summary>
/// Path, pattern and prefix are separate optional strings; none is required by this class.
/// </summary>
public class GrantUriPermission
{
  public GrantUriPermission()
  { }

  public string Path { get; set; }
  public string PathPattern { get; set; }
  public string PathPrefix { get; set; }
}
