/*
 * An AI with a calm mode and an angry mode held in m_anchorMode. OnActiveActionEnd bypasses the
 * base handler and sends each decision to EnemyAttack or EnemyAttackAngry while a hate target
 * exists, and to EnemyStandby otherwise. In calm mode a state machine checks for and performs a
 * summon of two m_SummonID mobs, plays a pose, then makes three attack decisions separated by
 * waits before returning to the summon check. The state and the mode are saved to private
 * parameters 0 and 1. The mode turns angry for good when a hit leaves HP at 50% or less.
 */
using UnityEngine;

public class MOB_200020003 : AIBase
{
    private const int ActStateIndex = 0;
    private const int ActStateIndex2 = 1;
    bool m_waitRequest = false;
    private int m_anchorMode = 0;
    private int m_actState = 0;			// 現在の行動ステート
    private int m_attackCount = 0;

    /// <summary>
    /// ID used both to count living mobs and to summon; subclasses set their own in the
    /// constructor.
    /// </summary>
    protected uint m_SummonID;
    /// <summary>
    /// Own position at the last z alignment, used to notice that aligning no longer moves the mob.
    /// </summary>
    Vector3 previousPosition = Vector3.zero;

    // コンストラクタ
    public MOB_200020003()
    {
        m_SummonID = 830100000;
    }

    // 開始時処理
    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(0.5f, 5);
        m_actState = GetPrivateParam(ActStateIndex);
        m_anchorMode = GetPrivateParam(ActStateIndex2);
    }
    protected override void OnActiveActionEnd()
    {
        if (IsExistHateTarget())
        {
            switch (m_anchorMode)
            {
                case 1:
                    EnemyAttackAngry();
                    break;
                default:
                    EnemyAttack();
                    break;
            }
        }
        else
            EnemyStandby();
    }
    protected override void EnemyAttack()
    {
        // Drawn first so every branch below shares the same 0 to 99 roll.
        int randNum = UnityEngine.Random.Range(0, 100);
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(1.0f, 2.0f));
            m_waitRequest = false;
            return;
        }

        // Only in state 3: if the target's z differs by more than 2, the mob realigns instead of
        // attacking. When its z changed since the last alignment it aligns again; when z stayed
        // the same it approaches instead.
        if (m_actState > 2 && Mathf.Abs(this.GetMyPosition().z - this.TargetObject.CachedTransform.position.z) > 2.0f)
        {
            if (previousPosition.z != GetMyPosition().z)
            {
                previousPosition = GetMyPosition();
                ActivateAlignAxisZAI(UnityEngine.Random.Range(0.5f, 0.6f));
            }
            else
            {
                ActivateApproachAI(3.0f, UnityEngine.Random.Range(0.5f, 0.6f));
            }
            return;
        }

        switch (m_actState)
        {
            // A live count of 0 or 1 starts the summon skill and moves to state 1; a count of 2 or
            // more skips straight to the pose state.
            case 0:	// 召喚チェック
                // 召喚した自分がいなかったら召喚する
                if (GetAliveMobCount(m_SummonID) <= 1)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_03);
                    SetActState(1);                    

                }
                else
                {
                    ActivateWaitAI(UnityEngine.Random.Range(0.5f, 0.8f));
                    SetActState(2);
                }
                break;
            case 1:	// 召喚
                ActivateWaitAI(UnityEngine.Random.Range(0.5f, 0.8f));
                // The two summons are placed 3 units along x and 2 units either side on z from
                // this mob's position.
                Vector3 spawnPosition1 = new Vector3(3.0f, 0.0f, 2.0f);
                OnSummon(null, CachedTransform.position + spawnPosition1, new uint[1] { m_SummonID });
                Vector3 spawnPosition2 = new Vector3(3.0f, 0.0f, -2.0f);
                OnSummon(null, CachedTransform.position + spawnPosition2, new uint[1] { m_SummonID });
                SetActState(2);
                break;
            case 2:	// きめぽーず
                 // Pose odds from randNum: 0 to 19 gives SLOT_05, 20 to 49 gives SLOT_06, and 50
                 // to 99 gives SLOT_07.
                 if (randNum <20)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                }
                else if (randNum < 50)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_06);
                }
                else
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_07);
                }
                m_waitRequest = true;
                SetActState(3);
                break;
            case 3:
                // Three decisions run here, each followed by a queued wait; a far target uses up a
                // decision even though the mob only waits.
                if (m_attackCount < 3)
                {
                    if (TargetDistance < 4.5f)
                    {
                        if (randNum < 50)
                            ActivateSkillAttackAI(AISKILL.SLOT_01);
                        else
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_03);
                        }
                    }
                    else if (TargetDistance < 6.5f)
                    {
                        if (randNum < 50)
                            ActivateSkillAttackAI(AISKILL.SLOT_03);
                        else
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_04);
                        }
                    }
                    else if (TargetDistance < 8.5f)
                    {
                        // At 6.5 to 8.5 units: 0 to 29 gives SLOT_05, 30 to 59 gives SLOT_06, and
                        // 60 to 99 gives SLOT_04.
                        if(randNum<30)
                            ActivateSkillAttackAI(AISKILL.SLOT_05);
                        else if (randNum< 60)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_06);
                        }
                        else
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_04);
                        }
                    }
                    else
                    {
                        ActivateWaitAI(UnityEngine.Random.Range(2.0f, 3.0f));
                    }
                    m_attackCount++;
                    m_waitRequest = true;
                }
                else
                {
                    ActivateWaitAI(UnityEngine.Random.Range(1.0f, 1.5f));
                    // ActStateIndex is 0, so this returns to the summon check and the whole cycle
                    // repeats.
                    SetActState(ActStateIndex);
                    m_attackCount = 0;
                }
                break;
            default:
                break;
        }
    }
 
    /// <summary>
    /// Angry mode has no waits or states: each call picks by distance. For example, randNum 40 at
    /// 5.0 units gives SLOT_04 (30 or more), and targets beyond 8.5 are approached.
    /// </summary>
    protected void EnemyAttackAngry()
    {
        int randNum = UnityEngine.Random.Range(0, 100);
        if (TargetDistance < 4.5f)
        {
            if (randNum < 35)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_04);
            }
            else
            {
                ActivateSkillAttackAI(AISKILL.SLOT_03);
            }
        }
        else if (TargetDistance < 6.5f)
        {
            if (randNum < 30)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_03);
            }
            else
            {
                ActivateSkillAttackAI(AISKILL.SLOT_04);
            }
        }
        else if (TargetDistance < 8.5f)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_04);
        }
        else
            ActivateApproachAI(4.0f, UnityEngine.Random.Range(0.5f, 0.6f));
    }

    private void SetActState(int state)
    {
        m_actState = state;
        SetPrivateParam(ActStateIndex, m_actState);
    }
    private void SetAnchorMode(int state)
    {
        m_anchorMode = state;
        SetPrivateParam(ActStateIndex2, m_anchorMode);
    }
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage / 10);

        // Only the first hit that leaves HP at or below 50% switches modes; later hits see mode 1
        // and skip the check.
        if (m_anchorMode == 0)
        {
            if (GetHpRateForAddDamage(damage) <= 50)
            {
                SetAnchorMode(1);
            }
        }
    }
}
