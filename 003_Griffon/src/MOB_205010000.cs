/*
 * Runs a boss AI as a step-by-step state machine: each OnActiveActionEnd call reads m_actState
 * and, for the normal and anger states, the fly flag, then advances one sub-state of a ground or
 * air routine and issues one action. Ground routines end by setting the fly flag. Air routines end
 * by clearing it and adding to m_tailAttackCount, and once that count reaches 2 the air branch
 * runs TailCutter instead. TailCutter watches the alive count of mobs 205020000 and marks a bit
 * when it changes. OnDamage raises hate, switches to anger when GetHpRateForAddDamage reports 50
 * or less, and can fire a counter skill. Act state, fly flag and anger flag live in private param
 * slot 0 and are read back in Start.
 */
using UnityEngine;

public class MOB_205010000 : AIBase
{
    // フィールドの的AIパラメータ
    const int ActStateIndex = 0;
    const int ActStateIndex2 = 1;
    const int ActStateIndex3 = 2;

    /// <summary>
    /// Set after an attack so that the next call of the same routine only issues a short wait and
    /// clears it, which puts a pause between consecutive attacks.
    /// </summary>
    bool m_waitRequest = false;
    /// <summary>
    /// Set to 1 by OnDamage's threshold; TailCutter's last step reads it to return to act state 2
    /// instead of 1. Mirrored at slot 0, position 2.
    /// </summary>
    sbyte m_angerFrag = 0;
    /// <summary>
    /// 0 selects the ground branch and any other value the air branch; it is written only through
    /// SetFry, which mirrors it to slot 0, position 1.
    /// </summary>
    sbyte m_flyFrag = 0;
    /// <summary>
    /// Sets MoveAction's direction inside the middle band: true steps +3 on x and false steps −3.
    /// It is flipped at the end of each air movement run, so the next run goes the other way.
    /// </summary>
    bool m_MoveLeft = false;
    /// <summary>
    /// Alternates AngerAttackG's opening skill between SLOT_03 and SLOT_02; AngerAttackF's final
    /// step sets it so the following ground anger run opens with SLOT_02.
    /// </summary>
    bool m_thunderFrag = false;

    // 攻撃開始動作ステート
    sbyte m_actState = 0;
    /// <summary>
    /// Starts at 10, the step that moves toward the x centre before the tail sequence; TailCutter's
    /// last step returns it here.
    /// </summary>
    int m_tailState = 10;
    int m_productionState = 0;
    /// <summary>
    /// Counter shared by the attack and move steps of several routines; MoveAction adds 3 at a map
    /// edge so the calling loop ends sooner.
    /// </summary>
    int m_actionCount = 0;

    //フィールド的のモーション
    int m_nomalStateG = 0;
    int m_nomalStateF = 0;
    int m_angerStateG = 0;
    int m_angerStateF = 0;
    int m_mobCount = 0;
    /// <summary>
    /// Counts finished air routines; at 2, OnActiveActionEnd sends the air branch to TailCutter,
    /// and TailCutter resets it.
    /// </summary>
    int m_tailAttackCount = 0;
    int m_DamageCount = 0;
    /// <summary>
    /// Set only when AngerAttackG opens with SLOT_02; while it is set, OnDamage counts hits toward
    /// a counter skill, and most later steps clear it.
    /// </summary>
    bool m_thunderActionFrag = false;

    //コンストラクタ
    public MOB_205010000()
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

        // Restores act state, fly flag and anger flag from positions 0, 1 and 2 of private param
        // slot 0, the same positions the setters at the end of the class write.
        m_actState = GetPrivateParamForSByte(ActStateIndex, 0);
        m_flyFrag = GetPrivateParamForSByte(ActStateIndex, 1);
        m_angerFrag = GetPrivateParamForSByte(ActStateIndex, 2);
    }
       
    // Active状態アクション
    protected override void OnActiveActionEnd()
    {
         //フィールド狛{動
            switch (m_actState)
            {
                case 0: // 登場
                    Production_Appeared();
                break;
                case 1: // 通常攻撃
                    if (m_flyFrag == 0)
                    {
                        SwitchMoveMode(MOVEMODE.MOVE);
                        NomalAttackG();
                    }
                    else
                    {
                        // Two completed air routines hand control to TailCutter, which keeps
                        // running on every air call until its final step resets m_tailAttackCount.
                        if (m_tailAttackCount < 2)
                        {
                            SwitchMoveMode(MOVEMODE.FLY_MOVE);
                            NomalAttackF();
                        }
                        else
                        {
                            SwitchMoveMode(MOVEMODE.FLY_MOVE);
                            TailCutter();
                        }
                    }
                break;
                case 2: // 怒り攻撃
                    if (m_flyFrag == 0)
                   {
                        AngerAttackG();
                    SwitchMoveMode(MOVEMODE.DASH);
                    }
                    else
                    {
                        if (m_tailAttackCount < 2)
                        {
                            SwitchMoveMode(MOVEMODE.FLY_DASH);
                            AngerAttackF();
                        }
                        else
                        {
                            SwitchMoveMode(MOVEMODE.FLY_DASH);
                            TailCutter();
                        }
                    }
                break;
            case 3: // しっぽ攻撃
                TailCutter();
                break;
            }
    }

    public void Production_Appeared() //登場巳E
    {
        switch (m_productionState)
        {
            case 0: //登場巳E
                // The entrance plays SLOT_08 once and moves straight to act state 1, so later
                // calls go to the normal attack routines.
                ActivateSkillAttackAI(AISKILL.SLOT_08); 
            SetActState(1);
                break;
            case 1: //フィールドのアイドル攻撁E
                ActivateSkillAttackAI(AISKILL.SLOT_01);
                break;
         }
    }

    /// <summary>
    /// Issues one move along x from the current position. Between x −9 and 10 it takes a 3-unit
    /// step in the m_MoveLeft direction with 1.0 as the last argument. At x ≤ −9 it moves +5, and
    /// at x ≥ 10 it moves −5, both with 5.0, pushing back toward the band.
    /// </summary>
    public void MoveAction()
    {
        Vector3 position = GetMyPosition();
        // 移動
        if ( position.x > -9 && position.x < 10 ) // マップ左右.を決める
        {
            if ( m_MoveLeft )
            {
                ActivateMoveAI(new Vector3(3, 0, 0), GetMyPosition(), 1.0f);
            }
            else
            {
                ActivateMoveAI(new Vector3(-3, 0, 0), GetMyPosition(), 1.0f);
            }
        }
        else if ( position.x <= -9 )
        {
            ActivateMoveAI(new Vector3(5, 0, 0), GetMyPosition(), 5.0f);
            // Adding 3 exhausts the caller's step counter: in NomalAttackF case 1 a count of 0
            // becomes 4 after the ++ that follows, so the next call leaves the loop.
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
                    // Up to three SLOT_01 hits within 4.5 units, each followed by a wait;
                    // approaches are not counted, so a distant target keeps the routine here until
                    // it is reached.
                    if (m_actionCount < 3)
                    {
                        if (TargetDistance < 4.5f)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_01);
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
                        ActivateWaitAI(Random.Range(0.2f, 0.4f));
                        m_nomalStateG = 1;
                    }
                    break;
                case 1:
                // Takeoff step: SLOT_08 and SetFry(1) send the next normal-state call to the air
                // branch, and the counters are cleared for that routine.
                ActivateSkillAttackAI(AISKILL.SLOT_08);
                    SetFry(1);
                    m_nomalStateG = 0;
                    m_actionCount = 0;
                    m_waitRequest = false;
                    break;
            }
        }
    }

    /// <summary>
    /// Air normal routine: two SLOT_05 hits within 4.0 units, a run of moves along x, a hover wait,
    /// then SLOT_04, clearing the fly flag and counting one finished air routine.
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
            switch (m_nomalStateF)
            {
                case 0:
                    if (m_actionCount < 2)
                    {
                        if (TargetDistance < 4.0f)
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
                    // The first move starts the run, and the counter is reset for case 1.
                    MoveAction();
                        m_nomalStateF = 1;
                        m_actionCount = 0;
                    }
                    break;

                case 1:
                    // With no edge hits, counts 0, 1 and 2 each issue a move, and count 3 issues a
                    // fourth move and ends the run, so the run has five moves including the one
                    // from case 0.
                    if (m_actionCount < 3)
                    {
                        MoveAction();
                        m_actionCount++;
                    }
                    else
                    {
                    MoveAction();
                        m_nomalStateF = 2;
                        m_actionCount = 0;
                        // Reversing the direction makes the next run sweep back the other way.
                        if (m_MoveLeft)
                        {
                            m_MoveLeft = false;
                        }
                        else
                        {
                            m_MoveLeft = true;
                        }
                    }
                    break;
                case 2:
                    SwitchMoveMode(MOVEMODE.FLY);
                    ActivateWaitAI(Random.Range(0.5f, 0.8f));
                    m_nomalStateF = 3;
                    break;
                case 3:
                    // This finishing step clears the fly flag and adds to m_tailAttackCount; the
                    // second completion sends the air branch to TailCutter.
                    ActivateSkillAttackAI(AISKILL.SLOT_04);
                    m_nomalStateF = 4;
                    SetFry(0);
                    m_actionCount = 0;
                    m_nomalStateF = 0;
                    m_waitRequest = false;
                    m_tailAttackCount++;
                    break;
            }
        }
    }

    /// <summary>
    /// Ground anger routine: an opening skill, an approach and SLOT_01 within 5.0 units, then
    /// SLOT_08 and SetFry(1).
    /// </summary>
    public void AngerAttackG() //フィールド地上?K怒り攻撁E
    {
        if (m_waitRequest)
        {
            SwitchMoveMode(MOVEMODE.IDLE);
            ActivateWaitAI(Random.Range(0.2f, 0.4f));
            m_waitRequest = false;
        }
        else
        {
            switch (m_angerStateG)
            {
                case 0:
                    // The first pass (flag false) uses SLOT_03. The next pass uses SLOT_02 and
                    // arms m_thunderActionFrag, so the two openings alternate.
                    if ( !m_thunderFrag )
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_03);
                        m_angerStateG = 1;
                        m_thunderFrag = true;
                        m_thunderActionFrag = false;
                    }
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                        m_angerStateG = 1;
                        m_thunderActionFrag = true;
                        m_thunderFrag = false;
                    }
                    break;
                case 1:
                    // Approaches until the target is within 5.0 units; the hit here closes the
                    // counter window.
                    if (TargetDistance < 5.0f)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_01);
                        m_angerStateG = 2;
                        m_waitRequest = true;
                        m_thunderActionFrag = false;
                    }
                    else 
                    {
                        ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
                    }
                    break;
                case 2:
                // Leaves for the air branch in the same way as the last step of NomalAttackG.
                ActivateSkillAttackAI(AISKILL.SLOT_08);
                    SetFry(1);
                    m_angerStateG = 0;
                    m_actionCount = 0;
                    m_waitRequest = false;
                    m_thunderActionFrag = false;
                    break;
            }
        }
    }
    /// <summary>
    /// Air anger routine: SLOT_05 at once, a second SLOT_05 once the target is within 7.0 units, a
    /// three-move run, then SLOT_04 and clearing the fly flag.
    /// </summary>
    public void AngerAttackF() //フィールド空中高怒り攻撁E
    {
        if (m_waitRequest)
        {
            SwitchMoveMode(MOVEMODE.FLY);
            ActivateWaitAI(Random.Range(0.2f, 0.4f));
            m_waitRequest = false;
        }
        else
        {
            switch (m_angerStateF)
            {
                case 0:
                    m_thunderActionFrag = false;
                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                    m_angerStateF = 1;
                    m_actionCount = 0;

                    break;
                case 1:
                    // Any distance under 7.0 units issues SLOT_05 and moves on; beyond that it
                    // waits and checks again on the next call.
                    if (TargetDistance < 3.0f)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_05);
                        m_angerStateF = 2;
                        m_waitRequest = true;
                    }
                    else if(TargetDistance < 7.0f)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_05);
                        m_angerStateF = 2;
                        m_waitRequest = true;
                    
                    }
                    else
                    {
                        ActivateWaitAI(Random.Range(0.2f, 0.4f));
                    }
                    break;
                case 2:
                    // Counts 0 and 1 each issue one move; at 2 a third move ends the run and flips
                    // the direction.
                    if (m_actionCount < 2)
                    {
                    MoveAction();
                        m_actionCount++;
                    }
                    else
                    {
                    MoveAction();
                        m_angerStateF = 3;
                        m_actionCount = 0;
                        if (m_MoveLeft)
                        {
                            m_MoveLeft = false;
                        }
                        else
                        {
                            m_MoveLeft = true;
                        }
                    }
                    break;
                case 3:
                    ActivateSkillAttackAI(AISKILL.SLOT_04);
                    // Setting m_thunderFrag makes the next AngerAttackG open with SLOT_02.
                    m_thunderFrag = true;
                    m_angerStateF = 0;
                    m_actionCount = 0;
                    SetFry(0);
                    m_tailAttackCount++;
                    break;
            }
        }
    }
    /// <summary>
    /// Tail sequence, one step per call, stored in m_tailState: centre on x, count mobs 205020000,
    /// play SLOT_06 and signal orderActiveAction(0), wait for the count to change, mark a bit, play
    /// SLOT_07 with orderActiveAction(1), then clear the fly flag and return to act state 1 or 2.
    /// </summary>
    public void TailCutter() //しっぽ切り{攻撁E攻撃モーション巳E
    {
        switch(m_tailState)
        {
            case 10:
                Vector3 position = GetMyPosition();
                m_thunderActionFrag = false;
                // Between x −5 and 5 it hovers and starts the sequence; otherwise it takes a
                // 2-unit step toward 0 and repeats this case.
                if (position.x > -5 && position.x < 5)
                {
                    SwitchMoveMode(MOVEMODE.FLY);
                    ActivateWaitAI(Random.Range(0.2f, 0.4f));

                    m_tailState = 0;
                }
                else if (position.x > 0)
                {
                    ActivateMoveAI(new Vector3(-2, 0, 0), GetMyPosition(), 1.0f);
                }
                else
                {
                    ActivateMoveAI(new Vector3(2, 0, 0), GetMyPosition(), 1.0f);
                }
                break;
            case 0:
                SwitchMoveMode(MOVEMODE.FLY);
                ActivateMoveAI(new Vector3(1, 0, 0), GetMyPosition(), 1.0f);
                // This count is the baseline that case 3 compares against; with none alive the
                // sequence skips to the final step.
                m_mobCount = GetAliveMobCount(205020000);
                if (m_mobCount > 0)
                {
                    m_tailState = 1;
                }
                else
                {
                    m_tailState = 6;
                }
                break;
            case 1:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_06);
                m_tailState = 2;
                break;    
            case 2:
                SwitchMoveMode(MOVEMODE.FLY2);
                ActivateWaitAI(Random.Range(0.5f, 0.6f));
                // orderActiveAction is invoked only when something is assigned to it.
                if (orderActiveAction != null)
                {
                    orderActiveAction(0);
                }
                m_tailState = 3;
                break;
            case 3:
                int tailMobCount = GetAliveMobCount(205020000);
                // Keeps hovering while the count equals the baseline; any change in either
                // direction moves on.
                if (m_mobCount == tailMobCount)
                {
                    SwitchMoveMode(MOVEMODE.FLY2);
                    ActivateWaitAI(Random.Range(1.2f, 1.8f));
                }
                else
                {
                    SwitchMoveMode(MOVEMODE.FLY2);
                    ActivateWaitAI(Random.Range(1.2f, 1.8f));
                    m_tailState = 4;
                    // Marks bit m_mobCount − 1 of private param 1; for example, a baseline of 3
                    // marks bit 2.
                    SetTailBreak(m_mobCount - 1);
                }
            break;
            case 4:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_07);
                m_tailState = 5;
                if(orderActiveAction != null)
                {
                    orderActiveAction(1);
                }
                break;
            case 5:
                SwitchMoveMode(MOVEMODE.IDLE);
                ActivateWaitAI(Random.Range(0.2f, 0.4f));
                m_tailState = 6;
                break;
            case 6:
                // Resets the tail state and the finished-routine count, then returns to act state
                // 2 if the anger flag is 1, otherwise to 1.
                SetFry(0);
                ActivateWaitAI(Random.Range(0.2f, 0.4f));
                m_tailState = 10;
                m_tailAttackCount = 0;
                if (m_angerFrag == 1)
                {
                    SetActState(2);
                }
                else
                {
                    SetActState(1);
                }
                break;
        }
    }

    /// <summary>
    /// Adds the damage as hate, then applies the anger switch and the counter window.
    /// </summary>
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // 与えたダメージ分だけヘイトを上げる
        AddHate(attackerUID, (int)damage);

        //怒りモードのフラグON
        if (GetHpRateForAddDamage(damage) <= 50)
        {
            // This runs on every hit that leaves the rate at 50 or less, so act state 2 is set
            // again on each such hit.
            SetAnger(1);
            SetActState(2);
        }
        // While the window is armed, hits 1 to 15 only count; the 16th plays SLOT_01 as-is, closes
        // the window and resets the count.
        if (m_thunderActionFrag == true)
        {
            if (m_DamageCount < 15)
            {
                m_DamageCount++;
            }
            else
            {
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
                m_thunderActionFrag = false;
                m_DamageCount = 0;
            }
        }
    }
    
        /// <summary>
        /// These setters keep each field and its copy in private param slot 0 in step: position 0
        /// holds the act state, 1 the fly flag and 2 the anger flag.
        /// </summary>
        private void SetActState(sbyte state)
    {
        m_actState = state;
        SetPrivateParamForSByte(ActStateIndex, 0, m_actState);
    }

    private void SetFry(sbyte state)
    {
        m_flyFrag = state;
        SetPrivateParamForSByte(ActStateIndex, 1, m_flyFrag);
    }

    private void SetAnger(sbyte state)
    {
        m_angerFrag = state;
        SetPrivateParamForSByte(ActStateIndex, 2, m_angerFrag);
    }

    private void SetTailBreak(int index)
    {
        // Sets bit index of private param 1.
        SetPrivateParamForBit(1, index, true);
    }
}
