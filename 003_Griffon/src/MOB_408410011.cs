/*
 * Drives a troll boss through eleven AI states, each backed by a behaviour tree built once in
 * Start; the angry instant-death and angry cancel states reuse the normal trees. Each Update first
 * applies overriding transitions: turning angry at half body HP, cancelling an instant-death
 * attack after heavy damage, or starting one on the ground once a battle-time threshold has
 * passed. It then ticks the current tree and, when the tree reports FAILURE, moves to the next
 * state in a fixed cycle. The state, running node ID, request and done flags and the HP at attack
 * start are mirrored into private params, so Start can resume from them.
 */
using GriffonData;
using System;
using System.Collections.Generic;
using UnityEngine;
using Griffon.Models;
using BehaviourTreeAI;

/// <summary>
/// Specialises MOB_Troll; the fields that track AI progress are written through to private params
/// whenever they change.
/// </summary>
internal class MOB_408410011 : MOB_Troll
{
  #region Private Param Index
  // 0: 本気攻撃の要求・実行済みフラグ(BIT)
  private const int BIT_PRIVATE_PARAM_INDEX = 0;
  // int16 0: 行動状態
  // int16 1: 実行中のノードID
  private const int AI_STATE_PRIVATE_PARAM_INDEX = 1;
  // 本気攻撃開始時のHP
  private const int START_INSTANT_DEATH_ATTACK_HP_PARAM_INDEX = 2;
  #endregion

  /// <summary>
  /// Skill table IDs; GetSkillDirect casts a member to uint and looks it up through
  /// SkillTableHelper.
  /// </summary>
  private enum LimitedTrollSkill : uint
  {
    NEAR_ROCK_DROP_1 = 2084114,
    NEAR_ROCK_DROP_2 = 2084116,
    NEAR_ROCK_DROP_3 = 2084117,
    FAR_ROCK_DROP_1 = 2084117,
    FAR_ROCK_DROP_2 = 2084118,
    FAR_ROCK_DROP_3 = 2084119,
    ROCK_SMASH = 2084113,
    ROLL = 2084102,
    ROCK_SMASH_UNDERGROUND = 2084120,
    ROCK_DROP_UNDERGROUND = 2084121,
    FRONT_CHARGE = 2084122,
    BACK_CHARGE = 2084123,
    GROUND_TO_UNDERGROUND = 2084124,
    GROUND_TO_DIVING = 2084125,
    UNDERGROUND_TO_GROUND = 2084126,
    UNDERGROUND_TO_DIVING = 2084127,
    DIVING_TO_GROUND = 2084128,
    DIVING_TO_UNDERGROUND = 2084129,
    ANGRY = 2084130,
    CANCEL_INSTANT_DEATH_ATTACK = 2084131,
  }


  private const uint NUM_PARTS = 4;
  
  /// <summary>
  /// State indices into m_behaviourTrees: 0 to 3 form the normal phase and 4 to 10 the angry phase,
  /// a split Update relies on when it tests m_curAIState below 4.
  /// </summary>
  private const uint NORMAL_GROUND = 0;
  private const uint NORMAL_UNDERGROUND = 1;
  private const uint NORMAL_INSTANT_DEATH_ATTACK = 2;
  private const uint NORMAL_CANCEL_INSTANT_DEATH_ATTACK = 3;
  /// <summary>
  /// Transitional states that play the angry skill; when their tree fails, both lead to
  /// ANGRY_GROUND.
  /// </summary>
  private const uint ANGRY_TRANSITION_NORMAL = 4;
  private const uint ANGRY_TRANSITION_UNDERGROUND_TO_GROUND = 5;
  private const uint ANGRY_GROUND = 6;
  private const uint ANGRY_UNDERGROUND = 7;
  private const uint ANGRY_DIVING = 8;
  private const uint ANGRY_INSTANT_DEATH_ATTACK = 9;
  private const uint ANGRY_CANCEL_INSTANT_DEATH_ATTACK = 10;

  /// <summary>
  /// Size of m_behaviourTrees; must stay one above the largest state index.
  /// </summary>
  private const uint NUM_STATES = 11;

  /// <summary>
  /// Length of the request and done arrays and of m_instantDeathAttackTime; with the +4 and +3
  /// offsets it fixes the param bits in use at 4 to 9.
  /// </summary>
  private const uint NUM_INSTANT_DEATH_ATTACKS = 3;

  /// <summary>
  /// Index of the active tree; SetAIState mirrors it to slot 0 of AI_STATE_PRIVATE_PARAM_INDEX.
  /// </summary>
  private uint m_curAIState;
  private BaseNode[] m_behaviourTrees = new BaseNode[NUM_STATES];
  private AISkillAttackAsIs m_nearRockDropSkillAI_1;
  private AISkillAttackAsIs m_nearRockDropSkillAI_2;
  private AISkillAttackAsIs m_nearRockDropSkillAI_3;
  private AISkillAttackAsIs m_farRockDropSkillAI_1;
  private AISkillAttackAsIs m_farRockDropSkillAI_2;
  private AISkillAttackAsIs m_farRockDropSkillAI_3;
  private AISkillAttackAsIs m_rockSmashSkillAI;
  private AISkillAttackAsIs m_rockSmashUndergroundSkillAI;
  private AISkillAttackAsIs m_rockDropUndergroundSkillAI;
  private AISkillAttackAsIs m_frontChargeSkillAI;
  private AISkillAttackAsIs m_backChargeSkillAI;
  private AISkillAttackAsIs m_groundToUndergroundSkillAI;
  private AISkillAttackAsIs m_undergroundToGroundSkillAI;
  private AISkillAttackAsIs m_undergroundToDivingSkillAI;
  private AISkillAttackAsIs m_divingToGroundSkillAI;
  private AISkillAttackAsIs m_angrySkillAI;
  private AISkillAttackAsIs m_cancelInstantDeathAttackSkill;
  /// <summary>
  /// A single AIWait instance placed into every wait node of every tree; InitializeSkills
  /// re-initialises it once with a value drawn from 2.5 to 3.0.
  /// </summary>
  private AIWait m_waitBehaviourAction = new AIWait(1.0f);

  private BattleTime m_battleTime = null;
  /// <summary>
  /// Total HP (body plus parts) captured on entry to an instant-death state.
  /// </summary>
  private int m_startInstantDeathAttackHP;
  /// <summary>
  /// Index i in both arrays pairs with m_instantDeathAttackTime[i]: a request is raised when that
  /// time has passed, and marked done when a ground state consumes it.
  /// </summary>
  private bool[] m_instantDeathAttackReq = new bool[NUM_INSTANT_DEATH_ATTACKS];
  private bool[] m_instantDeathAttackDone = new bool[NUM_INSTANT_DEATH_ATTACKS];

  // バトル開始から1分50秒後、3分0秒後、4分30秒後
  private readonly uint[] m_instantDeathAttackTime = new uint[] { 110U, 180U, 270U };

  /// <summary>
  /// Order matters: the trees must exist before the restored node ID is applied to the restored
  /// state's tree.
  /// </summary>
  public override void Start()
  {
    base.Start();
    ObjectStateCtrl.IsFreeRotateMode = true;

    InitializeSkills();
    InitializeBehaviourTrees();

    // Resume the persisted state and the node that was running inside its tree.
    m_curAIState = (uint)GetPrivateParamForShort(AI_STATE_PRIVATE_PARAM_INDEX, 0);
    uint node = (uint)GetPrivateParamForShort(AI_STATE_PRIVATE_PARAM_INDEX, 1);
    m_behaviourTrees[m_curAIState].CheckAndSetRunningNode(node);

    // 本気攻撃の条件リセット
    for (int instantDeathAttackIndex = 0; instantDeathAttackIndex < NUM_INSTANT_DEATH_ATTACKS; instantDeathAttackIndex++)
    {
      // Offset 4 matches SetInstantDeathAttackReq, and done flags sit 3 bits higher; for example,
      // attack 2 reads request bit 6 and done bit 9.
      int index = instantDeathAttackIndex + 4;
      m_instantDeathAttackReq[instantDeathAttackIndex] = GetPrivateParamForBit(BIT_PRIVATE_PARAM_INDEX, index);
      m_instantDeathAttackDone[instantDeathAttackIndex] = GetPrivateParamForBit(BIT_PRIVATE_PARAM_INDEX, index + 3);
    }

    // Elapsed battle time from this object drives UpdateInstantDeathReq.
    m_battleTime = BattleTime.LengthOfGame;
    // Restoring the HP baseline lets a cancel check that was in progress continue after a restart.
    m_startInstantDeathAttackHP = GetPrivateParam(START_INSTANT_DEATH_ATTACK_HP_PARAM_INDEX);
  }

  protected override void Update()
  {
    base.Update();

    // While dead or paused nothing runs, not even the current tree.
    if (battleData.IsDead || Pause)
    {
      return;
    }

    // Uses body HP only, compared as a double: with MaxHp 80000 it fires at NowHp 40000 or below.
    // Only states 0 to 3 reach it; the two instant-death states match too but have no case, so
    // they keep running until their tree fails back to NORMAL_GROUND, and the switch fires on a
    // later frame. While this branch is taken, the else branch with its cancel and timer checks
    // does not run.
    if (m_curAIState < (NORMAL_CANCEL_INSTANT_DEATH_ATTACK + 1) && battleData.NowHp <= 0.5 * battleData.MaxHp)
    {
      switch (m_curAIState)
      {
        case NORMAL_GROUND: SetAIState(ANGRY_TRANSITION_NORMAL); break;
        case NORMAL_UNDERGROUND: SetAIState(ANGRY_TRANSITION_UNDERGROUND_TO_GROUND); break;
      }
    } else
    {
      if (m_curAIState == NORMAL_INSTANT_DEATH_ATTACK || m_curAIState == ANGRY_INSTANT_DEATH_ATTACK)
      {
        // Total HP includes every part, so damage to any part counts. Example: a baseline of
        // 150000 and a current total of 129000 is a drop of 21000, which exceeds 20000 and cancels
        // the attack.
        int totalHp = GetTotalHP();
        if (m_startInstantDeathAttackHP - totalHp > 20000)
        {
          if (m_curAIState == NORMAL_INSTANT_DEATH_ATTACK)
            SetAIState(NORMAL_CANCEL_INSTANT_DEATH_ATTACK);
          else
            SetAIState(ANGRY_CANCEL_INSTANT_DEATH_ATTACK);
        }
      } else
      {
        // Requests are raised in every state other than the instant-death ones, but only the two
        // ground states below consume them.
        UpdateInstantDeathReq();

        if (m_curAIState == NORMAL_GROUND || m_curAIState == ANGRY_GROUND)
        {
          bool setNext = false;
          // Every pending request is marked done in one pass, so if two thresholds passed away
          // from the ground (for example both 110 s and 180 s by 200 s), one instant-death attack
          // covers both.
          for (uint i = 0; i < NUM_INSTANT_DEATH_ATTACKS; i++)
          {
            if (m_instantDeathAttackReq[i] && !m_instantDeathAttackDone[i])
            {
              SetInstantDeathAttackDone(i, true);
              setNext = true;
            }
          }

          if (setNext)
          {
            if (m_curAIState == NORMAL_GROUND)
              SetAIState(NORMAL_INSTANT_DEATH_ATTACK);
            else
              SetAIState(ANGRY_INSTANT_DEATH_ATTACK);
          }
        }
      }
    }

    // The tree is reset and ticked every frame; a FAILURE status is what advances the state
    // machine below.
    BehaviourTreeResult result = m_behaviourTrees[m_curAIState].ResetAndUpdateBehaviour();
    if (result.Status == BehaviourTreeStatus.FAILURE)
    {
      // Normal phase alternates ground and underground; angry phase cycles ground, underground,
      // diving, ground; instant-death, cancel and transition states return to their phase's ground
      // state.
      switch (m_curAIState)
      {
        case NORMAL_GROUND: SetAIState(NORMAL_UNDERGROUND); break;
        case NORMAL_UNDERGROUND: SetAIState(NORMAL_GROUND); break;
        case NORMAL_INSTANT_DEATH_ATTACK:
        case NORMAL_CANCEL_INSTANT_DEATH_ATTACK: SetAIState(NORMAL_GROUND); break;
        case ANGRY_TRANSITION_NORMAL: SetAIState(ANGRY_GROUND); break;
        case ANGRY_TRANSITION_UNDERGROUND_TO_GROUND: SetAIState(ANGRY_GROUND); break;
        case ANGRY_GROUND: SetAIState(ANGRY_UNDERGROUND); break;
        case ANGRY_UNDERGROUND: SetAIState(ANGRY_DIVING); break;
        case ANGRY_DIVING: SetAIState(ANGRY_GROUND); break;
        case ANGRY_INSTANT_DEATH_ATTACK:
        case ANGRY_CANCEL_INSTANT_DEATH_ATTACK: SetAIState(ANGRY_GROUND); break;
      }
    }
    
    // Persist the running node so Start can resume inside the tree.
    SetPrivateParamForShort(AI_STATE_PRIVATE_PARAM_INDEX, 1, (short)result.RunningActionNodeID);
  }

  /// <summary>
  /// Thresholds are ascending, so the loop stops at the first one not yet passed; CompareTo above 0
  /// means strictly later. Example: at 200 s elapsed, requests 0 and 1 are set and the loop breaks
  /// at 270 s. Flags already set are not rewritten, which avoids repeated param writes.
  /// </summary>
  private void UpdateInstantDeathReq()
  {
    for (uint i = 0; i < NUM_INSTANT_DEATH_ATTACKS; i++)
    {
      if (m_battleTime.NowElapsedTime.CompareTo(new TimeSpan(0, 0, (int)m_instantDeathAttackTime[i])) > 0)
      {
        if (!m_instantDeathAttackReq[i])
        {
          SetInstantDeathAttackReq(i, true);
        }
      } else
      {
        break;
      }
    }
  }

  /// <summary>
  /// Every state change goes through here: the target tree is initialised, the state is persisted
  /// with its node ID reset to 0, and the movement mode is chosen (FLY underground and for the
  /// underground-to-ground transition, FLY2 when diving, IDLE otherwise). Entering an instant-death
  /// state also snapshots total HP as the cancel baseline.
  /// </summary>
  private void SetAIState(uint state)
  {
    m_curAIState = state;
    BaseNode node = m_behaviourTrees[m_curAIState];
    node.Init();

    SetPrivateParamForShort(AI_STATE_PRIVATE_PARAM_INDEX, 0, (short)state);
    SetPrivateParamForShort(AI_STATE_PRIVATE_PARAM_INDEX, 1, 0);

    MOVEMODE newMoveMode = MOVEMODE.IDLE;
    switch (m_curAIState)
    {
      case NORMAL_UNDERGROUND: newMoveMode = MOVEMODE.FLY; break;
      case ANGRY_TRANSITION_UNDERGROUND_TO_GROUND: newMoveMode = MOVEMODE.FLY; break;
      case ANGRY_UNDERGROUND: newMoveMode = MOVEMODE.FLY; break;
      case ANGRY_DIVING: newMoveMode = MOVEMODE.FLY2; break;

      case NORMAL_INSTANT_DEATH_ATTACK:
      case ANGRY_INSTANT_DEATH_ATTACK:
        m_startInstantDeathAttackHP = GetTotalHP();
        SetPrivateParam(START_INSTANT_DEATH_ATTACK_HP_PARAM_INDEX, m_startInstantDeathAttackHP);
        break;
    }

    SwitchMoveMode(newMoveMode);
  }

  /// <summary>
  /// Updates the array and the persisted bit together so they stay in step; request i lives at bit
  /// i+4.
  /// </summary>
  private void SetInstantDeathAttackReq(uint index, bool req)
  {
    m_instantDeathAttackReq[index] = req;
    SetPrivateParamForBit(BIT_PRIVATE_PARAM_INDEX, (int)index + 4, req);
  }
  
  /// <summary>
  /// Done flag i lives at bit i+7, three above its request.
  /// </summary>
  private void SetInstantDeathAttackDone(uint index, bool done)
  {
    m_instantDeathAttackDone[index] = done;
    SetPrivateParamForBit(BIT_PRIVATE_PARAM_INDEX, (int)index + 4 + 3, done);
  }

  private SKILL_DATA GetSkillDirect(LimitedTrollSkill limitedTrollSkill)
  {
    return SkillTableHelper.GetSkillData((uint)limitedTrollSkill);
  }

  /// <summary>
  /// Must run before InitializeBehaviourTrees, which captures these instances in action nodes; one
  /// AISkillAttackAsIs per field is placed into every node that uses it.
  /// </summary>
  private void InitializeSkills()
  {
    m_nearRockDropSkillAI_1 = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.NEAR_ROCK_DROP_1));
    m_nearRockDropSkillAI_2 = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.NEAR_ROCK_DROP_2));
    m_nearRockDropSkillAI_3 = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.NEAR_ROCK_DROP_3));
    m_farRockDropSkillAI_1 = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.NEAR_ROCK_DROP_3));
    m_farRockDropSkillAI_2 = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.FAR_ROCK_DROP_2));
    m_farRockDropSkillAI_3 = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.FAR_ROCK_DROP_3));
    m_rockSmashSkillAI = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.ROCK_SMASH));
    m_rockSmashUndergroundSkillAI = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.ROCK_SMASH_UNDERGROUND));
    m_rockDropUndergroundSkillAI = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.ROCK_DROP_UNDERGROUND));
    m_frontChargeSkillAI = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.FRONT_CHARGE));
    m_backChargeSkillAI = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.BACK_CHARGE));
    m_groundToUndergroundSkillAI = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.GROUND_TO_UNDERGROUND));
    m_undergroundToGroundSkillAI = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.UNDERGROUND_TO_GROUND));
    m_undergroundToDivingSkillAI = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.UNDERGROUND_TO_DIVING));
    m_divingToGroundSkillAI = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.DIVING_TO_GROUND));
    m_angrySkillAI = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.ANGRY));
    m_cancelInstantDeathAttackSkill = new AISkillAttackAsIs(GetSkillDirect(LimitedTrollSkill.CANCEL_INSTANT_DEATH_ATTACK));
    m_waitBehaviourAction.Init(UnityEngine.Random.Range(2.5f, 3.0f));
  }

  /// <summary>
  /// Builds one tree per state; the angry instant-death and cancel slots reference the same node
  /// objects as the normal ones.
  /// </summary>
  private void InitializeBehaviourTrees()
  {
    m_behaviourTrees[NORMAL_GROUND] = CreateGroundMovement(
      m_farRockDropSkillAI_1, m_farRockDropSkillAI_2,
      m_nearRockDropSkillAI_1, m_nearRockDropSkillAI_2);
    m_behaviourTrees[NORMAL_UNDERGROUND] = CreateUndergroundMovement(5, m_undergroundToGroundSkillAI);
    m_behaviourTrees[NORMAL_INSTANT_DEATH_ATTACK] = CreateInstantDeathAttackMovement();
    m_behaviourTrees[NORMAL_CANCEL_INSTANT_DEATH_ATTACK] = CreateCancelInstantDeathAttackMovement();
    m_behaviourTrees[ANGRY_TRANSITION_NORMAL] = CreateAngryTransitionMovement(true);
    m_behaviourTrees[ANGRY_TRANSITION_UNDERGROUND_TO_GROUND] = CreateAngryTransitionMovement(false);

    m_behaviourTrees[ANGRY_GROUND] = CreateGroundMovement(
      m_farRockDropSkillAI_2, m_farRockDropSkillAI_3, 
      m_nearRockDropSkillAI_2, m_nearRockDropSkillAI_3);
    m_behaviourTrees[ANGRY_UNDERGROUND] = CreateUndergroundMovement(3, m_undergroundToDivingSkillAI);
    m_behaviourTrees[ANGRY_DIVING] = CreateAngryDivingMovement();
    m_behaviourTrees[ANGRY_INSTANT_DEATH_ATTACK] = m_behaviourTrees[NORMAL_INSTANT_DEATH_ATTACK];
    m_behaviourTrees[ANGRY_CANCEL_INSTANT_DEATH_ATTACK] = m_behaviourTrees[NORMAL_CANCEL_INSTANT_DEATH_ATTACK];

    // Every slot must be filled before this loop, since InitializeID is called on each entry.
    for (uint i = 0; i < NUM_STATES; i++)
    {
      m_behaviourTrees[i].InitializeID();
    }
  }

  /// <summary>
  /// Randomly picks a far or near sequence: wait, skill A, wait, skill A, wait, skill B, wait, then
  /// dig underground. The normal phase passes variants 1 and 2, the angry phase variants 2 and 3.
  /// </summary>
  private BaseNode CreateGroundMovement(
    AISkillAttackAsIs farRockDropSkill_0, AISkillAttackAsIs farRockDropSkill_1,
    AISkillAttackAsIs nearRockDropSkill_0, AISkillAttackAsIs nearRockDropSkill_1)
  {
    SequenceNode farAttackSequence = new SequenceNode(8);
    {
      farAttackSequence.SetChildNode(0, new ActionBehaviour(this, m_waitBehaviourAction));
      farAttackSequence.SetChildNode(1, new ActionBehaviour(this, farRockDropSkill_0));
      farAttackSequence.SetChildNode(2, new ActionBehaviour(this, m_waitBehaviourAction));
      farAttackSequence.SetChildNode(3, new ActionBehaviour(this, farRockDropSkill_0));
      farAttackSequence.SetChildNode(4, new ActionBehaviour(this, m_waitBehaviourAction));
      farAttackSequence.SetChildNode(5, new ActionBehaviour(this, farRockDropSkill_1));
      farAttackSequence.SetChildNode(6, new ActionBehaviour(this, m_waitBehaviourAction));
      farAttackSequence.SetChildNode(7, new ActionBehaviour(this, m_groundToUndergroundSkillAI));
    }

    SequenceNode nearAttackSequence = new SequenceNode(8);
    {
      nearAttackSequence.SetChildNode(0, new ActionBehaviour(this, m_waitBehaviourAction));
      nearAttackSequence.SetChildNode(1, new ActionBehaviour(this, nearRockDropSkill_0));
      nearAttackSequence.SetChildNode(2, new ActionBehaviour(this, m_waitBehaviourAction));
      nearAttackSequence.SetChildNode(3, new ActionBehaviour(this, nearRockDropSkill_0));
      nearAttackSequence.SetChildNode(4, new ActionBehaviour(this, m_waitBehaviourAction));
      nearAttackSequence.SetChildNode(5, new ActionBehaviour(this, nearRockDropSkill_1));
      nearAttackSequence.SetChildNode(6, new ActionBehaviour(this, m_waitBehaviourAction));
      nearAttackSequence.SetChildNode(7, new ActionBehaviour(this, m_groundToUndergroundSkillAI));
    }

    RandomSelectorNode movementSelector = new RandomSelectorNode(2);
    {
      movementSelector.SetChildNode(0, farAttackSequence);
      movementSelector.SetChildNode(1, nearAttackSequence);
    }

    return movementSelector;
  }

  /// <summary>
  /// Underground routine: wait, repeat the rock-drop selector numAttacks times (5 in the normal
  /// phase, 3 when angry), wait, then endSkill (surfacing in the normal phase, diving when angry).
  /// </summary>
  private BaseNode CreateUndergroundMovement(uint numAttacks, AISkillAttackAsIs endSkill)
  {
    RandomSelectorNode randomAttackSelector = new RandomSelectorNode(2);
    {
      randomAttackSelector.SetChildNode(0, new ActionBehaviour(this, m_rockSmashUndergroundSkillAI));
      // Only child 0 receives an explicit weight, 0.6.
      randomAttackSelector.SetProbability(0, 0.6f);
      randomAttackSelector.SetChildNode(1, new ActionBehaviour(this, m_rockDropUndergroundSkillAI));
    }

    // The random smash-or-drop choice runs only after this search has found a nearest living
    // enemy.
    FindNearestEnemy findNearestEnemy = new FindNearestEnemy(this, 1, 8.0f, ObjectStateController.IsAlive);
    FindObjectDecorator getTargetData = new FindObjectDecorator(randomAttackSelector, findNearestEnemy);

    // Gates the smash branch on CanDoRockSmash; if the gate or the search fails, the priority
    // selector falls back to a plain underground rock drop.
    GenericFuncDecorator checkRockSmash = new GenericFuncDecorator( getTargetData, "CanDoRockSmash", CanDoRockSmash);
    
    PrioritySelectorNode rockDropSelector = new PrioritySelectorNode(2);
    {
      rockDropSelector.SetChildNode(0, checkRockSmash);
      rockDropSelector.SetChildNode(1, new ActionBehaviour(this, m_rockDropUndergroundSkillAI));
    }

    SequenceNode attackSequence = new SequenceNode(4);
    {
      attackSequence.SetChildNode(0, new ActionBehaviour(this, m_waitBehaviourAction));
      LoopNode rockDropLoop = new LoopNode(rockDropSelector, numAttacks);
      {
        attackSequence.SetChildNode(1, rockDropLoop);
      }

      attackSequence.SetChildNode(2, new ActionBehaviour(this, m_waitBehaviourAction));
      attackSequence.SetChildNode(3, new ActionBehaviour(this, endSkill));
    }

    return attackSequence;
  }

  /// <summary>
  /// Diving routine: two random front or back charges separated by waits, then surfacing; the same
  /// chargeSelector instance fills both charge slots.
  /// </summary>
  private BaseNode CreateAngryDivingMovement()
  {
    RandomSelectorNode chargeSelector = new RandomSelectorNode(2);
    {
      chargeSelector.SetChildNode(0, new ActionBehaviour(this, m_frontChargeSkillAI));
      chargeSelector.SetChildNode(1, new ActionBehaviour(this, m_backChargeSkillAI));
    }
    SequenceNode movementSequence = new SequenceNode(6);
    {
      movementSequence.SetChildNode(0, new ActionBehaviour(this, m_waitBehaviourAction));
      movementSequence.SetChildNode(1, chargeSelector);
      movementSequence.SetChildNode(2, new ActionBehaviour(this, m_waitBehaviourAction));
      movementSequence.SetChildNode(3, chargeSelector);
      movementSequence.SetChildNode(4, new ActionBehaviour(this, m_waitBehaviourAction));
      movementSequence.SetChildNode(5, new ActionBehaviour(this, m_divingToGroundSkillAI));
    }

    return movementSequence;
  }


  /// <summary>
  /// Wait, then the rock smash skill; both phases use this tree.
  /// </summary>
  private BaseNode CreateInstantDeathAttackMovement()
  {
    SequenceNode instantDeathAttackSequence = new SequenceNode(2);
    {
      instantDeathAttackSequence.SetChildNode(0, new ActionBehaviour(this, m_waitBehaviourAction));
      instantDeathAttackSequence.SetChildNode(1, new ActionBehaviour(this, m_rockSmashSkillAI));
    }
    return instantDeathAttackSequence;
  }

  private BaseNode CreateCancelInstantDeathAttackMovement()
  {
    return new ActionBehaviour(this, m_cancelInstantDeathAttackSkill);
  }

  /// <summary>
  /// From the ground the angry skill plays at once; from underground the troll surfaces first and
  /// then plays it.
  /// </summary>
  private BaseNode CreateAngryTransitionMovement(bool isNormal)
  {
    if (isNormal)
    {
      return new ActionBehaviour(this, m_angrySkillAI);
    } else
    {
      SequenceNode sequence = new SequenceNode(2);
      sequence.SetChildNode(0, new ActionBehaviour(this, m_undergroundToGroundSkillAI));
      sequence.SetChildNode(1, new ActionBehaviour(this, m_angrySkillAI));
      return sequence;
    }
  }

  /// <summary>
  /// Body HP plus every entry in battleData.Parts; used only as the instant-death cancel baseline
  /// and for comparison against it.
  /// </summary>
  private int GetTotalHP()
  {
    int totalHP = battleData.NowHp;
    foreach (KeyValuePair<uint, BattleData> kv in battleData.Parts)
    {
      totalHP += kv.Value.NowHp;
    }
    return totalHP;
  }

  /// <summary>
  /// Both front-hand checks must pass before the underground smash branch may run.
  /// </summary>
  private bool CanDoRockSmash()
  {
    return CheckFrontLeftHands() && CheckFrontRightHands();
  }
}
