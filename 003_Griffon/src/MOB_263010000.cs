/*
 * Player-summoned fire storm with two states, kept in short 0 of private param 1. Once the appear
 * action ends it fires SLOT_01, and when that skill's action ends it self-destructs.
 */
using UnityEngine;

/// <summary>
/// 幻杖・星火燎原 AI
/// </summary>
public class MOB_263010000 : AIPlayerSummonBase
{
	private enum ExFireStormState
	{
		FINISH_APPEAR,
		FIRE_SKILL,
	}
	
	public override int LimitPersonalPossessionCount { get { return 1; } }
	int ACT_STATE_PRIVATE_PARAM_INDEX = 1;
	ExFireStormState m_curAIState;

	protected override void SummonInitialize()
	{
		base.SummonInitialize();
		SetCantHateTarget(true);
		// Restores the saved state, so a summon already past its skill will not fire again.
		m_curAIState = (ExFireStormState)GetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0);
	}

	public override void RequestFireSkill()
	{
		// Requests after firing are ignored, so this method activates the skill at most once.
		if (m_curAIState == ExFireStormState.FIRE_SKILL)
		{
			return;
		}
		ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
		SetState(ExFireStormState.FIRE_SKILL);
	}
	
	// ---------------------------------------------------- Private functions

	void SetState(ExFireStormState state)
	{
		m_curAIState = state;
		SetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0, (short)state);
	}

	protected override void OnActiveActionEnd()
	{
		switch (m_curAIState)
		{
		case ExFireStormState.FINISH_APPEAR:
			RequestFireSkill();
			SetState(ExFireStormState.FIRE_SKILL);
			break;
		case ExFireStormState.FIRE_SKILL:
			OnBombing(battleData.ObjectID);
			break;
		default:
			Logger.Error("Ex Fire Storm AI: something wrong");
			OnBombing(battleData.ObjectID);
			break;
		}
	}
}
