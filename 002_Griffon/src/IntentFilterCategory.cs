public class IntentFilterCategory
{
  public string Name { get; set; }
}
