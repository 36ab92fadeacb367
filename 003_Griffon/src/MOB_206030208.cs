/*
 * Same AI as its parent, except that the one-time appearance uses SLOT_06 instead of SLOT_05.
 */
using GriffonData;

public class MOB_206030208 : MOB_206030207
{
    /// <summary>
    /// 合流した分裂予兆AI
    /// </summary>
    public MOB_206030208()
    {
    }

    public override void AppearanceAction()
    {
        // 予期せぬ出現
        AppearanceActionImpl(AISKILL.SLOT_06);
    }
}
