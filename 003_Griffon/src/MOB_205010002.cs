/*
 * Runs a third boss variant that alternates ground and air routines, issuing one action per
 * OnActiveActionEnd call. Act state 1 runs a ground routine of up to four counted attacks, then
 * plays SLOT_07 and switches to state 2 or 3. States 2 and 3 are two air skill chains that both
 * end back in state 1. OnDamage lowers an HP threshold by 20 each time it is reached and sets a
 * pending thunder flag, which state 1 serves with ThunderAttack before any further ground attacks.
 * Act state and thunder flag live in private param slot 0, and Start also marks bits 0 to 3.
 */
using UnityEngine;

public class MOB_205010002 : AIBase
{
    // フィールドの的AIパラメータ
    const int ActStateIndex = 0;
    const int ActStateIndex2 = 1;

    bool m_waitRequest = false;
    bool m_MoveLeft = false;

    // 攻撃開始動作ステート
    sbyte m_actState = 0;
    /// <summary>
    /// Shared by NomalAttackG and NomalAttackF; each resets it when its counted phase ends.
    /// </summary>
    int m_actionCount = 0;

    //フィールド的のモーション
    int m_nomalStateG = 0;
    int m_nomalStateF = 0;
    int m_nomalStateF2 = 0;
    /// <summary>
    /// Nonzero means ThunderAttack runs on the next state-1 call; it is kept at slot 0, position 1.
    /// </summary>
    sbyte m_ThunderAttack = 0;

    //HP値
    int m_overHP = 80;

    //コンストラクタ
    public MOB_205010002()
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

        //しっぽ切りキャンセル
        SetTailBreak(0);
        SetTailBreak(1);
        SetTailBreak(2);
        SetTailBreak(3);

        // Reads back the act state and thunder flag from positions 0 and 1, which the setters
        // below write.
        m_actState = GetPrivateParamForSByte(ActStateIndex, 0);
        m_ThunderAttack = GetPrivateParamForSByte(ActStateIndex, 1);
    }

    // Active状態アクション
    protected override void OnActiveActionEnd()
    {
        switch (m_actState)
        {
            
            case 0: // 登場
                Production_Appeared();
                break;
            case 1: // 通常攻撃
                SwitchMoveMode(MOVEMODE.IDLE);
                SwitchMoveMode(MOVEMODE.DASH);
                // A pending thunder flag takes priority over the ground routine; ThunderAttack
                // clears it and stays in state 1.
                if (m_ThunderAttack > 0)
                {
                    ThunderAttack();
                }
                else
                {
                    NomalAttackG();
                }
                break;
            case 2: // 通常攻撃
                SwitchMoveMode(MOVEMODE.FLY);
                SwitchMoveMode(MOVEMODE.FLY_DASH);
                NomalAttackF();
                break;
            case 3: // 集中攻撃
                SwitchMoveMode(MOVEMODE.FLY);
                SwitchMoveMode(MOVEMODE.FLY_DASH);
                NomalAttackF2();
                break;
            case 4: // 雷攻撃
                SwitchMoveMode(MOVEMODE.IDLE);
                SwitchMoveMode(MOVEMODE.DASH);
                ThunderAttack();
                break;
        }
    }

    public void Production_Appeared() //登場
    {
        // The entrance plays SLOT_08 once and moves straight to state 1.
        ActivateSkillAttackAI(AISKILL.SLOT_08);
        SetActState(1);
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

    public void NomalAttackG() //フィールド地上通常攻撁E
    {
        if (m_waitRequest)
        {
            SwitchMoveMode(MOVEMODE.IDLE);
            ActivateWaitAI(Random.Range(0.5f, 0.8f));
            m_waitRequest = false;
        }
        else
        {
            switch (m_nomalStateG)
            {
                case 0:
                    // tegeonly is drawn from 0–99 on each call of case 0.
                    int tegeonly = Random.Range(0, 100);
                    if (m_actionCount < 4)
                    {
                        // Within 4.0 units, draws 0–64 use SLOT_01 and 65–99 use SLOT_03, both
                        // counted and followed by a wait. From 4.0 to 7.5 units, 0–39 use SLOT_03
                        // (counted, no wait), 40–69 approach and 70–99 wait. Farther away it
                        // approaches.
                        if (TargetDistance < 4.0f)
                        {
                            if (tegeonly < 65)
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_01);
                                m_actionCount++;
                            }
                            else
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_03);
                                m_actionCount++;
                            }
                            m_waitRequest = true;
                        }
                        else if (TargetDistance < 7.5f)
                        {
                            if (tegeonly < 40)
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_03);
                                m_actionCount++;
                            }
                            else if (tegeonly < 70)
                            {
                                ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
                            }
                            else
                            {
                                ActivateWaitAI(Random.Range(0.2f, 0.4f));
                            }
                        }
                        else
                        {
                            ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
                        }
                    }
                    else
                    {
                        ActivateWaitAI(Random.Range(0.2f, 0.4f));
                        m_nomalStateG = 1;
                    }
                    break;
                case 1:
                    {
                        // After four counted attacks it plays SLOT_07, then Probability(70) picks
                        // air chain state 2, otherwise state 3.
                        ActivateSkillAttackAsIsAI(AISKILL.SLOT_07);
                        if (Probability(70))
                        {
                            SetActState(2);
                        }
                        else
                        {
                            SetActState(3);
                        }
                        m_nomalStateG = 0;
                        m_actionCount = 0;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Air chain for state 3: approach to 4.5 units and align Z, then SLOT_04, SLOT_08, SLOT_07,
    /// align again, SLOT_04 and SLOT_08, then back to state 1.
    /// </summary>
    public void NomalAttackF2() //フィールド空中?W中攻撁E
    {
        if (m_waitRequest)
        {
            SwitchMoveMode(MOVEMODE.FLY);
            ActivateWaitAI(Random.Range(1.2f, 1.4f));
            m_waitRequest = false;
        }
        else
        {
            Vector3 position = GetMyPosition();
            switch (m_nomalStateF2)
            {
                case 0:
                    if (TargetDistance < 4.5f)
                    {
                        // A Z gap of 4.0 units or more is closed first with ActivateAlignAxisZAI;
                        // the step repeats until the gap is smaller.
                        if (Mathf.Abs(position.z - TargetObject.CachedTransform.position.z) >= 4.0f)
                        {
                            ActivateAlignAxisZAI();
                        }
                        else
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_04);
                            m_nomalStateF2 = 1;
                        }
                    }
                    else
                    {
                        ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
                    }
                    break;

                case 1:
                    ActivateSkillAttackAsIsAI(AISKILL.SLOT_08);
                    m_nomalStateF2 = 2;
                    break;
                case 2:
                    ActivateSkillAttackAsIsAI(AISKILL.SLOT_07);
                    m_nomalStateF2 = 3;
                    break;
                case 3:
                    {
                        if (Mathf.Abs(position.z - TargetObject.CachedTransform.position.z) >= 4.0f)
                        {
                            ActivateAlignAxisZAI();
                        }
                        else
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_04);
                            m_nomalStateF2 = 4;
                        }
                    }
                    break;
                case 4:
                    {
                        ActivateSkillAttackAsIsAI(AISKILL.SLOT_08);
                        m_nomalStateF2 = 0;
                        SetActState(1);
                    }
                    break;
            }
        }
    }
    
    /// <summary>
    /// Air chain for state 2: two SLOT_05 hits within 6.0 units, each followed by a 1.2–1.4 wait,
    /// then a 1.0–1.2 wait, SLOT_06, Z alignment and SLOT_04, and finally SLOT_08 and back to state
    /// 1.
    /// </summary>
    public void NomalAttackF() //フィールド空中通常攻撁E
    {
        if (m_waitRequest)
        {
            SwitchMoveMode(MOVEMODE.FLY);
            ActivateWaitAI(Random.Range(1.2f, 1.4f));
            m_waitRequest = false;
        }
        else
        {
            
            Vector3 position = GetMyPosition();
            switch (m_nomalStateF)
            {
                case 0:
                    if (m_actionCount < 2)
                    {
                        if (TargetDistance < 6.0f)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_05);
                            m_actionCount++;
                            m_waitRequest = true;
                    }
                        else
                        {
                            ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
                        }
                    }
                    else
                    {
                        ActivateWaitAI(Random.Range(1.0f, 1.2f));
                        m_nomalStateF = 1;
                        m_actionCount = 0;
                    }
                    break;

                case 1:
                    {
                        SwitchMoveMode(MOVEMODE.FLY);
                        ActivateSkillAttackAI(AISKILL.SLOT_06);
                        m_nomalStateF = 2;
                    }
                    break;
                case 2:
                    {
                        if (Mathf.Abs(position.z - TargetObject.CachedTransform.position.z) >= 4.0f)
                        {
                            ActivateAlignAxisZAI();
                        }
                        else
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_04);
                            m_nomalStateF = 3;
                            m_actionCount = 0;
                            m_waitRequest = false;
                        }
                    }
                    break;
                case 3:
                    {
                        ActivateSkillAttackAsIsAI(AISKILL.SLOT_08);
                        m_nomalStateF = 0;
                        SetActState(1);
                    }
                    break;
            }
        }
    }
    
    /// <summary>
    /// Plays SLOT_02, sets state 1 and clears the pending flag, whichever state called it.
    /// </summary>
    public void ThunderAttack() //自分中心全域ダメーシE
    {
        ActivateSkillAttackAI(AISKILL.SLOT_02);
        SetActState(1);
        SetThunderAttack(0);
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // 与えたダメージ分だけヘイトを上げる
        AddHate(attackerUID, (int)damage);

       
        // The threshold starts at 80 and drops by 20 each time it is reached. It drops only one
        // step per hit, so a hit that brings the rate from 90 to 45 sets the flag and lowers the
        // threshold to 60, and the next hit at 45 lowers it to 40 and sets the flag again.
        if (GetHpRateForAddDamage(damage) <= m_overHP)
        {
            m_overHP -= 20;
            SetThunderAttack(1);
        }
    }

    private void SetActState(sbyte state)
    {
        m_actState = state;
        SetPrivateParamForSByte(ActStateIndex, 0, m_actState);
    }

    private void SetThunderAttack(sbyte state)
    {
        m_ThunderAttack = state;
        SetPrivateParamForSByte(ActStateIndex, 1, m_ThunderAttack);
    }

    private void SetTailBreak(int index)
    {
        // Sets bit index of private param 1; Start calls it for bits 0 to 3.
        SetPrivateParamForBit(1, index, true);
    }


}
