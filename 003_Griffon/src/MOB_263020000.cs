/*
 * Player-summoned blizzard that, after appearing, moves in its facing direction for up to 10
 * seconds, fires SLOT_01, and self-destructs when that skill's action ends. A RequestFireSkill
 * before appearing finishes skips the move, and one during the move cuts it short. The state is
 * stored in short 0 of private param 1, so SummonInitialize can resume it.
 */
using UnityEngine;

/// <summary>
/// 幻錫・泉煌弩 AI
/// </summary>
public class MOB_263020000 : AIPlayerSummonBase
{
	private enum BlizzardMistState
	{
		FINISH_APPEAR,
		MOVING,
		FIRE_SKILL,
	}

	const float BLIZZARD_MIST_MOVE_TIME = 10f;

	public override int LimitPersonalPossessionCount { get { return 1; } }
	AIDirectionalMove m_moveDirectionalAI;
	BlizzardMistState m_curAIState;
	bool m_fireSkillAfterAppear = false;
	int ACT_STATE_PRIVATE_PARAM_INDEX = 1;

	protected override void Awake()
	{
		base.Awake();
		// Placeholder direction and time; both are set just before the move starts.
		m_moveDirectionalAI = new AIDirectionalMove(new Vector3(1f, 0f, 0f), 0f);
	}

	protected override void SummonInitialize()
	{
		base.SummonInitialize();
		SetCantHateTarget(true);
		m_curAIState = (BlizzardMistState)GetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0);
		m_fireSkillAfterAppear = NeedToFireSkillAfterAppear(this);
	}

	public override void RequestFireSkill()
	{
		// While still appearing, the request is only remembered.
		if (m_curAIState <= BlizzardMistState.FINISH_APPEAR)
		{
			m_fireSkillAfterAppear = true;
		}
		else if (m_curAIState == BlizzardMistState.MOVING)
		{
			StopActiveAction();
		}
	}

	void FireSkill()
	{
		// Guards against a second SLOT_01 activation once firing has begun.
		if (m_curAIState == BlizzardMistState.FIRE_SKILL)
		{
			return;
		}
		ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
		SetState(BlizzardMistState.FIRE_SKILL);
	}

	// ---------------------------------------------------- Private functions

	void SetState(BlizzardMistState state)
	{
		m_curAIState = state;
		SetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0, (short)state);
	}

	protected override void OnActiveActionEnd()
	{
		switch (m_curAIState)
		{
		case BlizzardMistState.FINISH_APPEAR:
			if (m_fireSkillAfterAppear)
			{
				FireSkill();
			}
			else
			{
				// Facing is read when the move starts, not in SummonInitialize.
				m_moveDirectionalAI.SetMoveVector(BattleData.DirectionToVector(battleData.Direction));
				m_moveDirectionalAI.SetMoveTime(BLIZZARD_MIST_MOVE_TIME);
				SetActiveAction(m_moveDirectionalAI);
				SetState(BlizzardMistState.MOVING);
			}
			break;
		case BlizzardMistState.MOVING:
			FireSkill();
			break;
		case BlizzardMistState.FIRE_SKILL:
			OnBombing(battleData.ObjectID);
			break;
		default:
			Logger.Error("Blizzard Mist AI: something wrong");
			OnBombing(battleData.ObjectID);
			break;
		}
	}
}
