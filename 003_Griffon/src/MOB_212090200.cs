/// <summary>
/// クリスタルボルーク野戦「ファイア展開」
/// </summary>
public class MOB_212090200 : AIBase
{
    /// <summary>
    /// Id used both for the alive-count cap and for the summon spawn.
    /// </summary>
    protected uint summonMobId = 209050002;
    private bool isSummon;

    /// <summary>
    /// 行動終了時（リアクション後）の処理.
    /// </summary> 
    protected override void OnActiveActionEnd()
    {
        // After a summon it waits a fixed 6.5 and clears the flag, so summons never follow each
        // other directly.
        if (isSummon)
        {
            ActivateWaitAI(6.5f);
            isSummon = false;
        }
        else if (GetAliveMobCount(summonMobId) <= 5)
        {
            // For an integer count, at most five is the same as fewer than six, so it summons
            // while five or fewer are alive.
            ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
            isSummon = true;
        }
        else
        {
            // When the cap is reached it waits only 2.0 before checking again.
            ActivateWaitAI(2.0f);
        }
    }

    /// <summary>
    /// 召喚時の処理.
    /// </summary>
    /// <param name="summonSkill">召喚スキル情報</param>
    /// <param name="summonPos">召喚場所.</param>
    public override void OnFireSummonSkill(GriffonData.SKILL_ACTION_DATA summonSkill, UnityEngine.Vector3 summonPos)
    {
        OnSummon(summonSkill, summonPos, new uint[] { summonMobId });
    }
}
