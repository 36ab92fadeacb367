using System;
using Game.Manager;
using GriffonData;
using UnityEngine;

/// <summary>
/// AI : 203070000
/// </summary>
public class MOB_203070000 : AIBase
{
    #region シリアライズ

    /// <summary>
    /// ボスの体の部位
    /// </summary>
    private enum parts : int
    {
        /// <summary>
        /// Values index battleData.Parts; the ten tentacle entries (0–9) are the small parts
        /// counted by GetSmallPartsCount and regenerated by the recovery chain.
        /// </summary>
        LTentacleA1, LTentacleB1, LTentacleC1, LTentacleD1, LTentacleE1,
        RTentacleA1, RTentacleB1, RTentacleC1, RTentacleD1, RTentacleE1,
        /// <summary>
        /// Ship01–Ship03 have values 10–12, the same positions NPCDeadEvent treats as ship
        /// destruction.
        /// </summary>
        Ship01, Ship02, Ship03
    }
    
    /// <summary>
    /// キャラクターの状態
    /// </summary>
    private enum characterState : short
    {
        /// <summary>
        /// Each value is saved as a short in private param slot (2, 0) by SetCharacterState and
        /// cast back in Start, so the numeric order must not change.
        /// </summary>
        TentaclesInside /*触手隠れ*/,
        Diving /*潜水*/,
        Tentacles /*触手攻撃*/,
        ShipPartsMissing /*船部分削れ*/,
        Broken /*破損*/
    }

    /// <summary>
    /// 回復行動のステート
    /// </summary>
    private enum recoveryActionState : short
    {
        /// <summary>
        /// Steps of the recovery chain, saved in slot (2, 1). None means no recovery is running;
        /// _2030711 and _2030739 are first steps, _2030759 and _2030758 second steps, each named
        /// after the skill it fired.
        /// </summary>
        None,
        _2030711,
        _2030739,
        _2030759,
        _2030758
    }

    /// <summary>
    /// ボスのスキル
    /// </summary>
    private enum krakenSkill : uint
    {
        /// <summary>
        /// Each value is a skill ID handed to SkillTableHelper.GetSkillData by GetSkillDirect. This
        /// Down group feeds CannonAttackDown, nine IDs per side: three for each combination of
        /// surviving ships.
        /// </summary>
        Cannon_DownRight_2030712 = 2030712,
        Cannon_DownRight_2030713 = 2030713,
        Cannon_DownRight_2030714 = 2030714,
        Cannon_DownRight_2030715 = 2030715,
        Cannon_DownRight_2030716 = 2030716,
        Cannon_DownRight_2030717 = 2030717,
        Cannon_DownRight_2030718 = 2030718,
        Cannon_DownRight_2030719 = 2030719,
        Cannon_DownRight_2030720 = 2030720,
        Cannon_DownLeft_2030721 = 2030721,
        Cannon_DownLeft_2030722 = 2030722,
        Cannon_DownLeft_2030723 = 2030723,
        Cannon_DownLeft_2030724 = 2030724,
        Cannon_DownLeft_2030725 = 2030725,
        Cannon_DownLeft_2030726 = 2030726,
        Cannon_DownLeft_2030727 = 2030727,
        Cannon_DownLeft_2030728 = 2030728,
        Cannon_DownLeft_2030729 = 2030729,

        /// <summary>
        /// Up group used by CannonAttackUp, laid out the same way as the Down group: three IDs per
        /// side for each ship combination.
        /// </summary>
        Cannon_UpRight_2030740 = 2030740,
        Cannon_UpRight_2030741 = 2030741,
        Cannon_UpRight_2030742 = 2030742,
        Cannon_UpRight_2030743 = 2030743,
        Cannon_UpRight_2030744 = 2030744,
        Cannon_UpRight_2030745 = 2030745,
        Cannon_UpRight_2030746 = 2030746,
        Cannon_UpRight_2030747 = 2030747,
        Cannon_UpRight_2030748 = 2030748,
        Cannon_UpLeft_2030749 = 2030749,
        Cannon_UpLeft_2030750 = 2030750,
        Cannon_UpLeft_2030751 = 2030751,
        Cannon_UpLeft_2030752 = 2030752,
        Cannon_UpLeft_2030753 = 2030753,
        Cannon_UpLeft_2030754 = 2030754,
        Cannon_UpLeft_2030755 = 2030755,
        Cannon_UpLeft_2030756 = 2030756,
        Cannon_UpLeft_2030757 = 2030757,

        /// <summary>
        /// Skills chosen by the phase methods and by the recovery chain.
        /// </summary>
        _2030700 = 2030700,
        BodyBlow = 2030701,
        _2030702 = 2030702,
        _2030703 = 2030703,
        TentaclesFromBelowLeft = 2030704,
        TentaclesFromBelowMiddle = 2030705,
        TentaclesFromBelowRight = 2030706,
        BackAttack = 2030708,
        _2030709 = 2030709,
        _2030710 = 2030710,
        _2030711 = 2030711,
        _2030730 = 2030730,
        _2030731 = 2030731,
        HipAttack = 2030733,
        _2030734 = 2030734,
        _2030735 = 2030735,
        _2030736 = 2030736,
        _2030738 = 2030738,
        _2030739 = 2030739,
        _2030760 = 2030760,
        _2030761 = 2030761,
        _2030762 = 2030762,
        _2030763 = 2030763,
        _2030765 = 2030765,
        _2030759 = 2030759,
        _2030758 = 2030758
    }

    #endregion

    #region 定数

    // ステートの番号
    private const int ActStateIndex = 1;
    private const int ActStateIndex2 = 2;

    #endregion

    #region 変数

    /// <summary>
    /// When set, the next BaseAction call first issues a wait from its own range and clears the
    /// flag; attacks that need a pause after them set it.
    /// </summary>
    private bool m_waitRequest;
    /// <summary>
    /// Stage inside the current character state's sequence; written only by Start and SetActState,
    /// and reset to 0 by every SetCharacterState.
    /// </summary>
    private int m_StatePoint;
    private characterState m_CharacterState;
    /// <summary>
    /// Counts actions within the current stage; neither SetActState nor SetCharacterState resets
    /// it, so stage changes reset it explicitly.
    /// </summary>
    private int m_AttackCount;
    /// <summary>
    /// Current recovery step; anything other than None makes OnActiveActionEnd continue the chain
    /// before any normal choice.
    /// </summary>
    private recoveryActionState m_RecoveryActionState;
    /// <summary>
    /// Seconds left before recovery starts; null means no countdown. NPCDeadEvent sets it, Update
    /// subtracts frame time, StartRecoveryAction clears it.
    /// </summary>
    private float? m_Counter;

    #endregion

    #region private method

    /// <summary>
    /// Restores the saved stage, character state and recovery step from private params so the AI
    /// resumes where those values point rather than at stage 0.
    /// </summary>
    public override void Start()
    {
        base.Start();

        // Target selection goes through IsHatePeak; OnDamage is what adds hate.
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(2.0f);

        // キャラクターに応じた行動ステートの初期化
        m_StatePoint = GetPrivateParam(ActStateIndex);
        // Private param 2 holds two shorts: slot 0 is the character state and slot 1 the recovery
        // step, the same slots SetCharacterState and SetRecoveryActionState write.
        m_CharacterState = (characterState)GetPrivateParamForShort(2, 0);
        m_RecoveryActionState = (recoveryActionState)GetPrivateParamForShort(2, 1);

        // 小さな触手が破壊された時に呼ばれるイベントを登録
        CharaManager.GetInstance().NPCDeadEvent += NPCDeadEvent;

        // 状態によって触手の部分破壊判定をON
        SwtichEnableSmallPartDamageCollision(m_CharacterState != characterState.TentaclesInside);

        // Fewer than 10 means at least one tentacle is already destroyed here, so recovery begins
        // immediately instead of waiting for a countdown from NPCDeadEvent.
        if (GetSmallPartsCount() < 10)
        {
            StartRecoveryAction();
        }
    }

    public override void OnDestroy()
    {
        // Removes the handler added in Start; the null check covers GetInstance returning null
        // during teardown.
        var instance = CharaManager.GetInstance();
        if (instance != null)
        {
            instance.NPCDeadEvent -= NPCDeadEvent;
        }

        base.OnDestroy();
    }


    /// <summary>
    /// ターゲットに対しての行動
    /// </summary>
    protected override void OnActiveActionEnd()
    {
        // A running recovery chain is handled first. A first step regenerates the tentacles, fires
        // the second skill and returns; when the second step ends the state is cleared and the
        // code falls through to the normal choice below in the same call.
        if (m_RecoveryActionState != recoveryActionState.None)
        {
            if (m_RecoveryActionState == recoveryActionState._2030711 || m_RecoveryActionState == recoveryActionState._2030739)
            {
                // Indices 0–9 are all ten tentacle parts; ship parts are never regenerated here.
                uint[] regenerateParts = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                RequestRegeneratePart(regenerateParts);

                if (m_RecoveryActionState == recoveryActionState._2030711)
                {
                    // _2030711 was started in TentaclesInside and is followed by _2030759;
                    // recording the step lets the next action end finish the chain.
                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030759));
                    SetRecoveryActionState(recoveryActionState._2030759);
                    return;
                }
                else if (m_RecoveryActionState == recoveryActionState._2030739)
                {
                    // _2030739 was started in any other phase and is followed by _2030758.
                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030758));
                    SetRecoveryActionState(recoveryActionState._2030758);
                    return;
                }
                return;
            }
            else if (m_RecoveryActionState == recoveryActionState._2030759 || m_RecoveryActionState == recoveryActionState._2030758)
            {
                // Copied before the clear because SetRecoveryActionState overwrites the field.
                recoveryActionState finishedState = m_RecoveryActionState;
                SetRecoveryActionState(recoveryActionState.None);
                if (finishedState == recoveryActionState._2030758)
                {
                    // Only the chain begun outside TentaclesInside ends by switching to Tentacles,
                    // which also resets the stage to 0; finishing _2030759 keeps the current
                    // phase.
                    SetCharacterState(characterState.Tentacles);
                }
            }
        }

        // The countdown is checked only here, when an action ends, so recovery may start some time
        // after m_Counter has dropped below zero.
        if (m_Counter != null && m_Counter <= 0.0f)
        {
            StartRecoveryAction();
            return;
        }

        if (!IsExistHateTarget())
        {
            // Nothing else changes without a hate target, so phase, stage and attack count are
            // kept for when one appears.
            ActivateWaitAI(UnityEngine.Random.Range(2.5f, 3.0f));
            return;
        }

        // すべての船部分削れ全削れ遷移
        if (!CheckParts(parts.Ship01) && !CheckParts(parts.Ship02) && !CheckParts(parts.Ship03) && m_CharacterState != characterState.ShipPartsMissing)
        {
            // The state check makes this switch happen once; the dispatch below then runs
            // BaseAction_3 from stage 0 in the same call, and it also overrides Broken.
            SwitchMoveMode(MOVEMODE.FLY2);
            SetCharacterState(characterState.ShipPartsMissing);
        }

        // フェーズに応じたアクションの実行
        if (m_CharacterState == characterState.TentaclesInside)
        {
            // Each phase sets its movement mode before choosing an action.
            SwitchMoveMode(MOVEMODE.IDLE);
            BaseAction_1();
        }
        else if (m_CharacterState == characterState.Diving)
        {
            SwitchMoveMode(MOVEMODE.IDLE);
            UnderwaterNavigation();
        }
        else if (m_CharacterState == characterState.Tentacles)
        {
            SwitchMoveMode(MOVEMODE.FLY);
            BaseAction_2();
        }
        else if (m_CharacterState == characterState.ShipPartsMissing)
        {
            SwitchMoveMode(MOVEMODE.FLY2);
            BaseAction_3();
        }
        else if (m_CharacterState == characterState.Broken)
        {
            // Broken lasts for one decision only: a wait, then Tentacles from stage 0.
            SwitchMoveMode(MOVEMODE.FLY);
            ActivateWaitAI(UnityEngine.Random.Range(3.5f, 4.0f));
            SetCharacterState(characterState.Tentacles);
        }
    }
    #region 第一形態
    /// <summary>
    /// 基本行動
    /// </summary>
    public void BaseAction_1()
    {
        // A pause requested by the previous action is issued first; the switch below still issues
        // its own action in this same call.
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(3.5f, 4.0f));
            m_waitRequest = false;
        }

        // Stages run 0 to 4 in order: distance-based attacks, a two-step ship/tentacle sequence,
        // more distance-based attacks, a lower cannon volley, then the switch to Diving.
        switch (m_StatePoint)
        {
            case 0:
                // Stage 0 allows three counted attacks; at m_AttackCount 3 the else branch waits
                // and moves to stage 1.
                if (m_AttackCount < 3)
                {
                    // ターゲットが近距離にいる
                    if (TargetDistance < 6.5)
                    {
                        // The direction is nullable; null is not equal to LEFT, so it takes the
                        // same path as RIGHT.
                        DIRECTION? direction = GetTargetObjectDirection();
                        if (direction == DIRECTION.LEFT)
                        {
                            if (Probability(55))
                            {
                                // ドリルをターゲットの向き、距離によって左右から繰り出す
                                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.BodyBlow));
                            }
                            else
                            {
                                // 左右から触手の出現
                                if (GetSmallPartsCount() >= 4)
                                {
                                    // TentaclesFromBelowMiddle needs at least 4 living tentacles;
                                    // with fewer, BodyBlow stands in.
                                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.TentaclesFromBelowMiddle));
                                }
                                else
                                {
                                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.BodyBlow));
                                }
                            }
                        }
                        else
                        {
                            if (Probability(55))
                            {
                                // 体、あるいは背中を使った攻撃
                                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.BackAttack));
                            }
                            else
                            {
                                // 触手攻撃（前方中央下方）
                                if (GetSmallPartsCount() >= 4)
                                {
                                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.TentaclesFromBelowMiddle));
                                }
                                else
                                {
                                    // With fewer than 4 tentacles only a short wait happens here,
                                    // yet it still counts toward the three attacks below.
                                    ActivateWaitAI(UnityEngine.Random.Range(0.5f, 1.0f));
                                }
                            }
                        }
                        // Every close-range pick counts as one attack and requests a pause.
                        m_AttackCount++;
                        m_waitRequest = true;
                    }
                    // ターゲットが中距離にいる
                    else if (TargetDistance < 15.0f)
                    {
                        // TentacleAttackSide itself requires 5 tentacles and otherwise only waits.
                        if (Probability(65))
                        {
                            // 触手攻撃
                            TentacleAttackSide();    // 攻撃行動の切り替え
                        }
                        else
                        {
                            DIRECTION? direction = GetTargetObjectDirection();
                            if (direction == DIRECTION.LEFT)
                            {
                                // ドリルをターゲットの向き、距離によって左右から繰り出す
                                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.BodyBlow));
                            }
                            else
                            {
                                // 体、あるいは背中を使った攻撃
                                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.BackAttack));
                            }
                        }
                        m_AttackCount++;
                        m_waitRequest = true;
                    }
                    // ターゲットが遠距離にいる
                    else
                    {
                        // A far target is not counted, so stage 0 repeats until the target is
                        // closer than 15 units.
                        ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                    }
                }
                else
                {
                    // 移動モードのステートを度指定
                    ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                    SetActState(1);
                    // Reset so stage 1 starts at its first step.
                    m_AttackCount = 0;
                }
                break;

            case 1:
                // Stage 1 is a fixed two-step sequence keyed on m_AttackCount 0 then 1, each step
                // counted even if it only waits; the third call reaches the wait and move to stage
                // 2 below.
                if (m_AttackCount == 0)
                {
                    // With Ship01 alive it fires _2030702 and pauses; without it the tentacle
                    // attack stands in.
                    if (CheckParts(parts.Ship01))
                    {
                        ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030702));
                        m_waitRequest = true;
                    }
                    else
                    {
                        // 触手攻撃
                        TentacleAttackSide();    // 攻撃行動の切り替え
                    }
                    m_AttackCount++;
                    break;
                }

                if (m_AttackCount == 1)
                {
                    DIRECTION? direction = GetTargetObjectDirection();
                    if (direction == DIRECTION.LEFT)
                    {
                        if (CheckParts(parts.Ship01))
                        {
                            ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030703));
                            m_waitRequest = true;
                        }
                        else
                        {
                            ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                        }
                    }
                    else
                    {
                        // 触手攻撃
                        TentacleAttackSide();    // 攻撃行動の切り替え
                    }
                    m_AttackCount++;
                    break;
                }

                // Reached once m_AttackCount has reached 2.
                ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                SetActState(2);
                m_AttackCount = 0;
                break;

            case 2:
                // Same three-attack limit with finer bands: under 6.5, 6.5–8.5, 8.5–12, 12–18, and
                // beyond. At 10 units the first two tests fail and 10 < 12 picks
                // TentacleAttackSide.
                if (m_AttackCount < 3)
                {
                    // ターゲットが近距離にいる
                    if (TargetDistance < 6.5)
                    {
                        DIRECTION? direction = GetTargetObjectDirection();
                        if (direction == DIRECTION.LEFT)
                        {
                            if (Probability(55))
                            {
                                // ドリルをターゲットの向き、距離によって左右から繰り出す
                                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.BodyBlow));
                            }
                            else
                            {
                                // 左右から触手の出現
                                if (GetSmallPartsCount() >= 4)
                                {
                                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.TentaclesFromBelowMiddle));
                                }
                                else
                                {
                                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.BodyBlow));
                                }
                            }
                        }
                        else
                        {
                            if (Probability(55))
                            {
                                // 体、あるいは背中を使った攻撃
                                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.BackAttack));
                            }
                            else
                            {
                                // 触手攻撃（前方中央下方）
                                if (GetSmallPartsCount() >= 4)
                                {
                                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.TentaclesFromBelowMiddle));
                                }
                                else
                                {
                                    ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
                                }
                            }
                        }
                        // Unlike stage 0, the close band here counts the attack without requesting
                        // a pause.
                        m_AttackCount++;
                        break;
                    }
                    // ターゲットが至近距離にいる
                    else if (TargetDistance < 8.5)
                    {
                        if (GetSmallPartsCount() >= 4)
                        {
                            ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.TentaclesFromBelowMiddle));
                        }
                        else
                        {
                            ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.BodyBlow));
                        }
                        m_AttackCount++;
                        break;
                    }
                    // ターゲットが中距離にいる
                    else if (TargetDistance < 12.0f)
                    {
                        // 触手攻撃
                        TentacleAttackSide();    // 攻撃行動の切り替え
                        m_AttackCount++;
                        m_waitRequest = true;
                        break;
                    }
                    // ターゲットが遠距離にいる
                    else if (TargetDistance < 18.0f)
                    {
                        DIRECTION? direction = GetTargetObjectDirection();
                        if (direction == DIRECTION.LEFT)
                        {
                            // With Ship01 alive it is _2030702 on Probability(30), else _2030703
                            // with a pause; without Ship01 it is _2030710 on Probability(40), else
                            // BodyBlow, both followed by a pause.
                            if (CheckParts(parts.Ship01))
                            {
                                if (Probability(30))
                                {
                                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030702));
                                }
                                else
                                {
                                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030703));
                                    m_waitRequest = true;
                                }
                            }
                            else
                            {
                                if (Probability(40))
                                {
                                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030710));
                                }
                                else
                                {
                                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.BodyBlow));
                                }
                                m_waitRequest = true;
                            }
                        }
                        else
                        {
                            ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.BackAttack));
                        }
                        m_AttackCount++;
                        break;
                    }
                    // ターゲットが遠距離にいる
                    else
                    {
                        // Not counted, so stage 2 waits until the target is within 18 units.
                        ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                        break;
                    }
                }

                ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                SetActState(3);
                m_AttackCount = 0;
                break;

            case 3:
                // Fires once and moves on whatever ships remain; CannonAttackDown falls back to a
                // wait when Ship01 and Ship02 are both gone.
                CannonAttackDown(GetTargetObjectDirection());
                m_waitRequest = true;
                SetActState(4);
                m_AttackCount = 0;
                break;

            case 4:
                ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                // SetCharacterState resets the stage to 0, so UnderwaterNavigation starts at its
                // first step.
                SetCharacterState(characterState.Diving);
                m_AttackCount = 0;
                break;
        }
    }
    #endregion

    #region 第二形態
    /// <summary>
    /// 基本行動
    /// </summary>
    public void BaseAction_2()
    {
        // Same pause mechanism as BaseAction_1 with a longer 2.5–3.0 second wait.
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(2.5f, 3.0f));
            m_waitRequest = false;
        }

        // Stage 0 opens with _2030734 and one follow-up, stage 1 runs up to three counted attacks,
        // stage 2 fires the upper cannons, stage 3 ends the phase.
        switch (m_StatePoint)
        {
            case 0:
                // The first call fires _2030734; the second chooses by distance and side, then
                // resets the count and moves to stage 1.
                if (m_AttackCount == 0)
                {
                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030734));
                    m_waitRequest = true;
                    m_AttackCount++;
                }
                else
                {
                    if (TargetDistance < 8.0f)
                    {
                        ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030735));
                    }
                    else
                    {
                        DIRECTION? direction = GetTargetObjectDirection();
                        if (direction == DIRECTION.LEFT)
                        {
                            if (GetSmallPartsCount() >= 5)
                            {
                                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030736));
                            }
                            else
                            {
                                ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                            }
                        }
                        else
                        {
                            TentacleAttackSide();
                        }
                    }
                    m_AttackCount = 0;
                    SetActState(1);
                }
                break;

            case 1:
                // Only some bands count: under 7.5 counts only when it attacks, 7.5–9.5 never
                // counts, 9.5–15 always counts. A target holding at 9 units therefore keeps stage
                // 1 running without advancing.
                if (m_AttackCount < 3)
                {
                    // ターゲットが近い
                    if (TargetDistance < 7.5)
                    {
                        // Needs at least 5 tentacles; otherwise it waits without counting.
                        if (GetSmallPartsCount() >= 5)
                        {
                            ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030735));
                            m_waitRequest = true;
                            m_AttackCount++;
                        }
                        else
                        {
                            ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                        }
                        break;
                    }
                    // ターゲットが至近にいる
                    else if (TargetDistance < 9.5)
                    {
                        DIRECTION? direction = GetTargetObjectDirection();
                        if (direction == DIRECTION.LEFT)
                        {
                            // Target on the left: Probability(80) takes the Ship01/tentacle
                            // branch, otherwise HipAttack.
                            if (Probability(80))
                            {
                                if (CheckParts(parts.Ship01))
                                {
                                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030731));
                                }
                                else
                                {
                                    if (GetSmallPartsCount() >= 5)
                                    {
                                        ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030735));
                                    }
                                    else
                                    {
                                        ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                                    }
                                }
                            }
                            else
                            {
                                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.HipAttack));
                            }
                        }
                        else
                        {
                            // 触手攻撃
                            if (GetSmallPartsCount() >= 7)
                            {
                                // 触手攻撃、浮遊攻撃
                                LevitationAttack();    // 攻撃行動の切り替え
                                // LevitationAttack checks distance and tentacle count again itself
                                // and may only wait.
                                m_waitRequest = true;
                            }
                            else
                            {
                                ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.5f));
                            }
                        }
                        break;
                    }
                    // ターゲットが中距離にいる
                    else if (TargetDistance < 15.0f)
                    {
                        DIRECTION? direction = GetTargetObjectDirection();
                        // A target on the right gets HipAttack straight away, counted and followed
                        // by a pause.
                        if (direction == DIRECTION.RIGHT)
                        {
                            ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.HipAttack));
                            m_waitRequest = true;
                            m_AttackCount++;
                            break;
                        }

                        // With Ship01: Probability(45) for _2030731, else LevitationAttack needing
                        // 5 tentacles. Without Ship01: Probability(40) for LevitationAttack
                        // needing 7, else _2030738.
                        if (CheckParts(parts.Ship01))
                        {
                            if (Probability(45))
                            {
                                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030731));
                            }
                            else
                            {
                                // 触手攻撃、浮遊攻撃
                                if (GetSmallPartsCount() >= 5)
                                {
                                    LevitationAttack();    // 攻撃行動の切り替え
                                    m_waitRequest = true;
                                }
                                else
                                {
                                    ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.5f));
                                }
                            }
                        }
                        else if (Probability(40))
                        {
                            // 攻撃行動の切り替え
                            // 触手攻撃、浮遊攻撃
                            if (GetSmallPartsCount() >= 7)
                            {
                                LevitationAttack();    // 攻撃行動の切り替え
                                m_waitRequest = true;

                            }
                            else
                            {
                                ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.5f));
                            }
                        }
                        else
                        {
                            ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030738));
                        }
                        m_AttackCount++;
                        break;
                    }
                    // ターゲットが遠距離にいる
                    else
                    {
                        // Not counted, so stage 1 waits until the target is within 15 units.
                        ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                        break;
                    }
                }

                // Reached after three counted attacks.
                ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                SetActState(2);
                m_AttackCount = 0;
                break;

            case 2:
                // The cannon fires before the next stage is picked.
                CannonAttackUp(GetTargetObjectDirection());

                // With Ship01 and Ship03 both gone the phase restarts at stage 0 instead of ending
                // through stage 3.
                if (!CheckParts(parts.Ship01) && !CheckParts(parts.Ship03))
                {
                    // 船底がない場合は登場アニメーションから
                    SetActState(0);
                    m_AttackCount = 0;
                }
                else
                {
                    SetActState(3);
                    m_AttackCount = 0;
                }
                break;

            case 3:
                // _2030730 closes the phase and hands over to TentaclesInside, where
                // SetCharacterState turns small-part damage collision off.
                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030730));
                SetCharacterState(characterState.TentaclesInside);
                m_AttackCount = 0;
                break;
        }
    }
    #endregion

    #region 第三形態
    /// <summary>
    /// 基本行動
    /// </summary>
    public void BaseAction_3()
    {
        // Same pause mechanism as BaseAction_2.
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(2.5f, 3.0f));
            m_waitRequest = false;
        }

        // Stage 1 always returns to stage 0, so this phase loops between its two stages until a
        // ship death or a finished recovery chain changes the state.
        switch (m_StatePoint)
        {
            case 0:
                // The _2030734 opener runs only when m_AttackCount is 0; the next call has a
                // Probability(40) chance to attack, else waits 2.5–3.0 seconds.
                if (m_AttackCount == 0)
                {
                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030734));
                    m_AttackCount++;
                    m_waitRequest = true;
                }
                else
                {
                    if (Probability(40))
                    {
                        // With 7 or more tentacles: Probability(40) for _2030761, else _2030762;
                        // with fewer: _2030765.
                        if (GetSmallPartsCount() >= 7)
                        {
                            if (Probability(40))
                            {
                                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030761));
                            }
                            else
                            {
                                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030762));
                            }
                        }
                        else
                        {
                            ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030765));
                        }
                    }
                    else
                    {
                        ActivateWaitAI(UnityEngine.Random.Range(2.5f, 3.0f));
                    }
                    m_AttackCount = 0;
                    SetActState(1);
                }
                break;

            case 1:
                // Bands: under 8, 8–15, and beyond 15.
                if (TargetDistance < 8.0f)
                {
                    m_waitRequest = true;
                    // This test is strictly greater than 5, so exactly 5 tentacles is not enough
                    // here, unlike the >= 5 checks elsewhere.
                    if (GetSmallPartsCount() > 5)
                    {
                        ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030761));
                        m_waitRequest = true;
                    }
                    else
                    {
                        ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                    }
                }
                else if (TargetDistance < 15.0f)
                {
                    DIRECTION? direction = GetTargetObjectDirection();
                    if (direction == DIRECTION.LEFT)
                    {
                        // Only when m_AttackCount is exactly 1; the break skips the return to
                        // stage 0 below.
                        if (m_AttackCount == 1)
                        {
                            ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030765));
                            m_AttackCount++;
                            break;
                        }
                        if (GetSmallPartsCount() >= 7)
                        {
                            ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030762));
                        }
                        else
                        {
                            ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                        }
                        // The count is reset after the left-side choice.
                        m_AttackCount = 0;
                    }
                    else
                    {
                        ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030760));
                    }
                }
                else
                {
                    ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
                }
                // Every other path through stage 1 returns to stage 0.
                SetActState(0);
                break;
        }
    }
    #endregion

    /// <summary>
    /// Diving phase, one stage per decision: _2030709, then a 5–7 second wait, then _2030700 and
    /// the switch to Tentacles. It has no pause flag and no distance checks.
    /// </summary>
    public void UnderwaterNavigation()
    {
        switch (m_StatePoint)
        {
            case 0:
                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030709));
                SetActState(1);
                break;

            case 1:
                ActivateWaitAI(UnityEngine.Random.Range(5.0f, 7.0f));
                SetActState(2);
                break;

            case 2:
                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030700));
                SetCharacterState(characterState.Tentacles);
                break;
        }
    }

    /// <summary>
    /// 回復行動を開始
    /// </summary>
    public void StartRecoveryAction()
    {
        // Clearing the countdown first keeps OnActiveActionEnd from restarting recovery while the
        // chain runs; later tentacle deaths in NPCDeadEvent can set it again.
        m_Counter = null;

        // The first skill depends on the phase, and the recorded step later decides whether the
        // chain ends with _2030759 or _2030758.
        if (m_CharacterState == characterState.TentaclesInside)
        {
            ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030711));
            SetRecoveryActionState(recoveryActionState._2030711);

        }
        else
        {
            ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030739));
            SetRecoveryActionState(recoveryActionState._2030739);
        }
    }

    /// <summary>
    /// 待機行動
    /// </summary>
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
    }

    /// <summary>
    /// ダメージイベント
    /// </summary>
    /// <param name="attackerUID">攻撃した人のオブジェクトID</param>
    /// <param name="damage">受けたダメージ</param>
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Hate grows by a tenth of the damage using integer division: 95 damage adds 9, and
        // anything under 10 adds nothing.
        AddHate(attackerUID, (int)damage / 10);
    }
    #endregion

    #region Utils
    /// <summary>
    /// AIのステートを変更する
    /// </summary>
    /// <param name="state">ステート番号</param>
    private void SetActState(int state)
    {
        // Written through to private param index 1 so Start can resume at this stage.
        m_StatePoint = state;
        SetPrivateParam(ActStateIndex, m_StatePoint);
    }

    private void SetCharacterState(characterState state)
    {
        // The stage is reset to 0 even when the state stays the same.
        SetActState(0);
        // Collision is toggled only on an actual change; small-part damage is off only in
        // TentaclesInside.
        if (m_CharacterState != state)
        {
            // 状態によって触手の部分破壊判定をON
            SwtichEnableSmallPartDamageCollision(state != characterState.TentaclesInside);
        }

        m_CharacterState = state;
        SetPrivateParamForShort(2, 0, (short)m_CharacterState);
    }

    private void SetRecoveryActionState(recoveryActionState state)
    {
        m_RecoveryActionState = state;
        // Saved to short slot (2, 1) so Start can restore the chain step.
        SetPrivateParamForShort(2, 1, (short)state);
    }

    /// <summary>
    /// 部位の削れ状態取得
    /// </summary>
    /// <param name="pt">部位</param>
    /// <returns>true:健在</returns>
    private bool CheckParts(parts pt)
    {
        // A part is present while its current HP is above 0; the enum value is the key into
        // battleData.Parts.
        return battleData.Parts[(uint)pt].NowHp > 0;
    }

    /// <summary>
    /// 小部分の数をカウント
    /// </summary>
    private int GetSmallPartsCount()
    {
        // Counts down from 10 for each tentacle (indices 0–9) with no HP, giving 0–10. With parts
        // 2 and 7 destroyed the result is 8.
        int result = 10;
        for (int i = 0; i <= 9; ++i)
        {
            if (!CheckParts((parts)i))
            {
                result -= 1;
            }
        }
        return result;
    }

    private SKILL_DATA GetSkillDirect(krakenSkill krakenSkill)
    {
        // The enum value is used directly as the skill ID.
        return SkillTableHelper.GetSkillData((uint)krakenSkill);
    }

    /// <summary>
    /// 左右からの触手
    /// </summary>
    public void TentacleAttackSide()
    {
        // Needs at least 5 living tentacles; otherwise a short wait stands in.
        if (GetSmallPartsCount() >= 5)
        {
            // Left and right each get their own skill; null or any other direction falls through
            // to the middle one.
            DIRECTION? direction = GetTargetObjectDirection();
            if (direction == DIRECTION.LEFT)
            {
                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.TentaclesFromBelowLeft));
            }
            else if (direction == DIRECTION.RIGHT)
            {
                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.TentaclesFromBelowRight));
            }
            else
            {
                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.TentaclesFromBelowMiddle));
            }
        }
        else
        {
            ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
        }
    }

    /// <summary>
    /// 触手攻撃、浮遊攻撃
    /// </summary>
    public void LevitationAttack()
    {
        // Bands: under 8.5 tries _2030735 with at least 5 tentacles; under 20 chooses by side,
        // left needing 7 tentacles for _2030736 and right using HipAttack; 20 or more only waits.
        if (TargetDistance < 8.5f)
        {
            if (GetSmallPartsCount() >= 5)
            {
                // 触手攻撃、浮遊攻撃攻撃
                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030735));
            }
            else
            {
                ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
            }
        }
        else if (TargetDistance < 20f)
        {
            DIRECTION? direction = GetTargetObjectDirection();
            if (direction == DIRECTION.LEFT)
            {
                if (GetSmallPartsCount() >= 7)
                {
                    // 触手攻撃、浮遊攻撃
                    ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill._2030736));
                }
                else
                {
                    ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
                }
            }
            else
            {
                ActivateSkillAttackAsIsAI(GetSkillDirect(krakenSkill.HipAttack));
            }
        }
        else
        {
            ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
        }
    }

    /// <summary>
    /// 大砲攻撃（上側）
    /// </summary>
    private void CannonAttackUp(DIRECTION? direction)
    {
        // Integer Random.Range excludes the maximum, so this is 0–99: 0–30 (31%) picks the group's
        // first skill, 31–35 (5%) the second, 36–99 (64%) the third.
        int cannonMode = UnityEngine.Random.Range(0, 100);
        // The aim point is 6 units to the right when the target is on the left, and 6 units to the
        // left for any other direction, null included.
        Vector3 position = CachedTransform.position + ((direction == DIRECTION.LEFT ? Vector3.right : Vector3.left) * 6.0f);
        // Stays null when Ship01 and Ship02 are both gone, which leads to the wait below; Ship03
        // has no effect on the choice.
        SKILL_DATA skill = null;

        // ２つ船部分が健在だった場合
        if (CheckParts(parts.Ship01) && CheckParts(parts.Ship02))
        {
            if (cannonMode <= 30)
            {
                // The target on the left selects the UpLeft ID, any other direction the UpRight
                // ID; every group follows this rule.
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_UpLeft_2030749 : krakenSkill.Cannon_UpRight_2030740);
            }
            else if (cannonMode <= 35)
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_UpLeft_2030750 : krakenSkill.Cannon_UpRight_2030741);
            }
            else
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_UpLeft_2030751 : krakenSkill.Cannon_UpRight_2030742);
            }
        }
        // 片方のみ船部分が健在だった場合
        else if (CheckParts(parts.Ship01))
        {
            if (cannonMode <= 30)
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_UpLeft_2030752 : krakenSkill.Cannon_UpRight_2030743);
            }
            else if (cannonMode <= 35)
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_UpLeft_2030753 : krakenSkill.Cannon_UpRight_2030744);
            }
            else
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_UpLeft_2030754 : krakenSkill.Cannon_UpRight_2030745);
            }
        }
        else if (CheckParts(parts.Ship02))
        {
            if (cannonMode <= 30)
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_UpLeft_2030755 : krakenSkill.Cannon_UpRight_2030746);
            }
            else if (cannonMode <= 35)
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_UpLeft_2030756 : krakenSkill.Cannon_UpRight_2030747);
            }
            else
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_UpLeft_2030757 : krakenSkill.Cannon_UpRight_2030748);
            }
        }

        if (skill != null)
        {
            // Uses a position-targeted attack aimed at the computed point instead of
            // ActivateSkillAttackAsIsAI.
            SetActiveAction(new AISkillAttackForPosition(skill, position));
        }
        else
        {
            ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
        }
    }

    /// <summary>
    /// 大砲攻撃（下側）
    /// </summary>
    private void CannonAttackDown(DIRECTION? direction)
    {
        // Same roll and 31/5/64 split as CannonAttackUp, using the Down skill groups.
        int cannonMode = UnityEngine.Random.Range(0, 100);
        Vector3 position = CachedTransform.position + ((direction == DIRECTION.LEFT ? Vector3.right : Vector3.left) * 6.0f);
        // Null when neither Ship01 nor Ship02 survives, which gives the fallback wait below.
        SKILL_DATA skill = null;

        // ２つ船部分が健在だった場合
        if (CheckParts(parts.Ship01) && CheckParts(parts.Ship02))
        {
            if (cannonMode <= 30)
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_DownLeft_2030721 : krakenSkill.Cannon_DownRight_2030712);
            }
            else if (cannonMode <= 35)
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_DownLeft_2030722 : krakenSkill.Cannon_DownRight_2030713);
            }
            else
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_DownLeft_2030723 : krakenSkill.Cannon_DownRight_2030714);
            }
        }
        // 片方のみ船部分が健在だった場合
        else if (CheckParts(parts.Ship01))
        {
            if (cannonMode <= 30)
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_DownLeft_2030724 : krakenSkill.Cannon_DownRight_2030715);
            }
            else if (cannonMode <= 35)
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_DownLeft_2030725 : krakenSkill.Cannon_DownRight_2030716);
            }
            else
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_DownLeft_2030726 : krakenSkill.Cannon_DownRight_2030717);
            }
        }
        else if (CheckParts(parts.Ship02))
        {
            if (cannonMode <= 30)
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_DownLeft_2030727 : krakenSkill.Cannon_DownRight_2030718);
            }
            else if (cannonMode <= 35)
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_DownLeft_2030728 : krakenSkill.Cannon_DownRight_2030719);
            }
            else
            {
                skill = GetSkillDirect((direction == DIRECTION.LEFT) ? krakenSkill.Cannon_DownLeft_2030729 : krakenSkill.Cannon_DownRight_2030720);
            }
        }

        if (skill != null)
        {
            // Position-targeted like CannonAttackUp, at the same 6-unit offset.
            SetActiveAction(new AISkillAttackForPosition(skill, position));
        }
        else
        {
            ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.4f));
        }
    }
    #endregion

    #region event
    /// <summary>
    /// 削れ部分が破壊された時に呼ばれるイベント
    /// </summary>
    /// <param name="npcobjectid">破壊されたNPCのオブジェクトID</param>
    private void NPCDeadEvent(uint npcobjectid)
    {
        // The position in the enumeration of battleData.Parts.Values is taken as the parts index,
        // so this relies on the values coming out in parts order, with 10–12 as ships.
        int idx = 0;
        // The event fires for every NPC death; only an entry whose ObjectID matches acts, and the
        // loop still runs to the end after a match.
        foreach (BattleData data in battleData.Parts.Values)
        {
            if (data.ObjectID == npcobjectid)
            {
                // A ship loss sets Broken and resets the stage; the next decision waits and
                // returns to Tentacles, or switches to ShipPartsMissing when all three ships are
                // gone.
                if (idx == 10 || idx == 11 || idx == 12)
                {
                    // 船破壊
                    SetCharacterState(characterState.Broken);
                }
                else
                {
                    // 触手削れ
                    int count = GetSmallPartsCount();
                    // The count is taken after this loss and sets how soon recovery starts: 5 or
                    // fewer left caps the countdown at 3 seconds, 6–8 left at 60, and Mathf.Min
                    // keeps any shorter countdown already running. With 40 seconds left and 7
                    // remaining, min(40, 60) keeps 40; with 4 remaining it drops to 3.
                    if (count <= 5)
                    {
                        m_Counter = Mathf.Min(m_Counter ?? 3.0f, 3.0f);
                    }
                    else if (count < 9)
                    {
                        m_Counter = Mathf.Min(m_Counter ?? 60.0f, 60.0f);
                    }
                    else
                    {
                        // With 9 or more tentacles left the countdown is set to 120 seconds
                        // outright, replacing even a shorter one.
                        m_Counter = 120.0f;
                    }
                }
            }
            ++idx;
        }
    }

    protected override void Update()
    {
        base.Update();

        // Decremented only while a countdown exists; it can go below zero and is acted on at the
        // next OnActiveActionEnd.
        if (m_Counter != null)
        {
            m_Counter -= Time.deltaTime;
        }
    }
    #endregion
}
