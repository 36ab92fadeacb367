/*
 * Inherits from MOB_206030121, switching the appearance skill to SLOT_06 and passing 0.8 and 1.5
 * to EnemyAttackImpl.
 */
using GriffonData;

public class MOB_206030122 : MOB_206030121
{
    /// <summary>
    /// 合流機能が付けられた分裂する雑魚AI
    /// </summary>
    public MOB_206030122()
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
