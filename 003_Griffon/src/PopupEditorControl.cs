/// <summary>
/// Selection state of one of the stage editor's popup lists (graphics, camera areas, check
/// points, enemies); the stage editor only holds it, so it carries nothing yet.
/// </summary>
[System.Serializable]
public class PopupEditorControl
{
}
