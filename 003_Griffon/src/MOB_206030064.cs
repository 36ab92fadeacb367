/*
 * Same AI as its parent, except that the one-time appearance uses SLOT_06 instead of SLOT_05.
 */
using GriffonData;

public class MOB_206030064 : MOB_206030063
{
    /// <summary>
    /// 合流した予期せぬ出現AI
    /// </summary>
    public MOB_206030064()
    {
    }

    public override void AppearanceAction()
    {
        // 予期せぬ出現
        AppearanceActionImpl(AISKILL.SLOT_06);
    }
}
