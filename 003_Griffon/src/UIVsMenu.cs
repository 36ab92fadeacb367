/// <summary>
/// The versus menu window (window index VsMenu), made from its prefab by WindowManager.
/// </summary>
public class UIVsMenu : WindowBase
{
}
