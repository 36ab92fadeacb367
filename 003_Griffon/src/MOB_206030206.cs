using GriffonData;

public class MOB_206030206 : MOB_206030205
{
    /// <summary>
    /// 合流した分裂予兆AI
    /// </summary>
    public MOB_206030206()
    {
    }

    /// <summary>
    /// Same AI as its parent, except that the one-time appearance uses SLOT_06 instead of SLOT_05.
    /// </summary>
    public override void AppearanceAction()
    {
        // 予期せぬ出現
        AppearanceActionImpl(AISKILL.SLOT_06);
    }
}
