/*
 * Same as its parent, but the appearance uses SLOT_06 and post-attack waits are 0.8–1.5 instead of
 * 1.2–2.0.
 */
using GriffonData;

public class MOB_206030204 : MOB_206030203
{
    /// <summary>
    /// 合流した予期せぬ出現AI
    /// </summary>
    public MOB_206030204()
    {
    }

    public override void AppearanceAction()
    {
        // 予期せぬ出現
        AppearanceActionImpl(AISKILL.SLOT_06);
    }

    protected override void EnemyAttack()
    {
        EnemyAttackImpl(0.8f, 1.5f);
    }
}
