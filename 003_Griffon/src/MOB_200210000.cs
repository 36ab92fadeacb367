/*
 * Runs a boss enemy as eight numbered AI states, each backed by its own behaviour tree that Start
 * builds once from shared skill, wait and teleport actions. Update ticks the current state's tree
 * every living frame. When a tree returns SUCCESS, the next state is chosen: centre and side
 * patterns alternate, and in the angry phase the next state is picked at random. Once HP falls to
 * half or below during a normal state, control moves to the angry states. The current state and
 * the running node ID are kept in private params 1 and 2, so Start can resume the same tree node.
 */
using BehaviourTreeAI;
using GriffonData;
using Point = System.Tuple<System.Func<BattleData, bool>, System.Func<System.Func<BattleData, bool>, AIActionBase>, float>;
using System;
using UnityEngine;

/// <summary>
/// フレイムドレイク
/// </summary>
public class MOB_200210000 : AIBase
{
	/// <summary>
	/// Only m_teleportCenterAI uses the centre point. CreateSideMovement uses the left point with
	/// yaw 270 and the right point with yaw 90.
	/// </summary>
	Vector3 CENTER_POSITION = new Vector3(0f, 0f, -14f);
	Vector3 LEFT_POSITION = new Vector3(17f, 0f, 0f);
	Vector3 RIGHT_POSITION = new Vector3(-17f, 0f, 0f);

	/// <summary>
	/// Each value is a skill table ID, cast to uint by GetSkillDirect.
	/// </summary>
	private enum FireDragonSkill : uint
	{
		FIRE_BURST_CENTER = 2002100, // 火炎放射_中央
		FIRE_BURST_RIGHT  = 2002101, // 火炎放射_右
		FIRE_BURST_LEFT   = 2002102, // 火炎放射_左
		HEAVY_FIRE_BURST  = 2002103, // 火炎放射_超連射

		BLAZING_RAY_RIGHT = 2002110, // ブレイジング・ドラゴン・レイ
		BITE_RIGHT        = 2002111, // 噛みつき

		BLAZING_RAY_LEFT  = 2002120, // ブレイジング・ドラゴン・レイ
		BITE_LEFT         = 2002121, // 噛みつき

		CRUSH_CENTER      = 2002140, // はたく
		FLAME_BURST_CENTER= 2002141, // 中央爆炎

		METEOR_SUMMON_CENTER = 2002142,    // 中央隕石召喚
		FLY_UP_CENTER     = 2002180,    // 上昇_垂直
		FLY_UP_LEFT       = 2002181,    // 上昇_左
		FLY_UP_RIGHT      = 2002182,    // 上昇_右
		FLY_DOWN_CENTER   = 2002190,    // 降下_垂直
		FLY_DOWN_LEFT     = 2002191,    // 降下_左
		FLY_DOWN_RIGHT    = 2002192,    // 降下_右
		ANGRY_ACTION      = 2002193,    // 怒り行動
	}

	/// <summary>
	/// State numbers are indices into m_behaviourTrees and are also the values saved in private
	/// param 1. States 0 to 2 form the normal phase, and Update checks HP only while the state is
	/// below ANGRY_FLYUP_TELEPORT_FLYDOWN.
	/// </summary>
	private const uint NORMAL_CENTER = 0;
	private const uint NORMAL_LEFT = 1;
	private const uint NORMAL_RIGHT = 2;
	private const uint ANGRY_FLYUP_TELEPORT_FLYDOWN = 3;
	private const uint ANGRY_TRANSITION = 4;
	private const uint ANGRY_CENTER = 5;
	private const uint ANGRY_LEFT = 6;
	private const uint ANGRY_RIGHT = 7;
	/// <summary>
	/// Eight states in all; both loops over m_behaviourTrees and the array size depend on this
	/// count.
	/// </summary>
	private const uint NUM_STATES = ANGRY_RIGHT + 1;

	/// <summary>
	/// Written only by SetAIState, so the stored param and the reset of the new tree always go
	/// together with it.
	/// </summary>
	private uint m_curAIState;

	GriffonData.SKILL_DATA GetSkillDirect(FireDragonSkill fireDragonSkill)
	{
		return SkillTableHelper.GetSkillData((uint)fireDragonSkill);
	}

	/// <summary>
	/// Start creates each skill action once, and several trees share it. For example,
	/// m_fireBurstCenterSkillAI appears in the normal centre, angry transition and angry centre
	/// trees.
	/// </summary>
	AISkillAttackAsIs m_fireBurstCenterSkillAI;
	AISkillAttackAsIs m_fireBurstLeftSkillAI;
	AISkillAttackAsIs m_fireBurstRightSkillAI;
	AISkillAttackAsIs m_heavyFireBurstSkillAI;

	AISkillAttackAsIs m_biteLeftSkillAI;
	AISkillAttackAsIs m_biteRightSkillAI;

	AISkillAttackAsIs m_blazingRayLeftSkillAI;
	AISkillAttackAsIs m_blazingRayRightSkillAI;

	AISkillAttackAsIs m_angrySkillAI;

	AISkillAttackAsIs m_flyDownCenterSkillAI;
	AISkillAttackAsIs m_flyUpCenterSkillAI;
	AISkillAttackAsIs m_flyDownLeftSkillAI;
	AISkillAttackAsIs m_flyUpLeftSkillAI;
	AISkillAttackAsIs m_flyDownRightSkillAI;
	AISkillAttackAsIs m_flyUpRightSkillAI;

	AITeleport m_teleportCenterAI;

	/// <summary>
	/// Param slots are written as shorts. Slot 1 holds the state, and slot 2 holds the running
	/// action node ID of that state's tree.
	/// </summary>
	int ACT_STATE_PRIVATE_PARAM_INDEX = 1;
	int ACT_BEHAVIOUR_TREE_PRIVATE_PARAM_INDEX = 2;

	private BehaviourTreeAI.BaseNode[] m_behaviourTrees = new BehaviourTreeAI.BaseNode[NUM_STATES];

	public override void Start()
	{
		base.Start();

		ObjectStateCtrl.IsFreeRotateMode = true;

		NetworkMoveController moveCtrl = this.battleData.NetworkMoveCtrl;
		// All of these actions must be assigned before the Create calls below, because the tree
		// builders capture the field values at build time and would otherwise wrap nulls.
		m_teleportCenterAI = new AITeleport(CENTER_POSITION, 0.0f, this.gameObject, ObjectStateCtrl, moveCtrl);

		m_fireBurstCenterSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.FIRE_BURST_CENTER));
		m_fireBurstLeftSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.FIRE_BURST_LEFT));
		m_fireBurstRightSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.FIRE_BURST_RIGHT));
		m_heavyFireBurstSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.HEAVY_FIRE_BURST));

		m_biteLeftSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.BITE_LEFT));
		m_biteRightSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.BITE_RIGHT));

		m_blazingRayLeftSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.BLAZING_RAY_LEFT));
		m_blazingRayRightSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.BLAZING_RAY_RIGHT));

		m_angrySkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.ANGRY_ACTION));

		m_flyDownCenterSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.FLY_DOWN_CENTER));
		m_flyUpCenterSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.FLY_UP_CENTER));
		m_flyDownLeftSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.FLY_DOWN_LEFT));
		m_flyUpLeftSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.FLY_UP_LEFT));
		m_flyDownRightSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.FLY_DOWN_RIGHT));
		m_flyUpRightSkillAI = new AISkillAttackAsIs(GetSkillDirect(FireDragonSkill.FLY_UP_RIGHT));



		m_behaviourTrees[NORMAL_CENTER] = CreateNormalCenterMovement();

		// The side trees differ only in direction and wait length: 5.5 s in the normal phase and
		// 2.5 s in the angry phase (ANGRY_LEFT/RIGHT).
		m_behaviourTrees[NORMAL_LEFT] = CreateSideMovement(false, 5.5f);
		m_behaviourTrees[NORMAL_RIGHT] = CreateSideMovement(true, 5.5f);

		m_behaviourTrees[ANGRY_FLYUP_TELEPORT_FLYDOWN] = CreateAngryFlyUpTeleportFlyDownMovement();
		m_behaviourTrees[ANGRY_TRANSITION] = CreateAngryTransitionMovement();
		m_behaviourTrees[ANGRY_CENTER] = CreateAngryCenterMovement();

		m_behaviourTrees[ANGRY_LEFT] = CreateSideMovement(false, 2.5f);
		m_behaviourTrees[ANGRY_RIGHT] = CreateSideMovement(true, 2.5f);

		// InitializeID(0) runs on every tree before the saved running node is looked up by ID
		// below.
		for (uint i = 0; i < NUM_STATES; ++i)
		{
			m_behaviourTrees[i].InitializeID(0);
		}

		// Both saved values are read first, because SetAIState resets the node param to 0.
		uint state = (uint)GetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0);
		uint nodeId = (uint)GetPrivateParamForShort(ACT_BEHAVIOUR_TREE_PRIVATE_PARAM_INDEX, 0);
		// SetAIState also resets the tree and writes both params back, with the node param at 0.
		// The next Update then overwrites the node param from the tree's result.
		SetAIState(state);

		// Resumes the restored state's tree at the saved node instead of its first child.
		m_behaviourTrees[m_curAIState].CheckAndSetRunningNode(nodeId);
	}

	public override void OnDead()
	{
		base.OnDead();

		for (uint i = 0; i < NUM_STATES; ++i)
		{
			// Every tree is reset, not just the current one, so no state keeps a half-run
			// sequence.
			m_behaviourTrees[i].Init();
		}
	}

	// 敵攻撃
	protected override void Update()
	{
		base.Update();

		// A dead enemy ticks no tree and stops writing params.
		if (battleData.IsDead) return;    // すでに死亡

		if (m_curAIState < ANGRY_FLYUP_TELEPORT_FLYDOWN)
		{
			// For example, with MaxHp 1000 the switch happens at NowHp 500 or less. The change
			// interrupts the running tree mid-sequence, because SetAIState re-initialises the new
			// tree.
			if (battleData.NowHp <= 0.5 * battleData.MaxHp)
			{
				// ANGRY_TRANSITION has no teleport or fly-down of its own. The side states
				// therefore pass through ANGRY_FLYUP_TELEPORT_FLYDOWN first, which moves the
				// dragon to the centre point.
				switch (m_curAIState)
				{
					case NORMAL_CENTER:
						SetAIState(ANGRY_TRANSITION);
						break;
					case NORMAL_LEFT:
						SetAIState(ANGRY_FLYUP_TELEPORT_FLYDOWN);
						break;
					case NORMAL_RIGHT:
						SetAIState(ANGRY_FLYUP_TELEPORT_FLYDOWN);
						break;
				}
			}
		}

		// A state change made just above takes effect in this same frame.
		BehaviourTreeAI.BehaviourTreeResult result = m_behaviourTrees[m_curAIState].ResetAndUpdateBehaviour();
		if (result.Status == BehaviourTreeAI.BehaviourTreeStatus.SUCCESS)
		{
			// Any status other than SUCCESS keeps the current state. In the angry phase a side
			// state never repeats itself: left goes to centre or right, and right goes to centre
			// or left.
			switch (m_curAIState)
			{
				case NORMAL_CENTER:
					RandomizeAIStates(NORMAL_LEFT, NORMAL_RIGHT);
					break;
				case NORMAL_LEFT:
					SetAIState(NORMAL_CENTER);
					break;
				case NORMAL_RIGHT:
					SetAIState(NORMAL_CENTER);
					break;
				case ANGRY_FLYUP_TELEPORT_FLYDOWN:
					SetAIState(ANGRY_TRANSITION);
					break;
				case ANGRY_TRANSITION:
					RandomizeAIStates(ANGRY_LEFT, ANGRY_RIGHT);
					break;
				case ANGRY_CENTER:
					RandomizeAIStates(ANGRY_LEFT, ANGRY_RIGHT);
					break;
				case ANGRY_LEFT:
					RandomizeAIStates(ANGRY_CENTER, ANGRY_RIGHT);
					break;
				case ANGRY_RIGHT:
					RandomizeAIStates(ANGRY_CENTER, ANGRY_LEFT);
					break;
			}
		}

		// Saved every living frame, so a restart can resume the tree at this node through
		// CheckAndSetRunningNode in Start.
		SetPrivateParamForShort(ACT_BEHAVIOUR_TREE_PRIVATE_PARAM_INDEX, 0, (short)result.RunningActionNodeID);
	}

	private void RandomizeAIStates(params uint[] states)
	{
		// The integer Random.Range excludes its maximum, so the index lies in 0 to Length-1. With
		// the two states every caller passes, each has a 50% chance.
		int index = UnityEngine.Random.Range(0, states.Length);
		SetAIState(states[index]);
	}

	private void SetAIState(uint state)
	{
		m_curAIState = state;

		var behaviorTree = m_behaviourTrees[m_curAIState];
		// Init restarts the new tree from its beginning. The node param is cleared to 0 to match,
		// so a restart before the next save also begins at the start.
		behaviorTree.Init();

		SetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0, (short)state);
		SetPrivateParamForShort(ACT_BEHAVIOUR_TREE_PRIVATE_PARAM_INDEX, 0, 0);
	}

	private BehaviourTreeAI.BaseNode CreateNormalCenterMovement()
	{
		// One wait instance is shared by every wait step of all three sequences.
		AIActionBase waitAI = new AIWait(2.5f);

		SequenceNode moveAndAttackCenterNode = null;
		{
			// The child count must match the indices set below (0 to 8). Pattern: bursts at
			// centre, then left, then right, with a wait after each, then fly up.
			SequenceNode node = new SequenceNode(9);
			node.SetChildNode(0, new BehaviourTreeAI.ActionBehaviour(this, m_teleportCenterAI));
			node.SetChildNode(1, new BehaviourTreeAI.ActionBehaviour(this, m_flyDownCenterSkillAI));
			node.SetChildNode(2, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstCenterSkillAI));
			node.SetChildNode(3, new BehaviourTreeAI.ActionBehaviour(this, waitAI));
			node.SetChildNode(4, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstLeftSkillAI));
			node.SetChildNode(5, new BehaviourTreeAI.ActionBehaviour(this, waitAI));
			node.SetChildNode(6, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstRightSkillAI));
			node.SetChildNode(7, new BehaviourTreeAI.ActionBehaviour(this, waitAI));
			node.SetChildNode(8, new BehaviourTreeAI.ActionBehaviour(this, m_flyUpCenterSkillAI));
			moveAndAttackCenterNode = node;
		}

		SequenceNode moveAndAttackSideNode = null;
		{
			// Same frame as the first pattern, but the bursts go left, right, then centre.
			SequenceNode node = new SequenceNode(9);
			node.SetChildNode(0, new BehaviourTreeAI.ActionBehaviour(this, m_teleportCenterAI));
			node.SetChildNode(1, new BehaviourTreeAI.ActionBehaviour(this, m_flyDownCenterSkillAI));
			node.SetChildNode(2, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstLeftSkillAI));
			node.SetChildNode(3, new BehaviourTreeAI.ActionBehaviour(this, waitAI));
			node.SetChildNode(4, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstRightSkillAI));
			node.SetChildNode(5, new BehaviourTreeAI.ActionBehaviour(this, waitAI));
			node.SetChildNode(6, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstCenterSkillAI));
			node.SetChildNode(7, new BehaviourTreeAI.ActionBehaviour(this, waitAI));
			node.SetChildNode(8, new BehaviourTreeAI.ActionBehaviour(this, m_flyUpCenterSkillAI));
			moveAndAttackSideNode = node;
		}

		SequenceNode moveAndAttackHeavyNode = null;
		{
			// Seven children: a centre burst, then the heavy burst, with a fly-up at the end.
			SequenceNode node = new SequenceNode(7);
			node.SetChildNode(0, new BehaviourTreeAI.ActionBehaviour(this, m_teleportCenterAI));
			node.SetChildNode(1, new BehaviourTreeAI.ActionBehaviour(this, m_flyDownCenterSkillAI));
			node.SetChildNode(2, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstCenterSkillAI));
			node.SetChildNode(3, new BehaviourTreeAI.ActionBehaviour(this, waitAI));
			node.SetChildNode(4, new BehaviourTreeAI.ActionBehaviour(this, m_heavyFireBurstSkillAI));
			node.SetChildNode(5, new BehaviourTreeAI.ActionBehaviour(this, waitAI));
			node.SetChildNode(6, new BehaviourTreeAI.ActionBehaviour(this, m_flyUpCenterSkillAI));
			moveAndAttackHeavyNode = node;
		}

		// Each run of this state picks one of the three patterns at random.
		RandomSelectorNode normalCenter = new RandomSelectorNode(3);
		normalCenter.SetChildNode(0, moveAndAttackCenterNode);
		normalCenter.SetChildNode(1, moveAndAttackSideNode);
		normalCenter.SetChildNode(2, moveAndAttackHeavyNode);

		return normalCenter;
	}

	private BehaviourTreeAI.BaseNode CreateSideMovement(bool isRight, float waitTime)
	{
		// Left values are the defaults, and isRight swaps in the right point, yaw 90 and the
		// right-hand skills.
		Vector3 position = LEFT_POSITION;
		float yAngle = 270.0f;

		AIActionBase biteSkillAI = m_biteLeftSkillAI;
		AIActionBase blazingRaySkillAI = m_blazingRayLeftSkillAI;

		AIActionBase flyDownSkillAI = m_flyDownLeftSkillAI;
		AIActionBase flyUpSkillAI = m_flyUpLeftSkillAI;

		if (isRight)
		{
			position = RIGHT_POSITION;
			yAngle = 90.0f;

			biteSkillAI = m_biteRightSkillAI;
			blazingRaySkillAI = m_blazingRayRightSkillAI;

			flyDownSkillAI = m_flyDownRightSkillAI;
			flyUpSkillAI = m_flyUpRightSkillAI;
		}

		NetworkMoveController moveCtrl = this.battleData.NetworkMoveCtrl;
		// Unlike the centre teleport, each side tree gets its own teleport and wait instance.
		AIActionBase teleportAI = new AITeleport(position, yAngle, this.gameObject, ObjectStateCtrl, moveCtrl);
		AIActionBase waitAI = new AIWait(waitTime);

		SequenceNode biteAttack = new SequenceNode(2);
		biteAttack.SetChildNode(0, new BehaviourTreeAI.ActionBehaviour(this, biteSkillAI));
		biteAttack.SetChildNode(1, new BehaviourTreeAI.ActionBehaviour(this, waitAI));

		// Either bites and then waits, or only waits, chosen at random.
		RandomSelectorNode biteRandomAttack = new RandomSelectorNode(2);
		biteRandomAttack.SetChildNode(0, biteAttack);
		biteRandomAttack.SetChildNode(1, new BehaviourTreeAI.ActionBehaviour(this, waitAI));

		FindNearestEnemy findNearestEnemy = new FindNearestEnemy(this, 1, 6.0f, ObjectStateController.IsAlive);
		// Child 0 runs the bite choice only through the FindObjectDecorator search. Child 1, a
		// plain wait, is the fallback so the sequence can go on to the blazing ray.
		PrioritySelectorNode tryBiteAttack = new PrioritySelectorNode(2);
		tryBiteAttack.SetChildNode(0, new FindObjectDecorator(biteRandomAttack, findNearestEnemy));
		tryBiteAttack.SetChildNode(1, new BehaviourTreeAI.ActionBehaviour(this, waitAI));

		SequenceNode moveAndAttackHeavyNode = null;
		{
			// Order: teleport, fly down, optional bite, blazing ray, wait, fly up. The blazing ray
			// runs whether or not a bite happened.
			SequenceNode node = new SequenceNode(6);
			node.SetChildNode(0, new BehaviourTreeAI.ActionBehaviour(this, teleportAI));
			node.SetChildNode(1, new BehaviourTreeAI.ActionBehaviour(this, flyDownSkillAI));
			node.SetChildNode(2, tryBiteAttack);
			node.SetChildNode(3, new BehaviourTreeAI.ActionBehaviour(this, blazingRaySkillAI));
			node.SetChildNode(4, new BehaviourTreeAI.ActionBehaviour(this, waitAI));
			node.SetChildNode(5, new BehaviourTreeAI.ActionBehaviour(this, flyUpSkillAI));
			moveAndAttackHeavyNode = node;
		}

		return moveAndAttackHeavyNode;
	}

	private BehaviourTreeAI.BaseNode CreateAngryFlyUpTeleportFlyDownMovement()
	{
		SequenceNode mainNode = new SequenceNode(3);
		// The left fly-up and fly-down skills are used here whichever side state led into this
		// tree.
		mainNode.SetChildNode(0, new BehaviourTreeAI.ActionBehaviour(this, m_flyUpLeftSkillAI));
		mainNode.SetChildNode(1, new BehaviourTreeAI.ActionBehaviour(this, m_teleportCenterAI));
		mainNode.SetChildNode(2, new BehaviourTreeAI.ActionBehaviour(this, m_flyDownLeftSkillAI));

		return mainNode;
	}

	private BehaviourTreeAI.BaseNode CreateAngryTransitionMovement()
	{
		AIActionBase waitAI = new AIWait(1.5f);

		// Starts with the angry action where the dragon already is, since no teleport or fly-down
		// precedes it.
		SequenceNode angryTransitionAfterCenter = new SequenceNode(5);
		angryTransitionAfterCenter.SetChildNode(0, new BehaviourTreeAI.ActionBehaviour(this, m_angrySkillAI));
		angryTransitionAfterCenter.SetChildNode(1, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstCenterSkillAI));
		angryTransitionAfterCenter.SetChildNode(2, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstLeftSkillAI));
		angryTransitionAfterCenter.SetChildNode(3, new BehaviourTreeAI.ActionBehaviour(this, waitAI));
		angryTransitionAfterCenter.SetChildNode(4, new BehaviourTreeAI.ActionBehaviour(this, m_flyUpCenterSkillAI));

		SequenceNode angryTransitionAfterSides = new SequenceNode(5);
		angryTransitionAfterSides.SetChildNode(0, new BehaviourTreeAI.ActionBehaviour(this, m_angrySkillAI));
		angryTransitionAfterSides.SetChildNode(1, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstLeftSkillAI));
		angryTransitionAfterSides.SetChildNode(2, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstRightSkillAI));
		angryTransitionAfterSides.SetChildNode(3, new BehaviourTreeAI.ActionBehaviour(this, waitAI));
		angryTransitionAfterSides.SetChildNode(4, new BehaviourTreeAI.ActionBehaviour(this, m_flyUpCenterSkillAI));

		// One of the two transition patterns is picked at random each time this state runs.
		CompositeNode angryTransitionRandom = new RandomSelectorNode(2);
		angryTransitionRandom.SetChildNode(0, angryTransitionAfterCenter);
		angryTransitionRandom.SetChildNode(1, angryTransitionAfterSides);

		return angryTransitionRandom;
	}

	private BehaviourTreeAI.BaseNode CreateAngryCenterMovement()
	{
		AIActionBase waitAI = new AIWait(1.5f);

		// Both angry centre patterns teleport to the centre and fly down, then fire two bursts
		// back to back with a 1.5 s wait before flying up.
		SequenceNode angryCenterFirst = new SequenceNode(6);
		angryCenterFirst.SetChildNode(0, new BehaviourTreeAI.ActionBehaviour(this, m_teleportCenterAI));
		angryCenterFirst.SetChildNode(1, new BehaviourTreeAI.ActionBehaviour(this, m_flyDownCenterSkillAI));
		angryCenterFirst.SetChildNode(2, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstCenterSkillAI));
		angryCenterFirst.SetChildNode(3, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstLeftSkillAI));
		angryCenterFirst.SetChildNode(4, new BehaviourTreeAI.ActionBehaviour(this, waitAI));
		angryCenterFirst.SetChildNode(5, new BehaviourTreeAI.ActionBehaviour(this, m_flyUpCenterSkillAI));

		SequenceNode enemyCenterSecond = new SequenceNode(6);
		enemyCenterSecond.SetChildNode(0, new BehaviourTreeAI.ActionBehaviour(this, m_teleportCenterAI));
		enemyCenterSecond.SetChildNode(1, new BehaviourTreeAI.ActionBehaviour(this, m_flyDownCenterSkillAI));
		enemyCenterSecond.SetChildNode(2, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstLeftSkillAI));
		enemyCenterSecond.SetChildNode(3, new BehaviourTreeAI.ActionBehaviour(this, m_fireBurstRightSkillAI));
		enemyCenterSecond.SetChildNode(4, new BehaviourTreeAI.ActionBehaviour(this, waitAI));
		enemyCenterSecond.SetChildNode(5, new BehaviourTreeAI.ActionBehaviour(this, m_flyUpCenterSkillAI));

		CompositeNode angryCenterRandom = new RandomSelectorNode(2);
		angryCenterRandom.SetChildNode(0, angryCenterFirst);
		angryCenterRandom.SetChildNode(1, enemyCenterSecond);

		return angryCenterRandom;
	}
}
