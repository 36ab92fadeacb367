/// <summary>
/// クックタートル(パートナー_1) 初期AI.
/// </summary>
public class MOB_212080001 : AIBase
{
    /// <summary>
    /// Set after every attack, so the next call is a wait.
    /// </summary>
    private bool m_waitRequest;

    /// <summary>
    /// Starts true while m_waitRequest starts false, so the first EnemyAttack call takes this
    /// branch: one 5.0 wait that never repeats.
    /// </summary>
    private bool m_waitRequestStart = true;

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
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(1.5f, 1.0f));
            m_waitRequest = false;
        }
        else if (m_waitRequestStart)
        {
            ActivateWaitAI(5.0f);
            m_waitRequestStart = false;
        }
        else if (TargetDistance < 3.5f)
        {
            // Under 3.5, Probability(40) picks SLOT_01 and otherwise SLOT_02. At any greater
            // distance it always uses SLOT_02.
            if (Probability(40))
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
            }
            else
            {
                ActivateSkillAttackAI(AISKILL.SLOT_02);
            }
            m_waitRequest = true;
        }
        else
        {
            ActivateSkillAttackAI(AISKILL.SLOT_02);
            m_waitRequest = true;
        }
    }

    /// <summary>
    /// 待機行動
    /// </summary>
    protected override void EnemyStandby()
    {
        // Standby is a 0.8–1.0 wait.
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Hate grows by a fixed 1 per hit, whatever the damage.
        AddHate(attackerUID, 1);
    }
}
