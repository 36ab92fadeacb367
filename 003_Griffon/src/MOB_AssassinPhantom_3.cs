/*
 * Controls a boss enemy through an action-state machine whose state and step are mirrored into
 * private params 0 and 1 and read back in Start. Its appearance plays three speech balloons, 2 s
 * apart, before stage 1. Each EnemyAttack call takes one branch in priority order: edge correction
 * at x = ±8, a pending invincibility restore, the post-attack pause, a follow-up skill, then the
 * current state. HP thresholds set in OnDamage and in the state cases link the phases. Below 90%
 * the boss runs a transition that ends invincible, and below 50% the pauses shorten. In stage 2
 * most follow-ups and edge skills drop invincibility, and a later call puts it back through
 * SetInvincibleState.
 */
using Griffon;
using GriffonData;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 幻影の滅炎霧影［７］
/// </summary>
public class MOB_AssassinPhantom_3 : AIBase
{
    //アクションステート
    private const int ActStateIndex = 0;
    //アクションステート2
    private const int ActStateIndex2 = 1;
    //無敵ステート
    private const int InvincibleStateIndex = 2;

    /// <summary>
    /// Condition-table ID for invincibility. The add request is built from it, and the remove
    /// request uses it directly.
    /// </summary>
    private const uint INVINCIBLE_ID = 3240000;

    /// <summary>
    /// Set after a state attack. The next call runs AfterAction_stage1 or AfterAction_stage2, which
    /// clear it.
    /// </summary>
    bool m_waitRequest;
    /// <summary>
    /// Set by the follow-ups. The next call waits m_WaitTime seconds and clears it.
    /// </summary>
    bool m_waitRequest2;
    /// <summary>
    /// Set once HP falls below 90% and never cleared here. It switches follow-ups to stage 2 and
    /// makes edge correction and the pause toggle invincibility.
    /// </summary>
    bool m_HPFrag = false;

    /// <summary>
    /// Set once HP falls below 50%. It guards the single switch of m_WaitTime to 0.3 and opens the
    /// three-way attack choice in state 20.
    /// </summary>
    bool m_HPFrag2 = false;
    /// <summary>
    /// When set, state 21 falls back to SLOT_06 instead of SLOT_04.
    /// </summary>
    bool m_FlashBangFrag = false;

    /// <summary>
    /// A pending restore: the next non-edge call waits 0.2 s and turns invincibility back on.
    /// </summary>
    bool m_InvincibleFrag = false;

    /// <summary>
    /// Edge step: false means move inward next, and true means fire the correction skill next. Each
    /// state case resets it to false.
    /// </summary>
    bool m_PositionCorrection = false;

    /// <summary>
    /// Holds one of 0, 1, 10, 20, 21, 22 or 23. Write it through SetActState so that private param
    /// 0 matches.
    /// </summary>
    int m_actState = 0;
    /// <summary>
    /// Step inside the current state. Write it through SetActCount so that private param 1 matches.
    /// </summary>
    int m_actCount = 0;

    /// <summary>
    /// Pause after each follow-up: 2.5 s initially, 0.8 s from the stage-2 transition, and 0.3 s
    /// below 50% HP.
    /// </summary>
    float m_WaitTime = 2.5f;

    /// <summary>
    /// Invincibility condition built on the first SetInvincibleState(true) and reused by every
    /// later add request.
    /// </summary>
    Griffon.mission_protocol.battle_condition_struct? invincibleCondition = null;

    /// <summary>
    /// Mirrors the last SetInvincibleState argument. Private param 2 stores it inverted, as 0 for
    /// invincible.
    /// </summary>
    bool IsInvincible = true;

    //召還対象の魔物IDリスト
    protected List<uint> mobIdList = new List<uint>()
    {
        291060303u//猛毒蠍
    };

    /// <summary>
    /// Member values double as skill-table IDs; GetSkillDirect only casts them.
    /// </summary>
    private enum monsterSkill : uint
    {
        _2910619 = 2910619,//エアスラッシュ
        _2910620 = 2910620,//アサシンスラッシュ
        _2910621 = 2910621,//ファントムステップ
        _2910622 = 2910622, //幻影剣舞
        _2910623 = 2910623,//幻影刹那
        _2910624 = 2910624,
        _2910625 = 2910625,
        _2910626 = 2910626,
    }

    /// <summary>
    /// Stored in m_actState. States 22 and 23 come from STATE_KENBUKYAKUNOMEN + 1 and + 2, so those
    /// values must stay free of other members.
    /// </summary>
    private enum STATE_ASSASSIN_PHANTOM
    {
        STATE_APPEAR = 0,
        STATE_ZEBCOUNT = 1,
        STATE_TUYOMAHO = 10,
        STATE_SAKENUYAIBA_1 = 20,
        STATE_KENBUKYAKUNOMEN = 21,
    }

    public override void Start()
    {
        base.Start();

        // Uses IsHatePeak as the target chooser and registers a range hate update with the given
        // arguments.
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(0.5f, 1);

        // Takes state and step from the same private params that SetActState and SetActCount
        // write, so stored progress wins over the field defaults.
        m_actState = GetPrivateParam(ActStateIndex);
        m_actCount = GetPrivateParam(ActStateIndex2);
    }

    /// <summary>
    /// The else-if chain runs only its first matching branch per call, so edge handling always
    /// comes before restores, pauses and follow-ups.
    /// </summary>
    protected override void EnemyAttack()
    {
        Vector3 myPos = GetMyPosition();

        // Example: at x = 8.5 with the edge step false, RightCorrection moves along -x and sets
        // the step. If the next call still has x >= 8, skill 2910620 fires and the step resets.
        if (myPos.x >= 8)
        {
            //左への補正をしたかチェック
            if (m_PositionCorrection)
            {
                //補正スキルを発動
                PositionCorrection();
                m_PositionCorrection = false;

                //無敵状態にいるかチェック
                if (m_HPFrag)
                {
                    //無敵を外す
                    SetInvincibleState(false);

                    // The stage-2 correction skill runs without invincibility. This flag lets a
                    // later non-edge call restore it after 0.2 s.
                    m_InvincibleFrag = true;
                }
            }
            //まだ右に行けるか
            else
            {
                //右に移動
                RightCorrection();
                m_PositionCorrection = true;

                //無敵状態にいるかチェック
                if (m_HPFrag)
                {
                    // In stage 2, moving inward turns invincibility on.
                    SetInvincibleState(true);


                    // Clears any queued restore, since invincibility is already on.
                    m_InvincibleFrag = false;
                }
            }
        }
        else if (myPos.x <= -8)
        {
            //左への補正をしたかチェック
            if (m_PositionCorrection)
            {
                //補正スキルを発動
                PositionCorrection();
                // Opposite-edge counterpart of the x >= 8 branch; LeftCorrection moves along +x.
                m_PositionCorrection = false;

                //無敵状態にいるかチェック
                if (m_HPFrag)
                {
                    //無敵を外す
                    SetInvincibleState(false);

                    m_InvincibleFrag = true;
                }
            }
            //まだ左に行けるか
            else
            {
                //左に移動
                LeftCorrection();
                m_PositionCorrection = true;

                //無敵状態にいるかチェック
                if (m_HPFrag)
                {
                    SetInvincibleState(true);

                    m_InvincibleFrag = false;
                }
            }
        }

        else if (m_InvincibleFrag)
        {
            // Restore step: a 0.2 s wait, invincibility back on, and the edge step reset.
            ActivateWaitAI(0.2f);
            SetInvincibleState(true);
            m_InvincibleFrag = false;
            m_PositionCorrection = false;
        }

        else if (m_waitRequest2)
        {
            // Pause after a follow-up. In stage 2 it also queues the restore, because most stage-2
            // follow-ups drop invincibility.
            ActivateWaitAI(m_WaitTime);
            m_waitRequest2 = false;
            if (m_HPFrag)
            {
                m_InvincibleFrag = true;
            }
        }

        //別のスキルへ
        else if (m_waitRequest)
        {
            // The stage-1 follow-up is used until the 90% threshold has been crossed.
            if (!m_HPFrag)
            {
                AfterAction_stage1();
            }
            else
            {
                AfterAction_stage2();
            }
        }



        else
        {
            // Entered only when nothing else is pending this call.
            switch (m_actState)
            {
                //出現時
                case (int)STATE_ASSASSIN_PHANTOM.STATE_APPEAR:
                    switch (m_actCount)
                    {
                        case 0:
                            // Appearance: three calls, each showing a balloon and waiting 2 s.
                            // After the third, the state becomes 1 at step 0.
                            ShowSpeechBalloon(29106007);
                            ActivateWaitAI(2);
                            SetActCount(1);
                            break;

                        case 1:
                            ShowSpeechBalloon(29106008);
                            ActivateWaitAI(2);
                            SetActCount(2);
                            break;

                        case 2:
                            ShowSpeechBalloon(29106009);
                            ActivateWaitAI(2);
                            SetActState((int)STATE_ASSASSIN_PHANTOM.STATE_ZEBCOUNT);
                            SetActCount(0);
                            break;
                    }
                    break;

                //------------------------
                //エアスラッシュステートステージ1
                case (int)STATE_ASSASSIN_PHANTOM.STATE_ZEBCOUNT:
                    // Repeats the 90% check from OnDamage. If it triggers, the state becomes 10,
                    // yet the stage-1 attack below still runs this call.
                    if (!m_HPFrag)
                    {
                        //HPが90％以下になったとき
                        if (GetHpRate() < 90)
                        {
                            m_HPFrag = true;

                            if (m_actState ==
                                (int)STATE_ASSASSIN_PHANTOM.STATE_ZEBCOUNT)
                            {
                                SetActState(
                                    (int)STATE_ASSASSIN_PHANTOM.STATE_TUYOMAHO);
                                SetActCount(0);
                                m_WaitTime = 0.8f;
                            }
                        }
                    }

                    m_PositionCorrection = false;
                    // Beyond 2.7 on z the boss approaches and returns with no follow-up queued.
                    Vector3 TargetVector_2 = GetAbsTargetVector();

                    //距離が遠い
                    if (TargetVector_2.z > 2.7f)
                    {
                        ActivateApproachAI(0.8f, 0.8f);
                        return;
                    }
                    //距離が近い
                    else
                    {
                        //目の前
                        if (TargetDistance < 2.0f)
                        {
                            // Under 2.0 starts SLOT_01, and under 6.0 starts SLOT_03. At 6.0 or
                            // more nothing starts, yet a follow-up is still queued.
                            ActivateSkillAttackAI(AISKILL.SLOT_01);
                        }
                        //エアスラ
                        else if (TargetDistance < 6.0f)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_03);
                        }
                    }
                    // Hands the next call to a follow-up skill.
                    m_waitRequest = true;
                    break;

                //------ステージ２直前---------
                //ステージ2に入ったときの行動
                case (int)STATE_ASSASSIN_PHANTOM.STATE_TUYOMAHO:
                    // Three-call lead-in to stage 2. First: face the target, balloon, 2 s wait.
                    // Second: SLOT_07 plus skill 2910624. Third: balloon, invincibility on, 1.8 s
                    // wait, state 20.
                    switch (m_actCount)
                    {
                        case 0:
                            FaceEnemy();
                            ShowSpeechBalloon(29106010);
                            ActivateWaitAI(2);
                            SetActCount(1);
                            break;

                        case 1:
                            ActivateSkillAttackAI(AISKILL.SLOT_07);
                            ActivateSkillAttackAsIsAI(
                                GetSkillDirect(monsterSkill._2910624));
                            SetActCount(2);
                            break;

                        case 2:
                            ShowSpeechBalloon(29106011);
                            SetInvincibleState(true);
                            ActivateWaitAI(1.8f);
                            SetActCount(0);
                            SetActState(
                                (int)STATE_ASSASSIN_PHANTOM
                                .STATE_SAKENUYAIBA_1);
                            break;
                    }



                    break;
                //--------------------------
                //幻影剣舞ステート----ステージ2----------

                case (int)STATE_ASSASSIN_PHANTOM.STATE_SAKENUYAIBA_1:

                    //HPが50％以下になったとき
                    if (!m_HPFrag2)
                    {
                        // The 50% check is repeated here. It also sets m_HPFrag so that stage-2
                        // follow-ups apply.
                        if (GetHpRate() < 50)
                        {
                            m_HPFrag2 = true;

                            m_HPFrag = true;

                            //次の攻撃への待機時間を短くする
                            m_WaitTime = 0.3f;
                        }
                    }

                    m_PositionCorrection = false;
                    // Farther than 3.5 on z, the boss approaches and stays in state 20. Closer, it
                    // waits 0.5 s and rolls for the next state.
                    Vector3 TargetVector_3 = GetAbsTargetVector();

                    //距離が遠い
                    if (TargetVector_3.z > 3.5f)
                    {
                        ActivateApproachAI(0.8f, 0.8f);
                    }
                    //距離が近い
                    else
                    {
                        ActivateWaitAI(0.5f);

                        // Integer Random.Range excludes 100, giving 0 to 99. Below 50% HP: under
                        // 25 goes to 21, under 65 to 22, and the rest to 23. Above it: under 45
                        // goes to 21, and the rest to 23. Example: a roll of 70 above 50% HP gives
                        // state 23.
                        int RandomNumber = UnityEngine.Random.Range(0, 100);

                        //フェーズ１・２
                        if (m_HPFrag2)
                        {
                            //遠距離攻撃
                            if (RandomNumber < 25)
                            {
                                SetActState((int)
                                    STATE_ASSASSIN_PHANTOM.
                                    STATE_KENBUKYAKUNOMEN);
                            }
                            //投げナイフ
                            else if (RandomNumber < 65)
                            {
                                SetActState((int)
                                    STATE_ASSASSIN_PHANTOM.
                                    STATE_KENBUKYAKUNOMEN + 1);
                            }
                            //近距離
                            else
                            {
                                SetActState((int)
                                    STATE_ASSASSIN_PHANTOM
                                    .STATE_KENBUKYAKUNOMEN + 2);
                            }
                        }

                        //近、中距離
                        else
                        {
                            //投げナイフ
                            if (RandomNumber < 45)
                            {
                                SetActState((int)
                                    STATE_ASSASSIN_PHANTOM
                                    .STATE_KENBUKYAKUNOMEN);
                            }
                            //近、中距離
                            else
                            {
                                SetActState((int)
                                STATE_ASSASSIN_PHANTOM
                                .STATE_KENBUKYAKUNOMEN + 2);
                            }
                        }
                    }
                    break;

                //-----投げナイフ----
                case (int)
                    STATE_ASSASSIN_PHANTOM.STATE_KENBUKYAKUNOMEN:
                    m_PositionCorrection = false;

                    // Steps 0 and 1 fire a skill and queue a follow-up each. Step 2 fires SLOT_06
                    // and returns to state 20 at step 0 with no follow-up.
                    if (m_actCount < 2)
                    {
                        //エアスラ
                        if (Probability(65))
                        {
                            // Used when Probability(65) passes. Otherwise SLOT_04, unless
                            // m_FlashBangFrag is set, which gives SLOT_06 instead.
                            ActivateSkillAttackAI(AISKILL.SLOT_06);
                        }
                        //目くらまし
                        else if (!m_FlashBangFrag)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_04);
                        }
                        else
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_06);
                        }
                        m_waitRequest = true;

                        SetActCount(m_actCount + 1);
                    }
                    //戻る
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_06);
                        SetActState(
                            (int)STATE_ASSASSIN_PHANTOM
                            .STATE_SAKENUYAIBA_1);

                        SetActCount(0);
                    }
                    break;

                case
                    (int)STATE_ASSASSIN_PHANTOM.STATE_KENBUKYAKUNOMEN
                    + 1:
                    m_PositionCorrection = false;
                    switch (m_actCount)
                    {
                        //召還
                        case 0:
                            // Step 0 starts SLOT_08 in both branches and queues no follow-up.
                            // Three or more listed mobs lead to step 1 (SLOT_04, then SLOT_05);
                            // fewer skip to step 2 (SLOT_05).
                            if (GetMobCount() >= 3)
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_08);
                                SetActCount(1);
                            }
                            else
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_08);
                                SetActCount(2);
                            }
                            break;
                        //目くらまし
                        case 1:
                            ActivateSkillAttackAI(AISKILL.SLOT_04);
                            m_waitRequest = true;
                            SetActCount(2);
                            break;

                        //アサシンスラッシュ
                        case 2:
                            // Final skill of this state. It queues a follow-up and resets to state
                            // 20, step 0.
                            ActivateSkillAttackAI(AISKILL.SLOT_05);
                            m_waitRequest = true;
                            SetActState((int)
                                STATE_ASSASSIN_PHANTOM
                                .STATE_SAKENUYAIBA_1);
                            SetActCount(0);
                            break;
                    }
                    break;

                //------ワープ３回攻撃-----
                case
                    (int)STATE_ASSASSIN_PHANTOM.STATE_KENBUKYAKUNOMEN
                    + 2:
                    int RandomAttack = UnityEngine.Random.Range(0, 100);

                    // RandomAttack, 0 to 99, is read only on steps 0 to 2.
                    m_PositionCorrection = false;

                    //3回目ならエアスラに戻る
                    if (m_actCount < 3)
                    {
                        //エアスラ
                        if (RandomAttack < 35)
                        {
                            // Under 35 gives SLOT_06, under 65 SLOT_07, and otherwise SLOT_05.
                            // After three attacks with follow-ups, step 3 fires SLOT_06 and
                            // returns to state 20.
                            ActivateSkillAttackAI(AISKILL.SLOT_06);
                        }
                        //エアスラとファントムステップ
                        else if (RandomAttack < 65)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_07);
                        }
                        //アサスラ
                        else
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_05);
                        }
                        SetActCount(m_actCount + 1);
                        m_waitRequest = true;
                    }
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_06);
                        SetActState((int)
                            STATE_ASSASSIN_PHANTOM.
                            STATE_SAKENUYAIBA_1);

                        SetActCount(0);
                    }
                    break;
            }
        }
    }

    void PositionCorrection()
    {
        // Fires skill 2910620 from the table as is; this is the second edge call's action.
        ActivateSkillAttackAsIsAI(
            GetSkillDirect(monsterSkill._2910620));
    }

    void RightCorrection()
    {
        // Moves along -x from the current position, with 1.2 as the last argument. It is used at
        // the positive edge, so the boss heads back toward x = 0.
        ActivateMoveAI(new UnityEngine.Vector3(-1, 0, 0), GetMyPosition(), 1.2f);
    }

    void LeftCorrection()
    {
        // The +x counterpart, used at the negative edge.
        ActivateMoveAI(new UnityEngine.Vector3(1, 0, 0), GetMyPosition(), 1.2f);
    }

    /// <summary>
    /// Stage-1 follow-up: an inward move when |x| &gt;= 10, otherwise 2910619 under 4 and 2910620
    /// at any greater distance.
    /// </summary>
    void AfterAction_stage1()
    {
        Vector3 myPos = GetMyPosition();

        //左に移動して終了
        if (myPos.x >= 10)
        {
            RightCorrection();
        }
        //右に移動して終了
        else if (myPos.x <= -10)
        {
            LeftCorrection();
        }

        else if (TargetDistance < 4.0f)
        {
            ActivateSkillAttackAsIsAI(
                GetSkillDirect(monsterSkill._2910619));
        }
        else if (TargetDistance < 8)
        {
            ActivateSkillAttackAsIsAI(
                GetSkillDirect(monsterSkill._2910620));
        }
        else
        {
            ActivateSkillAttackAsIsAI(
                GetSkillDirect(monsterSkill._2910620));
        }

        // Queues the m_WaitTime pause for the next call.
        m_waitRequest = false;
        m_waitRequest2 = true;
    }

    /// <summary>
    /// Stage-2 follow-up. Under 2.5, Probability(40) picks facing the target and using 2910623
    /// (Probability(35)) or 2910622, with invincibility kept; otherwise 2910619. Under 4 gives
    /// 2910619, and anything farther gives 2910620. Every attack except that 40% close pick drops
    /// invincibility.
    /// </summary>
    void AfterAction_stage2()
    {
        Vector3 myPos = GetMyPosition();

        //左に移動して終了
        if (myPos.x >= 10)
        {
            RightCorrection();
        }
        //右に移動して終了
        else if (myPos.x <= -10)
        {
            LeftCorrection();
        }
        else if (TargetDistance < 2.5f)
        {
            if (Probability(40))
            {
                FaceEnemy();

                if (Probability(35))
                {
                    ActivateSkillAttackAsIsAI(
                    GetSkillDirect(monsterSkill._2910623));
                }
                else
                {
                    ActivateSkillAttackAsIsAI(
                    GetSkillDirect(monsterSkill._2910622));
                }
            }
            else
            {
                ActivateSkillAttackAsIsAI(
                GetSkillDirect(monsterSkill._2910619));

                SetInvincibleState(false);
            }
        }
        else if (TargetDistance < 4.0f)
        {
            ActivateSkillAttackAsIsAI(
                GetSkillDirect(monsterSkill._2910619));

            SetInvincibleState(false);
        }
        else if (TargetDistance < 8.0f)
        {
            ActivateSkillAttackAsIsAI(
                GetSkillDirect(monsterSkill._2910620));

            SetInvincibleState(false);
        }
        else
        {
            ActivateSkillAttackAsIsAI(
                GetSkillDirect(monsterSkill._2910620));

            SetInvincibleState(false);
        }

        m_waitRequest = false;
        // Queues the pause; because m_HPFrag is set, that pause queues the restore too.
        m_waitRequest2 = true;
    }

    /// <summary>
    /// Idle: a random wait from 0.8 to 1.0 s inclusive.
    /// </summary>
    protected override void EnemyStandby()
    {
        //ターゲットが外側にいるので少し待って終了する
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }

    private void SetInvincibleState(bool state)
    {
        // On: sends an add request with the cached condition, building it from the table entry and
        // its lifetime on first use. Off: sends a remove for INVINCIBLE_ID. Both requests are sent
        // whether or not the state changed.
        if (state)
        {
            if (invincibleCondition == null)
            {
                GriffonData.ConditionData invincibleConditionData = ConditionTableHelper.GetConditionData(INVINCIBLE_ID);
                invincibleCondition = ConditionController.ConditionDataToServerCondition(
                    battleData.ObjectID, invincibleConditionData, invincibleConditionData.lifetime);
            }

            var invincibleConditionList = new List<Griffon.mission_protocol.battle_condition_struct>() { invincibleCondition.Value };
            battleData.NetworkSkillCtrl.onSendConditionAdd(battleData.ObjectID, invincibleConditionList);
        }
        else
        {
            battleData.NetworkSkillCtrl.onSendConditionRemove(battleData.ObjectID, INVINCIBLE_ID);
        }
        IsInvincible = state;
        // Private param 2 is 0 while invincible and 1 otherwise.
        SetPrivateParam(InvincibleStateIndex, (IsInvincible) ? 0 : 1);
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Adds 1 hate to the attacker, then checks the 50% threshold before the 90% one. Example:
        // one hit from 95% to 45% HP in state 1 sets the wait to 0.3, then moves to state 10 and
        // sets it to 0.8.
        AddHate(attackerUID, 1);

        //HPが50％以下になったとき
        if (GetHpRate() < 50)
        {
            if (!m_HPFrag2)
            {
                m_HPFrag2 = true;

                m_HPFrag = true;

                //次の攻撃への待機時間を短くする
                m_WaitTime = 0.3f;
            }
        }

        //HPが90％以下になったとき
        if (GetHpRate() < 90)
        {
            m_HPFrag = true;

            // Runs on every hit below 90%, but only changes state from state 1, so the lead-in
            // starts once.
            if (m_actState == (int)STATE_ASSASSIN_PHANTOM.STATE_ZEBCOUNT)
            {
                SetActState((int)STATE_ASSASSIN_PHANTOM.STATE_TUYOMAHO);
                SetActCount(0);
                m_WaitTime = 0.8f;
            }
        }
    }

    /// <summary>
    /// 近くにいる魔物の数を計測する
    /// </summary>
    /// <returns></returns>
    int GetMobCount()
    {
        // Counts each non-null character whose MobID appears in mobIdList across the whole
        // CharacterList; no distance is checked here.
        CharaManager charaManager = Game.Manager.ManagerBase<CharaManager>.GetInstance();

        int MobCount = 0;

        foreach (BattleData charaData in charaManager.CharacterList.Values)
        {
            if (charaData == null)
            {
                continue;
            }
            if (mobIdList.Contains(charaData.MobID))
            {
                MobCount++;
            }
        }

        return MobCount;
    }

    // Unityアニメーションイベントの召喚のメソッド
    public void BomSummon()
    {
        // Three OnSummon calls at separate getDistantPosition results, each given the full
        // mobIdList array.
        uint[] summonMobId = mobIdList.ToArray();

        Vector3 generatePosition = getDistantPosition(3.0f, -2.0f);
        OnSummon(null, generatePosition, summonMobId);
        generatePosition = getDistantPosition(3.5f, 1.0f);
        OnSummon(null, generatePosition, summonMobId);
        generatePosition = getDistantPosition(3.0f, 2.0f);
        OnSummon(null, generatePosition, summonMobId);
    }

    GriffonData.SKILL_DATA GetSkillDirect(monsterSkill monsterSkill)
    {
        // Casts the enum member to its skill-table ID.
        return SkillTableHelper.GetSkillData((uint)monsterSkill);
    }

    private void SetActState(int state)
    {
        m_actState = state;
        // Keeps private param 0 matched with the field so that Start can read it back.
        SetPrivateParam(ActStateIndex, m_actState);
    }

    private void SetActCount(int state2)
    {
        m_actCount = state2;
        // Keeps private param 1 matched with the field so that Start can read it back.
        SetPrivateParam(ActStateIndex2, m_actCount);
    }
}
