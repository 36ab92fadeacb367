/*
 * Overrides the inherited AppearanceAction so the appearance step passes SLOT_06 to
 * AppearanceActionImpl.
 */
using GriffonData;

public class MOB_206030124 : MOB_206030123
{
    /// <summary>
    /// 合流した分裂した雑魚AI
    /// </summary>
    public MOB_206030124()
    {
    }

    public override void AppearanceAction()
    {
        // 予期せぬ出現
        AppearanceActionImpl(AISKILL.SLOT_06);
    }
}
