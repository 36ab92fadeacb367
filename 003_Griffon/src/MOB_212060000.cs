/// <summary>
/// カボチャ 初期AI
/// </summary>
public class MOB_212060000 : AIBase
{
    //--------------------------------------
    // AIの状態を保存するインデックス
    // 1～3 : 予約のために使用

    //行動状態
    private const int ActStateIndex = 0;

    // ダメージの喰らったフラグ.バック待機用
    private bool m_attacked;

    /// <summary>
    /// Set after each attack in state 2. While this or m_attacked is true, EnemyAttack runs the
    /// five-step move cycle instead of the state switch, and the last step of that cycle clears
    /// both flags.
    /// </summary>
    private bool m_waitRequest;

    //問答無用での行動
    private int m_actionState;

    //召喚数カウンタ
    private int m_summonCount;

    //クエセル移動カウンタ
    private int m_moveCount;

    //--------------------------------------
    public override void Start()
    {
        // After the hate setup, m_actionState is read back from private slot 0. SetActionState
        // writes that same slot, so the phase resumes from the stored value rather than from a
        // fixed 0.
        base.Start();

        //ターゲット選択関数の登録
        ChoiceTargetFunction = IsHatePeak;
        //AddUpdateHateForRange( 距離, ヘイト量 ) ：範囲内に入るとヘイトを追加する
        AddUpdateHateForRange(2.0f, 3);

        //行動状態を取得
        m_actionState = GetPrivateParam(ActStateIndex);
    }

    /// <summary>
    /// 戦闘中の敵AI
    /// </summary>
    protected override void EnemyAttack()
    {
        // 攻撃・移動後
        if ((true == m_waitRequest) || (true == m_attacked))
        {
            // Unity's int Random.Range excludes its upper bound, so this roll is 0–99. Only step 3
            // of the cycle reads it.
            int target = UnityEngine.Random.Range(0, 100);
            // クエセル移動用
            // 右移動
            if (m_moveCount == 0)
            {
                // Step 0 of the cycle is a short 0.1–0.2 wait. Each step advances m_moveCount by
                // one, except step 3, which may loop back.
                ActivateWaitAI(UnityEngine.Random.Range(0.1f, 0.2f));
                ++m_moveCount;
            }
            else if (m_moveCount == 1)
            {
                // Steps 1 and 3 move by opposite z offsets (-1.3, then +1.3) from the current
                // position, so each out-and-back pair cancels along z.
                ActivateMoveAI(new UnityEngine.Vector3(0, 0, -1.3f), GetMyPosition(), 0.7f);
                ++m_moveCount;
            }
            else if (m_moveCount == 2)
            {
                ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.3f));
                ++m_moveCount;
            }
            // 左移動
            else if (m_moveCount == 3)
            {
                ActivateMoveAI(new UnityEngine.Vector3(0, 0, 1.3f), GetMyPosition(), 0.7f);
                // Below 85 goes on to the closing step. Otherwise the cycle jumps back to step 1
                // and repeats the pair. For example, a roll of 90 sets m_moveCount to 1.
                if (target < 85) ++m_moveCount;
                else m_moveCount = 1;
            }
            else
            {
                // Any counter above 3 ends the cycle. Both flags are cleared and the counter is
                // reset to 0, so the next post-attack cycle starts again from the first wait.
                ActivateWaitAI(UnityEngine.Random.Range(0.1f, 0.2f));
                m_waitRequest = false;
                m_attacked = false;
                m_moveCount = 0;
            }
        }
        else
        {
            // Phases are 0 (summon), 1 (one SLOT_04 attack) and 2 (attacks chosen by distance).
            // State 2 never sets a new state here, so once reached it repeats. Any other value
            // only waits.
            switch(m_actionState)
            {
            // 1次行動
            case 0:
                // 7m以内なら
                if (TargetDistance < 7.0f)
                {
                    // ファンネルが6体未満なら召喚をする
                    if (GetAliveMobCount(212060001) < 6)
                    {
                        // 2回目まで召喚
                        if (m_summonCount <= 1)
                        {
                            // Summons only while fewer than six 212060001 are alive. m_summonCount
                            // values 0 and 1 pass the check, so at most two summons happen before
                            // the third call moves on to state 1.
                            ActivateSkillAttackAsIsAI(AISKILL.SLOT_05);
                            ++m_summonCount;
                        }
                        else
                        {
                            // After two summons the phase moves to 1 and the counter is reset, so
                            // a later return to state 0 could summon twice again.
                            ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.4f));
                            SetActionState(1);
                            m_summonCount = 0;
                        }
                    }
                    else
                    {
                        // With six or more alive, the remaining summons are skipped and the
                        // counter is reset just as in the two-summon case.
                        ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.4f));
                        SetActionState(1);
                        m_summonCount = 0;
                    }
                }
                else if (TargetDistance < 10.0f)
                {
                    // Between 7 and 10 it approaches. Beyond 10 it only waits and stays in state
                    // 0.
                    ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                }
                else
                {
                    ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.4f));
                }
                break;
            // 2次行動
            case 1:
                // State 1 lasts one call: one SLOT_04 attack, then straight to state 2.
                ActivateSkillAttackAI(AISKILL.SLOT_04);
                SetActionState(2);
                break;
            case 2:
                // 3.5mまでに入ったら
                if (TargetDistance < 3.5f)
                {
                    // Close-range roll of 0–99: below 40 uses SLOT_01, and the rest falls to
                    // SLOT_02.
                    int target = UnityEngine.Random.Range(0, 100);
                    // 噛み付き
                    if (target < 40)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_01);
                        m_waitRequest = true;
                    }
                    else if (target < 25)
                    {
                        ActivateKeepRangeAI(6.0f, 1.5f, true, UnityEngine.Random.Range(1.0f, 1.2f));
                        m_waitRequest = true;
                    }
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                        m_waitRequest = true;
                    }
                }
                // 4.5mまでに入ったら
                else if (TargetDistance < 4.5f)
                {
                        // In the 3.5–4.5 band it always uses SLOT_02; 4.5–5.0 uses SLOT_03. Each
                        // attack sets m_waitRequest, so the move cycle follows.
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                        m_waitRequest = true;
                }
                // 5.0mまでに入ったら
                else if (TargetDistance < 5.0f)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_03);
                    m_waitRequest = true;
                }
                // 停止範囲まで近づく
                else if (TargetDistance < 8.0f)
                {
                    // Between 5 and 8 it approaches without setting m_waitRequest, so the next
                    // call picks again from distance.
                    ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                }
                else
                {
                    ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.4f));
                }
                break;
            default :
                ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.4f));
                break;
            }
        }
    }

    /// <summary>
    /// 召喚時の処理.
    /// </summary>
    /// <param name="summonSkill">召喚スキル情報</param>
    /// <param name="summonPos">召喚場所.</param>
    public override void OnFireSummonSkill(GriffonData.SKILL_ACTION_DATA summonSkill, UnityEngine.Vector3 summonPos)
    {
        // Summons 212060001, the same id whose alive count caps summoning in state 0.
        OnSummon(summonSkill, summonPos, new uint[] { 212060001 });
    }

    /// <summary>
    /// 待機行動
    /// </summary>
    protected override void EnemyStandby()
    {
        // Standby is one 1.5–2.0 wait per call.
        ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Hate grows by the full damage of each hit.
        AddHate(attackerUID, (int)damage);
    }

    /// <summary>
    /// AIの状態を設定
    /// </summary>
    /// <param name="state">行動状態.</param>
    private void SetActionState(int state)
    {
        // Writes both the field and private slot 0, keeping the value Start reads back in step
        // with the live phase.
        m_actionState = state;
        SetPrivateParam(ActStateIndex, m_actionState);
    }

}
