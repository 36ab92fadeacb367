/*
 * A two-phase AI split by HP. Above half HP, EnemyAttack cycles three pose skills (SLOT_05 to 07)
 * with a wait after each, while OnDamage counts hits and, past 25, may answer with a counter
 * skill. Once a hit leaves HP at 50% or less, m_hp50Down becomes 1 and is saved to private
 * parameter 0, and EnemyAttack then picks skills by distance. Flags set in EnemyAttack and
 * OnDamage steer OnActiveActionEnd and the next EnemyAttack: m_smashFrag chains extra SLOT_03
 * uses, m_setFrag follows a blow-off with SLOT_01, and the wait flags insert pauses.
 */
using UnityEngine;

public class MOB_200020000 : AIBase
{
    private const int ActStateIndex = 0;
    /// <summary>
    /// Phase marker: 0 before HP first drops to half, 1 after; restored in Start and written only
    /// through Sethp50Down.
    /// </summary>
    private int		m_hp50Down = 0;
    bool m_waitRequest = false;
    bool m_waitRequest2 = false;
    bool m_setFrag = false;
    bool m_attacked = false;
    bool m_smashFrag = false;
    /// <summary>
    /// Counts the follow-up SLOT_03 uses in the current smash chain.
    /// </summary>
    int m_smashCount = 0;
    /// <summary>
    /// The pattern flags stop the close-range SLOT_03 chain and the mid-range SLOT_04 from
    /// repeating back to back.
    /// </summary>
    bool m_attackPattern1 = false;
    bool m_attackPattern2 = false;
    int m_poseState = 0;
    bool m_poseFrag = false;
    int m_damageCount = 0;
    // コンストラクタ
    public MOB_200020000()
    {
    }
    // 開始時処理
    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        // ターゲットが距離苦難にいなければヘイトを上げ続ける
        AddUpdateHateForRange(1f, 5);
        m_hp50Down = GetPrivateParam(ActStateIndex);
    }
    protected override void OnActiveActionEnd()
    {
        if (m_smashFrag)
        {
            // A smash started in EnemyAttack chains two more SLOT_03 uses: the first action end
            // adds one and counts it, the second adds one more and clears the chain, so the third
            // end proceeds normally.
            if (m_smashCount < 1)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_03);
                m_smashCount++;
            }
            else
            {
                ActivateSkillAttackAI(AISKILL.SLOT_03);
                m_smashFrag = false;
                m_smashCount = 0;
            }

            return;
        }

        // Set by OnBlowOffStart: after the blow-off wait ends, the mob counters once with SLOT_01.
        if (m_setFrag)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_01);
            m_setFrag = false;
            return;
        }
        base.OnActiveActionEnd();
    }
    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            // Wait after a flagged attack: 2.0 to 2.5 s, or 3.0 to 3.5 s when m_attacked is set.
            float waitTime = 2.0f;
            if (m_attacked)
                waitTime += 1.0f;
            ActivateWaitAI(Random.Range(waitTime, waitTime + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            return;
        }

        // After each pose the mob waits 1.5 to 1.7 s (1.6 to 1.8 s with m_attacked) before the
        // next one.
        if (m_poseFrag)
        {
            float waitTime = 1.5f;
            if (m_attacked)
                waitTime += 0.1f;
            ActivateWaitAI(Random.Range(waitTime, waitTime + 0.2f));
            m_poseFrag = false;
            return;
        }

        if (m_hp50Down == 0)
        {
            // First phase: poses rotate 05, 06, 07 and back, each followed by the pose wait.
            switch(m_poseState)
            {
                case 0:
                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                    m_poseState = 1;
                    m_poseFrag = true;
                    break;

                case 1:
                    ActivateSkillAttackAI(AISKILL.SLOT_06);
                    m_poseState = 2;
                    m_poseFrag = true;
                    break;

                case 2:
                    ActivateSkillAttackAI(AISKILL.SLOT_07);
                    m_poseState = 0;
                    m_poseFrag = true;
                    break;
            }
        }
        else if (TargetDistance < 3.5f)
        {
            // Random.Range with ints excludes 100, so values 0 to 50 give 51 of 100 outcomes for
            // SLOT_02 with a wait. Otherwise SLOT_03 starts a smash chain, unless the last choice
            // here already was one, in which case SLOT_02 is used without a wait.
            if (Random.Range(0, 100) <= 50)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_02);
                m_waitRequest = true;
                m_attackPattern1 = false;
                m_attackPattern2 = false;
            }
            else if (m_attackPattern1 == false)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_03);
                m_smashFrag = true;
                m_attackPattern1 = true;
                m_attackPattern2 = false;
            }
            else
            {
                ActivateSkillAttackAI(AISKILL.SLOT_02);
                m_attackPattern1 = false;
                m_attackPattern2 = false;
            }
        }
        else if (TargetDistance < 5.5f)
        {
            // Mid range: SLOT_04 once, then keep range until a close-range choice clears
            // m_attackPattern2.
            if (m_attackPattern2 == false)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_04);
                m_waitRequest = true;
                m_attackPattern2 = true;
            }
            else
                ActivateKeepRangeAI(3.0f, 1.0f, false, Random.Range(3.0f, 4.0f));
        }
        else
        {
            ActivateKeepRangeAI(3.0f, 1.0f, false, Random.Range(3.0f, 4.0f));
        }
    }
    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }
    protected override void OnBlowOffStart()
    {
        // Replaces the current action with a wait for the blow-off state to end; m_setFrag then
        // makes OnActiveActionEnd counter.
        SetActiveAction(new AIWaitStateEnd(Griffon.ObjectState.OBJECT_STATE.BLOWOFF));
        m_setFrag = true;
    }
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Hate grows by the full damage of each hit.
        AddHate(attackerUID, (int)damage);

        // A pending m_waitRequest2 uses this hit to start a 3.0 to 3.5 s wait (3.3 to 3.8 s with
        // m_attacked) and skips the HP and counter checks.
        if (m_waitRequest2)
        {
            float waitTime = 3.0f;
            if (m_attacked)
                waitTime += 0.3f;
            ActivateWaitAI(Random.Range(waitTime, waitTime + 0.5f));
            m_waitRequest2 = false;
            m_attacked = false;
            return;
        }

        int randNum = Random.Range(0, 100);

        // HP is checked with this hit's damage applied; at 50% or less the second phase is set and
        // saved.
        if (GetHpRateForAddDamage(damage) <= 50)
            Sethp50Down(1);

        m_damageCount++;
        // Counters happen only in the first phase, after more than 25 hits, and not while a pose
        // wait or attack wait is pending.
        if (m_hp50Down == 0 && m_damageCount > 25)
        {
            if (m_poseFrag == false && m_waitRequest == false)
            {
                // randNum is 0 to 99: 0 to 25 gives SLOT_01 and 26 to 30 gives SLOT_02, each with
                // a wait and a reset of the hit count. Values above 30 start nothing and keep the
                // count, so the next hit rolls again.
                if (randNum <= 25)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    m_waitRequest = true;
                    m_damageCount = 0;
                }
                else if (randNum <= 30)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_02);
                    m_waitRequest = true;
                    m_damageCount = 0;
                }
                else if (randNum <= 30)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_03);
                    m_waitRequest = true;
                    m_damageCount = 0;
                }
                else if (randNum <= 10)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_04);
                    m_waitRequest2 = true;
                    m_damageCount = 0;
                }
            }
        }
    }
    /// <summary>
    /// Keeps the phase field and private parameter 0 in step, so Start's GetPrivateParam reads the
    /// same phase.
    /// </summary>
    private void Sethp50Down(int state)
    {
        m_hp50Down = state;
        SetPrivateParam(ActStateIndex, m_hp50Down);
    }
}
