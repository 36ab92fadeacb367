/*
 * Player-summoned sword driven by a state machine that OnActiveActionEnd advances. It attaches
 * SLOT_03, travels forward for up to 30 seconds, places SLOT_01, teleports to the parent pose
 * captured at summon, attaches SLOT_04, dashes, fires SLOT_02 and then self-destructs. The state
 * and a squared distance are stored as two shorts in private param 1, so SummonInitialize can
 * resume mid-sequence. RequestFireSkill either defers placement until appearing ends or cuts the
 * first forward trip short.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 幻刀・空羅万象 AI
/// </summary>
public class MOB_261010000 : AIPlayerSummonBase
{
	private enum DoppelSwordState
	{
		FINISH_APPEAR,
		ATTACH_PUTIN_SKILL_1,
		MOVING_FORWARD_1,
		PLACE_PUTIN_SKILL,
		TELEPORT,
		ATTACH_PUTIN_SKILL_2,
		MOVING_FORWARD_2,
		FINAL_SKILL,
	}

	const float MAX_DOPPEL_SWORD_MOVE_TIME = 30f;

	public override int LimitPersonalPossessionCount { get { return 1; } }
	AITeleport m_teleportAI;
	AIDirectionalMove m_moveDirectionalAI;
	DoppelSwordState m_curAIState;
	bool m_fireSkillAfterAppear = false;
	float m_finalSkillSqrDist;
	int ACT_STATE_PRIVATE_PARAM_INDEX = 1;
	/// <summary>
	/// Reused buffer for the owner's existing putin skills, filled in FireSkill.
	/// </summary>
	List<PutinSkillController> m_putinList = new List<PutinSkillController>(4);

	protected override void Awake()
	{
		base.Awake();
		// Placeholder direction; SummonInitialize replaces it with the summon's facing.
		m_moveDirectionalAI = new AIDirectionalMove(new Vector3(1f, 0f, 0f), 0f);
	}

	protected override void SummonInitialize()
	{
		base.SummonInitialize();
		m_moveDirectionalAI.SetMoveVector(BattleData.DirectionToVector(battleData.Direction));
		var trans = parentBattleData.CachedTransform;
		m_teleportAI = new AITeleport(trans.position, trans.rotation.eulerAngles.y, this.gameObject, ObjectStateCtrl, battleData.NetworkMoveCtrl);
		m_curAIState = (DoppelSwordState)GetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0);
		// The distance is stored in hundredths: 25.5 is saved as 2550 and read back as 25.5. A
		// short holds at most 32767, which is 327.67.
		m_finalSkillSqrDist = GetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 1) * 0.01f;
		m_fireSkillAfterAppear = NeedToFireSkillAfterAppear(this);
		SetCantHateTarget(true);
	}

	public override void RequestFireSkill()
	{
		// Only FINISH_APPEAR matches here, so the request is remembered and honoured when the
		// appear action ends.
		if (m_curAIState <= DoppelSwordState.FINISH_APPEAR)
		{
			m_fireSkillAfterAppear = true;
		}
		else if (m_curAIState == DoppelSwordState.MOVING_FORWARD_1)
		{
			// Cuts the first forward trip short; the skill is then placed through the
			// MOVING_FORWARD_1 case of OnActiveActionEnd.
			StopActiveAction();
		}
	}
	
	void FireSkill()
	{
		// Once placement has started, repeated calls do nothing.
		if (m_curAIState >= DoppelSwordState.PLACE_PUTIN_SKILL)
		{
			return;
		}

		// Kill previous Putin Skill
		PutinSkillController.GetPutinSkillListOwnedBy(battleData, m_putinList);
		foreach (var ctrl in m_putinList)
		{
			ctrl.OnDelete();
		}

		ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
		SetState(DoppelSwordState.PLACE_PUTIN_SKILL);

		// 根本からの距離を最大とする
		float sqrDist = (parentBattleData.CachedTransform.position - battleData.CachedTransform.position).sqrMagnitude;
		SetFinalSkillSqrDist(sqrDist);
	}

	// ---------------------------------------------------- Private functions

	void SetState(DoppelSwordState state)
	{
		m_curAIState = state;
		SetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0, (short)state);
	}

	void SetFinalSkillSqrDist(float sqrDist)
	{
		m_finalSkillSqrDist = sqrDist;
		SetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 1, (short)(m_finalSkillSqrDist * 100f));
	}

	protected override void OnActiveActionEnd()
	{
		switch (m_curAIState)
		{
		case DoppelSwordState.FINISH_APPEAR:
			if (m_fireSkillAfterAppear)
			{
				FireSkill();
			}
			else
			{
				ActivateSkillAttackAsIsAI(AISKILL.SLOT_03);
				SetState(DoppelSwordState.ATTACH_PUTIN_SKILL_1);
			}
			break;
		case DoppelSwordState.ATTACH_PUTIN_SKILL_1:
			m_moveDirectionalAI.SetMoveTime(MAX_DOPPEL_SWORD_MOVE_TIME);
			SetActiveAction(m_moveDirectionalAI);
			SetState(DoppelSwordState.MOVING_FORWARD_1);
			break;
		case DoppelSwordState.MOVING_FORWARD_1:
			FireSkill();
			break;
		case DoppelSwordState.PLACE_PUTIN_SKILL:
			m_teleportAI.Restart();
			SetActiveAction(m_teleportAI);
			SetState(DoppelSwordState.TELEPORT);
			break;
		case DoppelSwordState.TELEPORT:
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_04);
			SetState(DoppelSwordState.ATTACH_PUTIN_SKILL_2);
			break;
		case DoppelSwordState.ATTACH_PUTIN_SKILL_2:
			SwitchMoveMode(MOVEMODE.DASH);
			m_moveDirectionalAI.SetMoveTime(MAX_DOPPEL_SWORD_MOVE_TIME);
			SetActiveAction(m_moveDirectionalAI);
			SetState(DoppelSwordState.MOVING_FORWARD_2);
			break;
		case DoppelSwordState.MOVING_FORWARD_2:
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
			SetState(DoppelSwordState.FINAL_SKILL);
			break;
		case DoppelSwordState.FINAL_SKILL:
			OnBombing(battleData.ObjectID);
			break;
		default:
			Logger.Error("Doppel Sword AI: something wrong");
			OnBombing(battleData.ObjectID);
			break;
		}
	}

	protected override void Update()
	{
		base.Update();

		if (m_curAIState == DoppelSwordState.MOVING_FORWARD_2)
		{
			Vector3 pos = battleData.CachedTransform.position;
			float sqrDist = (parentBattleData.CachedTransform.position - pos).sqrMagnitude;
			// Stops the dash once the squared distance from the parent reaches the value recorded
			// in FireSkill.
			if (pos.x + sqrDist >= pos.x + m_finalSkillSqrDist)
			{
				StopActiveAction();
			}
		}

		// 根本が死んだら後を追う
		if (m_curAIState < DoppelSwordState.TELEPORT
			&& !IsParentStillExecutingSkill(this))
		{
			// Only applies before TELEPORT; from then on this check never destroys the sword.
			StopActiveAction();
			OnBombing(battleData.ObjectID);
		}
	}
}
