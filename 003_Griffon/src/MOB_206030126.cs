/*
 * Overrides the inherited AppearanceAction so the appearance step passes SLOT_06 to
 * AppearanceActionImpl.
 */
using GriffonData;

public class MOB_206030126 : MOB_206030125
{
    /// <summary>
    /// 合流した分裂した予期せぬ出現AI
    /// </summary>
    public MOB_206030126()
    {
    }

    public override void AppearanceAction()
    {
        // 予期せぬ出現
        AppearanceActionImpl(AISKILL.SLOT_06);
    }
}
