public class UserPermission
{
  public string Name { get; set; }
  public string Comment { get; set; }
}
