public class IntentFilterAction
{
  public string Name { get; set; }
}
