/*
 * Runs a flying variant of the boss as a step-by-step state machine that issues one action per
 * OnActiveActionEnd call, and only waits while there is no hate target. Act state 0 waits until a
 * target is within 15 units, then plays an entrance skill. State 1 runs a short air routine that,
 * by a random draw, either continues into a skill chain or switches to state 2. State 2 runs
 * TailCutter, which summons helpers, watches the alive count of mobs 205020000, marks a bit and
 * returns to state 1; if none are alive it starts a self-destruct that OnBombing completes on a
 * later call. Act state and tail state live in private param slot 0.
 */
using UnityEngine;

public class MOB_205010001 : AIBase
{
    // フィールドの的AIパラメータ
    const int ActStateIndex = 0;
    const int ActStateIndex2 = 1;
    const int ActStateIndex3 = 2;

    bool m_waitRequest = false;
    sbyte m_angerFlag = 0;
    bool m_MoveLeft = false;

    // 攻撃開始動作ステート
    sbyte m_actState = 0;
    /// <summary>
    /// Written through SetTailState to slot 0, position 1, and read back in Start, so the tail
    /// sequence resumes at the stored step; 10 is the centring step.
    /// </summary>
    sbyte m_tailState = 10;
    int m_actionCount = 0;

    //フィールド的のモーション
    int m_nomalStateF = 0;
    /// <summary>
    /// Baseline count of mobs 205020000 for the tail sequence. It is not written to the private
    /// params, so steps 3 and 4 treat 0 as unknown and derive it again.
    /// </summary>
    int m_mobCount = 0;
    /// <summary>
    /// Alive count of mobs 212060001, checked before summoning.
    /// </summary>
    int m_mobCountMob = 0;


    //自爆
    private bool isBombingDone;
    private bool destructFlag;

    //コンストラクタ
    public MOB_205010001()
    {
    }

    //開始
    public override void Start()
    {
        base.Start();

        // 強制攻撃ターゲットの選択関数を登録
        ChoiceTargetFunction = IsHatePeak;

        // ロード直後から攻撃対象選択を行う
        AddUpdateHateForRange(1, 1);

        m_actState = GetPrivateParamForSByte(ActStateIndex, 0);
        m_tailState = GetPrivateParamForSByte(ActStateIndex, 1);
        m_angerFlag = GetPrivateParamForSByte(ActStateIndex, 2);
    }

    // Active状態アクション
    protected override void OnActiveActionEnd()
    {
        // This check runs before the hate check, so the self-destruct completes even without a
        // target.
        if (destructFlag && !isBombingDone)
        {
            OnBombing(battleData.ObjectID);
            isBombingDone = true;
        }

        // With no hate target it waits 1.2–1.4 and skips the state machine.
        if (IsExistHateTarget() == false)
        {
            ActivateWaitAI(Random.Range(1.2f, 1.4f));
        }
        else
        {
            //フィールド狛{動
            switch (m_actState)
            {
                case 0: // 登場
                    Production_Appeared();
                    SwitchMoveMode(MOVEMODE.FLY);
                    SwitchMoveMode(MOVEMODE.FLY_MOVE);
                    break;
                case 1: // 通常攻撃
                    SwitchMoveMode(MOVEMODE.FLY);
                    SwitchMoveMode(MOVEMODE.FLY_MOVE);
                    NomalAttackF();
                    SetCantHateTarget(false);
                    break;
                case 2: // してっぽ攻撃
                    // Hate targeting is switched off during the tail sequence and switched back on
                    // in the normal routine.
                    SetCantHateTarget(true);
                    SwitchMoveMode(MOVEMODE.FLY);
                    SwitchMoveMode(MOVEMODE.FLY_MOVE);
                    TailCutter();
                    break;
            }
            
        }
    }

    public void Production_Appeared() //登場巳E
    {
        // Waits in 0.2–0.3 steps until the target is within 15 units, then plays the entrance.
        if (TargetDistance < 15.0f)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_08);
            SetActState(1);
            SwitchMoveMode(MOVEMODE.FLY);
            SwitchMoveMode(MOVEMODE.FLY_MOVE);
        }
        else
        {
            ActivateWaitAI(Random.Range(0.2f, 0.3f));
        }
    }

    public void MoveAction()
    {
        Vector3 position = GetMyPosition();
        // 移動
        if (position.x > -9 && position.x < 10) // マップ左右.を決める
        {
            if (m_MoveLeft)
            {
                ActivateMoveAI(new Vector3(3, 0, 0), GetMyPosition(), 1.0f);
            }
            else
            {
                ActivateMoveAI(new Vector3(-3, 0, 0), GetMyPosition(), 1.0f);
            }
        }
        else if (position.x < -30)
        {
            ActivateMoveAI(new Vector3(5, 0, 0), GetMyPosition(), 5.0f);
            m_actionCount += 3;
        }
        else
        {
            ActivateMoveAI(new Vector3(-5, 0, 0), GetMyPosition(), 5.0f);
            m_actionCount += 3;
        }
    }

    public void NomalAttackF() //フィールド空中通常攻撁E
    {
        if (m_waitRequest)
        {
            SwitchMoveMode(MOVEMODE.FLY);
            ActivateWaitAI(Random.Range(1.0f, 1.2f));
            m_waitRequest = false;
        }
        else
        {
            // tegeonly is drawn from 0–99 once per call and used by both branches of case 0.
            int tegeonly = Random.Range(0, 100);
            Vector3 position = GetMyPosition();
            switch (m_nomalStateF)
            {
                case 0:
                    // Exactly one counted action happens here. Within 4.0 units, draws 0–44 (45 in
                    // 100) use SLOT_01 and the rest wait; a farther target gets an approach. Z
                    // alignment is not counted.
                    if (m_actionCount < 1)
                    {
                        if (TargetDistance < 4.0f)
                        {
                            if (Mathf.Abs(position.z - TargetObject.CachedTransform.position.z) >= 4.0f)
                            {
                                ActivateAlignAxisZAI();
                            }
                            else if (tegeonly < 45)
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_01);
                                m_actionCount++;
                                m_waitRequest = true;
                            }
                            else
                            {
                                ActivateWaitAI(Random.Range(0.5f, 0.8f));
                                m_actionCount++;
                            }
                        }
                        else
                        {
                            ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
                            m_actionCount++;
                        }
                    }
                    else
                    {
                        // Draws 0–64 continue into the skill chain; draws 65–99 go straight to the
                        // tail sequence.
                        if (tegeonly < 65)
                        {
                            ActivateWaitAI(Random.Range(0.5f, 0.8f));
                            m_nomalStateF = 1;
                            m_actionCount = 0;
                        }
                        else
                        {
                            ActivateWaitAI(Random.Range(0.5f, 0.8f));
                            m_nomalStateF = 0;
                            SetActState(2);
                        }
                    }
                    break;
                case 1:
                    {
                        SwitchMoveMode(MOVEMODE.FLY);
                        ActivateSkillAttackAI(AISKILL.SLOT_03);
                        m_nomalStateF = 2;
                    }
                    break;

                case 2:
                    {
                        // The Z gap must be under 4.0 units before SLOT_02; otherwise it aligns
                        // and retries on the next call.
                        if (Mathf.Abs(position.z - TargetObject.CachedTransform.position.z) >= 4.0f)
                        {
                            ActivateAlignAxisZAI();
                        }
                        else
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_02);
                            m_nomalStateF = 3;
                            m_actionCount = 0;
                            m_waitRequest = false;
                        }
                    }
                    break;
                case 3:
                    {
                        // Ends the chain with SLOT_08 and hands over to the tail sequence.
                        ActivateSkillAttackAsIsAI(AISKILL.SLOT_08);
                        m_nomalStateF = 0;
                        SetActState(2);
                    }
                    break;
            }
        }
    }

    
    /// <summary>
    /// Each step stores the next one through SetTailState, so a stored step is resumed after Start.
    /// </summary>
    public void TailCutter() //しっぽ切り{攻撁E攻撃モーション巳E
    {
        switch (m_tailState)
        {
            case 0:
                SwitchMoveMode(MOVEMODE.FLY);
                ActivateMoveAI(new Vector3(1,0,0), GetMyPosition(), 1.0f);
                m_mobCount = GetAliveMobCount(205020000);
                // If no mobs 205020000 are alive, the sequence jumps to the self-destruct step.
                if (m_mobCount > 0)
                {
                    SetTailState(1);
                   }
                else
                {
                    SetTailState(8);
                }
                break;
            case 1:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_04);
                SetTailState(2);
                break;
            case 2:
                SwitchMoveMode(MOVEMODE.FLY2);
                ActivateWaitAI(0.5f);
                if (orderActiveAction != null)
                {
                    orderActiveAction(0);
                }
                SetTailState(3);
                // When fewer than 6 mobs 212060001 are alive, it summons three mobs 212060000 at
                // random offsets of up to 4 units on x and z.
                m_mobCountMob = GetAliveMobCount(212060001);
                if (m_mobCountMob < 6)
                {
                    Vector3 offset1 = new Vector3(Random.Range(-4f, 4f), 0f, Random.Range(-4f, 4f));
                    this.OnSummon(null, CachedTransform.position + offset1, new uint[] { 212060000 });
                    Vector3 offset2 = new Vector3(Random.Range(-4f, 4f), 0f, Random.Range(-4f, 4f));
                    this.OnSummon(null, CachedTransform.position + offset2, new uint[] { 212060000 });
                    Vector3 offset3 = new Vector3(Random.Range(-4f, 4f), 0f, Random.Range(-4f, 4f));
                    this.OnSummon(null, CachedTransform.position + offset3, new uint[] { 212060000 });
                }
                break;
            case 3:
                int tailMobCount = GetAliveMobCount(205020000);
                // A 0 baseline, as after Start restores this step, takes the current count, so the
                // change is measured from this point.
                if (m_mobCount == 0)
                {
                    m_mobCount = tailMobCount;
                }
                if (m_mobCount == tailMobCount)
                {
                    SwitchMoveMode(MOVEMODE.FLY2);
                    ActivateWaitAI(0.4f);
                }
                else
                {
                    SwitchMoveMode(MOVEMODE.FLY2);
                    ActivateWaitAI(0.3f);
                    // On a change it signals orderActiveAction(1), if something is assigned, and
                    // moves to the marking step.
                    if (orderActiveAction != null)
                    {
                        orderActiveAction(1);
                    }
                    SetTailState(4);
                }
                break;
            case 4:
                SwitchMoveMode(MOVEMODE.FLY2);
                ActivateWaitAI(2f);
                // With no baseline it uses the current count plus one, so the bit marked equals
                // the current count.
                if (m_mobCount == 0)
                {
                    m_mobCount = GetAliveMobCount(205020000) + 1;
                }
                // For example, a baseline of 3 marks bit 2 of private param 1.
                SetTailBreak(m_mobCount - 1);
                SetTailState(5);
                break;
            case 5:
                SwitchMoveMode(MOVEMODE.FLY2);
                ActivateWaitAI(1.5f);
                SetTailState(6);
                break;
            case 6:
                // Recounts: remaining mobs lead to SLOT_05 and back to the normal state through
                // step 7; none lead to the self-destruct step.
                m_mobCount = GetAliveMobCount(205020000);
                if (m_mobCount > 0)
                {
                    ActivateSkillAttackAsIsAI(AISKILL.SLOT_05);
                    SetTailState(7);
                }
                else
                {
                    SwitchMoveMode(MOVEMODE.FLY2);
                    ActivateWaitAI(1.0f);
                    SetTailState(8);
                }
                break;
            case 7:
                SwitchMoveMode(MOVEMODE.IDLE);
                // Resets the tail state to the centring step and the act state to 1.
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_08);
                SetTailState(10);
                SetActState(1);
                break;
            case 8:
                // The tail state is not changed here, so every later call repeats this step; the
                // explosion itself runs from OnActiveActionEnd once destructFlag is set.
                ActivateWaitAI(1.0f);
                SetBombing();
                break;
            case 10:
                Vector3 position = GetMyPosition();
                // Moves toward the x centre in 2-unit steps until x is between −5 and 5.
                if (position.x > -5 && position.x < 5)
                {
                    SwitchMoveMode(MOVEMODE.FLY);
                    ActivateWaitAI(Random.Range(0.2f, 0.4f));
                 SetTailState(0);
                }
                else if (position.x > 2)
                {
                    ActivateMoveAI(new Vector3(-2, 0, 0), GetMyPosition(), 1.0f);
                }
                else
                {
                    ActivateMoveAI(new Vector3(2, 0, 0), GetMyPosition(), 1.0f);
                }
                break;
        }
    }

    // ダメージを受けた時の処理
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // 与えたダメージ分だけヘイトを上げる
        AddHate(attackerUID, (int)damage);
    }

    /// <summary>
    /// These setters keep each field and its copy in private param slot 0 in step: position 0 holds
    /// the act state, 1 the tail state and 2 the anger flag.
    /// </summary>
    private void SetActState(sbyte state)
    {
        m_actState = state;
        SetPrivateParamForSByte(ActStateIndex, 0, m_actState);
    }

    private void SetTailState(sbyte state)
    {
        m_tailState = state;
        SetPrivateParamForSByte(ActStateIndex, 1, m_tailState);
    }

    private void SetAnger(sbyte state)
    {
        m_angerFlag = state;
        SetPrivateParamForSByte(ActStateIndex, 2, m_angerFlag);
    }

    private void SetTailBreak(int index)
    {
        SetPrivateParamForBit(1, index, true);
    }

    /// <summary>
    /// Plays SLOT_05 as-is and sets destructFlag for OnActiveActionEnd.
    /// </summary>
    private void SetBombing()
    {
        ActivateSkillAttackAsIsAI(AISKILL.SLOT_05);
        destructFlag = true;
    }


}
