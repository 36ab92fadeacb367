/*
 * Same AI as its parent, but it opens with SLOT_06 and waits 0.8–1.5 rather than 1.2–2.0 after
 * attacks.
 */
using GriffonData;

public class MOB_206030062 : MOB_206030061
{
    /// <summary>
    /// 合流した予期せぬ出現AI
    /// </summary>
    public MOB_206030062()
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
