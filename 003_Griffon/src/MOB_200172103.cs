/*
 * Runs the same phase machine as MOB_200172100 without any pull toward a named object. Phase and
 * action state persist in private params 1 and 2. While a hate target exists, OnActiveActionEnd
 * sends each decision to FirstPhase, SecondPhase_Nomal or SecondPhase_Anger for phases 0–2, and to
 * LastPhase for any other value. GetMobCount moves phase 0 to 1 at two or fewer matches and phases
 * 1 and 2 to 4 at none. OnDamage moves phase 1 to 2 on the 31st hit. Each handler drains a pending
 * wait, realigns on Z, then picks by distance.
 */
using Game.Manager;
using UnityEngine;
using GriffonData;
using System.Collections.Generic;

/// <summary>
/// ハートレス　森の番人Phase1分身
/// </summary>
public class MOB_200172103 : AIBase
{
    /// <summary>
    /// 行動状態保存インデックス
    /// </summary>
    private const int ActStateIndex = 1;

    /// <summary>
    /// 行動状態保存インデックス
    /// </summary>
    private const int ActStateIndex2 = 2;

    /// <summary>
    /// リクエストフラグ
    /// </summary>
    private bool m_waitRequest = false;

    /// <summary>
    /// フェイズ
    /// </summary>
    private int m_PhaseState = 0;

    /// <summary>
    /// 行動状態
    /// </summary>
    private int m_ActState = 0;

    /// <summary>
    /// ダメージカウント
    /// </summary>
    private int m_DamageCount = 0;

    /// <summary>
    /// 行動カウント
    /// </summary>
    private int m_countAction = 0;

    /// <summary>
    /// MobIDs that GetMobCount counts.
    /// </summary>
    protected List<uint> mobIdList = new List<uint>() 
    { 
        200172101,
    };

    #region MonoBehaviour Methods

    /// <summary>
    /// Restores phase from param 1 and action state from param 2.
    /// </summary>
    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1.0f, 1);    

        m_PhaseState = GetPrivateParam(ActStateIndex);
        m_ActState = GetPrivateParam(ActStateIndex2);
    }

    /// <summary>
    /// Phase 4, or any value above 2, falls through to LastPhase.
    /// </summary>
    protected override void OnActiveActionEnd()
    {
        //----------------------------
        // ヘイトがある場合
        //----------------------------
        if (IsExistHateTarget())
        {
            if (m_PhaseState == 0)
            {
                FirstPhase();
                return;
            }

            if (m_PhaseState == 1)
            {
                SecondPhase_Nomal();
                return;
            }

            //模造体と対面した後の行動
            if (m_PhaseState == 2)
            {
                SecondPhase_Anger();
                return;
            }

            LastPhase();
        }
        else
        {
            EnemyStandby();
        }
    }

    #endregion

    #region AIBase Implimentation

    //Phase1(第1兵器使用)＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝
    public void FirstPhase()
    {
        //----------------------------
        // 前回要求される行動以下
        //----------------------------
        if (m_waitRequest)
        {
            ActivateWaitAI(Random.Range(1.5f, 2.0f));
            m_waitRequest = false;
            return;
        }

        //模造体撃破
        if(GetMobCount() <= 2)
        {
            // No return follows, so this call still attacks with phase-0 choices.
            SetPhaseState(1);
        }

        // A Z gap of 2 or more is closed first and ends the call.
        if (Mathf.Abs(GetMyPosition().z - TargetObject.CachedTransform.position.z) >= 2)
        {
            ActivateAlignAxisZAI(Random.Range(0.5f, 0.6f));
            return;
        }

        // Under 5 units SLOT_01, 5 to under 7 SLOT_02, otherwise approach.
        if (TargetDistance < 5)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_01);
        }
        else if(TargetDistance < 7)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_02);
        }
        else
        {
            ActivateApproachAI(Random.Range(0.5f, 0.6f));
        }        
    }

    //Phase2(模造体が残っている)＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝
    public void SecondPhase_Nomal()
    {
        //----------------------------
        // 前回要求される行動以下
        //----------------------------
        if (m_waitRequest)
        {
            ActivateWaitAI(Random.Range(1.5f, 2.0f));
            m_waitRequest = false;
            return;
        }

        //撃破
        if (GetMobCount() <= 0)
        {
            // This call still finishes in phase-1 logic; LastPhase takes over on the next
            // decision.
            SetPhaseState(4);
        }

        if (Mathf.Abs(GetMyPosition().z - TargetObject.CachedTransform.position.z) >= 2)
        {
            ActivateAlignAxisZAI(Random.Range(0.5f, 0.6f));
            return;
        }

        // Attacks only inside 4 units; farther away it waits 0.2–0.4.
        if (TargetDistance < 3.5f)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_03);
        }
        else if (TargetDistance < 4f)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_01);
        }
        else
        {
            ActivateWaitAI(Random.Range(0.2f, 0.4f));
        }
    }

    //Phase2(模造体を倒して怒り)＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝
    public void SecondPhase_Anger()
    {
        //----------------------------
        // 前回要求される行動以下
        //----------------------------
        if (m_waitRequest)
        {
            ActivateWaitAI(Random.Range(1f, 1.5f));
            m_waitRequest = false;
            return;
        }

        //模造体撃破
        if (GetMobCount() <= 0)
        {
            SetPhaseState(4);
        }

        if (Mathf.Abs(GetMyPosition().z - TargetObject.CachedTransform.position.z) >= 2)
        {
            ActivateAlignAxisZAI(Random.Range(0.5f, 0.6f));
            return;
        }

        // State 0 uses SLOT_01 once, then state 1 counts three SLOT_07 uses within 7 units;
        // approaches do not count. The next call resets and drops back to phase 1.
        switch(m_ActState)
        {
            case 0:
                ActivateSkillAttackAI(AISKILL.SLOT_01);

                SetActState(1);
                
                break;
            case 1:
                //連続突進は3回
                if (m_countAction < 3)
                {
                    if (TargetDistance < 7)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_07);
                        m_countAction++;
                    }
                    else
                    {
                        ActivateApproachAI(Random.Range(0.5f, 0.6f));
                    }
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.2f, 0.4f));
                    SetActState(0);
                    m_countAction = 0;
                    // Back in phase 1, OnDamage counts 31 hits again before anger returns.
                    SetPhaseState(1);
                }
                break;
        }
    }

    //Phase4＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝
    public void LastPhase()
    {
        //----------------------------
        // 前回要求される行動以下
        //----------------------------
        if (m_waitRequest)
        {
            ActivateWaitAI(Random.Range(1.5f, 2.0f));
            m_waitRequest = false;
            return;
        }

        if (Mathf.Abs(GetMyPosition().z - TargetObject.CachedTransform.position.z) >= 2)
        {
            ActivateAlignAxisZAI(Random.Range(0.5f, 0.6f));
            return;
        }

        // Within 5.5 units, ran 0–44 SLOT_01, 45–59 SLOT_04, 60–74 SLOT_05, 75–99 approach, each
        // counted. After three counted choices the next call waits and moves to state 1, whose
        // single SLOT_06 returns to state 0.
        switch (m_ActState)
        {
            case 0:
                //連続突進はカウントMAXリセット
                if (m_countAction < 3)
                {
                    int ran = Random.Range(0, 100);

                    if (TargetDistance < 5.5f)
                    {
                        if (ran < 45)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_01);
                        }
                        else if (ran < 60)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_04);
                        }
                        else if (ran < 75)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_05);
                        }
                        else
                        {
                            ActivateApproachAI(Random.Range(0.5f, 0.6f));
                        }

                        m_countAction++;
                    }
                    else
                    {
                        ActivateApproachAI(Random.Range(0.5f, 0.6f));
                    }
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.2f, 0.4f));
                    m_countAction = 0;
                    SetActState(1);
                }
                break;
            case 1:
                ActivateSkillAttackAI(AISKILL.SLOT_06);
                SetActState(0);

                break;
        }
    }

    /// <summary>
    /// 待機
    /// </summary>
    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(0.2f, 0.4f));
    }

    /// <summary>
    /// 自身の配下数をカウント
    /// </summary>
    /// <returns></returns>
    int GetMobCount()
    {
        // Skips null entries and counts each listed MobID match.
        int count = 0;

        foreach (var obj in CharaManager.GetInstance().CharacterList.Values)
        {
            if (obj == null)
            {
                continue;
            }

            if (mobIdList.Contains(obj.MobID))
            {
                ++count;
            }
        }

        return count;
    }

    /// <summary>
    /// フェイズ設定
    /// </summary>
    /// <param name="state"></param>
    void SetPhaseState(int state)
    {
        // Field and param 1 are kept matched.
        m_PhaseState = state;
        SetPrivateParam(ActStateIndex, m_PhaseState);
    }

    /// <summary>
    /// AI行動設定
    /// </summary>
    /// <param name="state"></param>
    void SetActState(int state)
    {
        // Field and param 2 are kept matched.
        m_ActState = state;
        SetPrivateParam(ActStateIndex2, m_ActState);
    }

    #endregion

    /// <summary>
    /// ダメージ負荷時の処理を上書き
    /// </summary>
    /// <param name="attackerUID"></param>
    /// <param name="damage"></param>
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        //Hate加算
        AddHate(attackerUID, 1);

        // Hate rises by 1 per hit. In phase 1 only, hits 1–30 are counted and the 31st switches to
        // phase 2, resetting the count.
        if (m_PhaseState == 1)
        {
            if (m_DamageCount < 30)
            {
                m_DamageCount++;
                return;
            }

            SetPhaseState(2);
            m_DamageCount = 0;
        }       
    }
}
