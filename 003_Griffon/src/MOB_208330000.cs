/*
 * Runs an enemy through three phases kept in private param 0: phase 0 only waits briefly, phase 1
 * performs a two-step throw sequence, and phase 2 fights. Its action state and thrown flag are
 * stored in params 1 and 2, and Start reads all three back. While the thrown flag is 0, reports
 * from two minion types make it fire skill 0 or skill 1 at the reporter's position. OnDamage sends
 * numbered orders through orderActiveAction at 90% and 70% health. The 70% step starts phase 1 and
 * ends the minion-report responses, and BeThrown then moves to phase 2 and enables hate targeting.
 */
using System;
using UnityEngine;

public class MOB_208330000 : AIBase
{
    private const int ActStateIndex = 0;

    private const int ActStateIndex2 = 1;

    private const int ActStateIndex3 = 2;

    private int m_actState;

    private int m_actionState;

    private int m_mobCountBase;

    private bool m_hpFlag;

    private bool m_hpFlag2;

    private int m_BeThrown;

    private int m_actionCount;

    private bool m_DirectionFlag;

    /// <summary>
    /// Starts true, so the first EnemyAttack call switches to fly mode and waits 2.5 to 3.5 seconds
    /// before any attack.
    /// </summary>
    private bool m_waitRequest = true;

    public override void Start()
    {
        base.Start();
        string[] reportTableNames = new string[2] { "MOB_251010000", "MOB_251030000" };
        // OnReceiveMinionReport answers these reports, and OnAppearOther passes objects that
        // appear later to CheckAndSetMinionReportListener.
        SetMinionsReportListener(reportTableNames);
        base.ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1f, 1);
        m_actState = GetPrivateParam(0);
        m_actionState = GetPrivateParam(1);
        m_BeThrown = GetPrivateParam(2);
        // Hate targeting is blocked in phases 0 and 1; BeThrown lifts it when entering phase 2.
        SetCantHateTarget(m_actState < 2);
    }

    protected override void OnReceiveMinionReport(AIBase reporter, int reportID)
    {
        // Once the 70% step in OnDamage sets the thrown flag, every report is ignored.
        if (m_BeThrown != 0)
        {
            return;
        }
        if (reporter.battleData.AiName == "MOB_251010000")
        {
            Vector3 position = reporter.CachedTransform.position;
            AISkillAttackForPosition aISkillAttackForPosition = new AISkillAttackForPosition(GetSkill(0u), position);
            SetActiveAction(aISkillAttackForPosition);
        }
        else if (reporter.battleData.AiName == "MOB_251030000")
        {
            Vector3 position2 = reporter.CachedTransform.position;
            AISkillAttackForPosition aISkillAttackForPosition2 = new AISkillAttackForPosition(GetSkill(1u), position2);
            SetActiveAction(aISkillAttackForPosition2);
        }
    }

    public void Instruction()
    {
        if (orderActiveAction != null)
        {
            orderActiveAction(0);
        }
    }

    protected override void OnActiveActionEnd()
    {
        switch (m_actState)
        {
            case 0:
                SetTes();
                break;
            case 1:
                BeThrown();
                break;
            case 2:
                EnemyAttack();
                break;
        }
    }

    public void SetTes()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.4f));
    }

    /// <summary>
    /// Records the GetAliveMobCount result for 251010000u, then waits in state 1 until the count
    /// drops. For example, a base of 3 and a current 2 gives 1, which moves on to slot 4 and back
    /// to state 0 for a fresh count. If the count rises instead, the difference stays at or below 0
    /// and it keeps waiting.
    /// </summary>
    public void WaitBehind()
    {
        switch (m_actionState)
        {
            case 0:
                {
                    int aliveMobCount = GetAliveMobCount(251010000u);
                    m_mobCountBase = aliveMobCount;
                    SwitchMoveMode(MOVEMODE.IDLE);
                    ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.4f));
                    SetActionState(1);
                    break;
                }
            case 1:
                {
                    ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.4f));
                    int defeatedCount = m_mobCountBase - GetAliveMobCount(251010000u);
                    if (defeatedCount > 0)
                    {
                        SetActionState(2);
                    }
                    break;
                }
            case 2:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_04);
                SetActionState(0);
                break;
        }
    }

    public void BeThrown()
    {
        switch (m_actionState)
        {
            // Two calls finish the throw: slot 5 as is, then fly mode, a short wait, action state
            // 0 and phase 2 with hate targeting enabled.
            case 0:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_05);
                SetActionState(1);
                break;
            case 1:
                SwitchMoveMode(MOVEMODE.FLY);
                ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.4f));
                SetActionState(0);
                SetActState(2);
                SetCantHateTarget(false);
                break;
        }
    }

    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            SwitchMoveMode(MOVEMODE.FLY);
            ActivateWaitAI(UnityEngine.Random.Range(2.5f, 3.5f));
            m_waitRequest = false;
            return;
        }

        // The roll covers 0 to 99 and is drawn on every call past the wait, but only state 2 reads
        // it.
        int roll = UnityEngine.Random.Range(0, 100);
        switch (m_actionState)
        {
            // State 0 runs once on arrival in this phase; after it the loop goes 1, 2, 3, 4 and
            // back to 1, with slot 8 used in states 0 and 3.
            case 0:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_08);
                m_actionCount = 0;
                SetActionState(1);
                break;
            case 1:
                ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.8f));
                SetActionState(2);
                break;
            case 2:
                // State 2 takes five actions, counted in m_actionCount, before the wait that leads
                // to state 3.
                if (m_actionCount < 5)
                {
                    if ((double)TargetDistance < 4.0)
                    {
                        // Rolls 0 to 29 use slot 6 and request a wait. Rolls 30 to 34 fire skill 2
                        // at a point 6 units along world negative x, and 35 to 99 fire skill 3 at
                        // 6 units along positive x; the two positioned skills request no wait.
                        if ((float)roll < 30f)
                        {
                            ActivateSkillAttackAsIsAI(AISKILL.SLOT_06);
                            m_waitRequest = true;
                        }
                        else if ((float)roll < 35f)
                        {
                            Vector3 left = CachedTransform.position + Vector3.left * 6f;
                            AISkillAttackForPosition attack = new AISkillAttackForPosition(GetSkill(2u), left);
                            SetActiveAction(attack);
                        }
                        else
                        {
                            Vector3 right = CachedTransform.position + Vector3.right * 6f;
                            AISkillAttackForPosition attack = new AISkillAttackForPosition(GetSkill(3u), right);
                            SetActiveAction(attack);
                        }
                        m_actionCount++;
                    }
                    else if (m_DirectionFlag)
                    {
                        // Under 10 alive mobs by GetAliveMobCount, skill 6 goes to the left point;
                        // otherwise rolls 0 to 34 send skill 2 left and the rest send skill 3
                        // right.
                        if (GetAliveMobCount() < 10)
                        {
                            Vector3 left2 = CachedTransform.position + Vector3.left * 6f;
                            AISkillAttackForPosition attack = new AISkillAttackForPosition(GetSkill(6u), left2);
                            SetActiveAction(attack);
                        }
                        else if ((float)roll < 35f)
                        {
                            Vector3 left3 = CachedTransform.position + Vector3.left * 6f;
                            AISkillAttackForPosition attack = new AISkillAttackForPosition(GetSkill(2u), left3);
                            SetActiveAction(attack);
                        }
                        else
                        {
                            Vector3 right2 = CachedTransform.position + Vector3.right * 6f;
                            AISkillAttackForPosition attack = new AISkillAttackForPosition(GetSkill(3u), right2);
                            SetActiveAction(attack);
                        }
                        m_waitRequest = true;
                        m_DirectionFlag = false;
                        m_actionCount++;
                    }
                    else
                    {
                        // A far turn without m_DirectionFlag uses slot 3 (rolls 0 to 44) or slot 4
                        // and sets the flag, so the next far turn uses a positioned skill and
                        // clears it.
                        if ((float)roll < 45f)
                        {
                            ActivateSkillAttackAsIsAI(AISKILL.SLOT_03);
                        }
                        else
                        {
                            ActivateSkillAttackAsIsAI(AISKILL.SLOT_04);
                        }
                        m_DirectionFlag = true;
                        m_waitRequest = true;
                        m_actionCount++;
                    }
                }
                else
                {
                    ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.8f));
                    m_actionCount = 0;
                    SetActionState(3);
                }
                break;
            case 3:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_08);
                SetActionState(4);
                break;
            case 4:
                ActivateWaitAI(UnityEngine.Random.Range(1.8f, 2.5f));
                SetActionState(1);
                break;
        }
    }

    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
    }

    public override void OnAppearOther(BattleData appearObject)
    {
        CheckAndSetMinionReportListener(appearObject);
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // The 90% step is checked first and the 70% step only in the else branch. A single hit
        // from full health to 60% therefore sends only order 1, and the next hit that still
        // reports 70 or less triggers the 70% step.
        if (!m_hpFlag2 && GetHpRateForAddDamage(damage) <= 90)
        {
            m_hpFlag2 = true;
            if (orderActiveAction != null)
            {
                orderActiveAction(1);
            }
        }
        else if (!m_hpFlag && GetHpRateForAddDamage(damage) <= 70)
        {
            // Order 0 goes out, BeThrown is started from its first step, and the stored thrown
            // flag stops the minion-report responses.
            if (orderActiveAction != null)
            {
                orderActiveAction(0);
            }
            SetActionState(0);
            SetActState(1);
            m_hpFlag = true;
            SetBeThrown(1);
        }
    }

    public override void OnFireSummonSkill(GriffonData.SKILL_ACTION_DATA summonSkill, Vector3 summonPos)
    {
        OnSummon(summonSkill, summonPos, new uint[] { 206031300 });
    }

    /// <summary>
    /// Each setter writes through to the private param slot Start reads: 0 for phase, 1 for action
    /// state and 2 for the thrown flag.
    /// </summary>
    private void SetActState(int state)
    {
        m_actState = state;
        SetPrivateParam(0, m_actState);
    }

    private void SetActionState(int state)
    {
        m_actionState = state;
        SetPrivateParam(1, m_actionState);
    }

    private void SetBeThrown(int state)
    {
        m_BeThrown = state;
        SetPrivateParam(2, m_BeThrown);
    }
}
