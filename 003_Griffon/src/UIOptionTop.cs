/// <summary>
/// オプショントップウィンドウ.
/// </summary>
public class UIOptionTop : WindowBase
{
#region WindowBase

    /// <summary>
    /// Only delegates to the base window; this class adds no open or close logic.
    /// </summary>
    public override void Open()
    {
        base.Open();
    }

    public override void Close()
    {
        base.Close();
    }

#endregion
}
