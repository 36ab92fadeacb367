/// <summary>
/// クックタートル(パートナー_2) 初期AI.
/// </summary>
public class MOB_212080002 : AIBase
{
    //--------------------------------------
    // AIの状態を保存するインデックス
    // 1～3 : 予約のために使用

    private bool m_waitRequest = true;

    //--------------------------------------
    public override void Start()
    {
        base.Start();

        //ターゲット選択関数の登録
        ChoiceTargetFunction = IsHatePeak;
        //AddUpdateHateForRange( 距離, ヘイト量 ) ：範囲内に入るとヘイトを追加する
        AddUpdateHateForRange(1.0f, 3);
    }

    /// <summary>
    /// 戦闘中の敵AI.
    /// </summary>
    protected override void EnemyAttack()
    {
        // Starts true, so the first call only waits. The return skips the assignment at the end,
        // so one wait is not followed by another.
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(1.5f, 1.0f));
            m_waitRequest = false;
            return;
        }
        else if (TargetDistance < 2.5f)
        {
            // Under 2.5, Probability(50) picks SLOT_01 and otherwise SLOT_03. From 2.5 to 6.5 the
            // same pair is weighted by Probability(35).
            if (Probability(50))
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
            }
            else
            {
                ActivateSkillAttackAI(AISKILL.SLOT_03);
            }
        }
        else if (TargetDistance < 6.5f)
        {
            if (Probability(35))
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
            }
            else
            {
                ActivateSkillAttackAI(AISKILL.SLOT_03);
            }
        }
        else
        {
            // Beyond 6.5 it approaches. The flag below is still set, so the approach is followed
            // by a wait.
            ActivateApproachAI(3.0f, UnityEngine.Random.Range(0.5f, 0.6f));
        }
        // Every non-wait call ends by requesting a wait, so actions and waits alternate.
        m_waitRequest = true;
    }

    /// <summary>
    /// 待機行動
    /// </summary>
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Hate is a fixed 1 per hit.
        AddHate(attackerUID, 1);
    }
}
