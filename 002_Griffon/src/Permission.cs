public class Permission
{
  public string Name { get; set; }

  public string Description { get; set; }
  public string Icon { get; set; }
  public string Label { get; set; }
  public string PermissionGroup { get; set; }
  public string ProtectionLevel { get; set; }
  public string Comment { get; set; }
}
