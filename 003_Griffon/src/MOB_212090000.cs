/// <summary>
/// ボルーク野戦「ファイア展開」
/// </summary>
public class MOB_212090000 : AIBase
{
    /// <summary>
    /// Protected so derived constructors can replace it. The field initializer runs before any
    /// constructor body, so their value wins.
    /// </summary>
    protected uint summonMobId = 209010400;
    /// <summary>
    /// True right after the summon skill, so the next action end waits instead of summoning again.
    /// </summary>
    private bool isSummon;

    /// <summary>
    /// 行動終了時（リアクション後）の処理.
    /// </summary> 
    protected override void OnActiveActionEnd()
    {
        // Runs at each action end. A summon is always followed by a 3–10 wait, so summons are at
        // least one wait apart.
        if (isSummon)
        {
            ActivateWaitAI(UnityEngine.Random.Range(3.0f, 10.0f));
            isSummon = false;
        }
        else if (GetAliveMobCount(summonMobId) < 6)
        {
            // Summons only while fewer than six of summonMobId are alive. Otherwise it waits 3–10
            // and checks again.
            ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
            isSummon = true;
        }
        else
        {   
            ActivateWaitAI(UnityEngine.Random.Range(3.0f, 10.0f));
        }
    }

    /// <summary>
    /// 召喚時の処理.
    /// </summary>
    /// <param name="summonSkill">召喚スキル情報</param>
    /// <param name="summonPos">召喚場所.</param>
    public override void OnFireSummonSkill(GriffonData.SKILL_ACTION_DATA summonSkill, UnityEngine.Vector3 summonPos)
    {
        // Spawns summonMobId, the same id whose alive count caps summoning.
        OnSummon(summonSkill, summonPos, new uint[] { summonMobId });
    }
}
