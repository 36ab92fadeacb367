/*
 * Maps an EFFECT_TYPE to the ConditionAction that represents it, through a chain of equality
 * checks, and returns null when the effect type has no matching action. Several effect types land
 * on differently named actions, for example SEAL_SKILL becomes CANNOT_STRIKE and FREZE becomes
 * ROOTED.
 */
using System;
using Solleren.Griffon.Network;

public static class EffectTypeToConditionAction
{
	/// <summary>
	/// Returns a nullable value so that callers can tell an effect with no condition action apart
	/// from a real result; check HasValue before using it.
	/// </summary>
	public static ConditionAction? Convert(EFFECT_TYPE effectType)
	{
		if (effectType == EFFECT_TYPE.SEAL_SKILL)
		{
			return ConditionAction.CANNOT_STRIKE;
		}
		else if (effectType == EFFECT_TYPE.BLOCK)
		{
			return ConditionAction.PARALYSIS;
		}
		else if (effectType == EFFECT_TYPE.CONFUSION)
		{
			return ConditionAction.CONFUSION;
		}
		else if (effectType == EFFECT_TYPE.SLEEP)
		{
			return ConditionAction.SLEEP;
		}
		else if (effectType == EFFECT_TYPE.STUN)
		{
			return ConditionAction.STUN;
		}
		else if (effectType == EFFECT_TYPE.PROTECT)
		{
			return ConditionAction.CANNOT_MOVE;
		}
		else if (effectType == EFFECT_TYPE.MDL)
		{
			// MDL maps to PARALYSIS_ALL, which is distinct from the PARALYSIS that BLOCK produces.
			return ConditionAction.PARALYSIS_ALL;
		}
		else if (effectType == EFFECT_TYPE.FREZE)
		{
			return ConditionAction.ROOTED;
		}
		else if (effectType == EFFECT_TYPE.FEAR)
		{
			return ConditionAction.FEAR;
		}
		else if (effectType == EFFECT_TYPE.TRUNCATE)
		{
			return ConditionAction.TRUNCATE;
		}
		else if (effectType == EFFECT_TYPE.MAGIC_BOUND)
		{
			return ConditionAction.MAGIC_BOUND;
		}
		else if (effectType == EFFECT_TYPE.NOT_AROUND)
		{
			return ConditionAction.NOT_AROUND;
		}
		else if (effectType == EFFECT_TYPE.CANNOT_ACTIVATE)
		{
			return ConditionAction.CANNOT_ACTIVATE;
		}
		else if (effectType == EFFECT_TYPE.FIXED_POSITION)
		{
			return ConditionAction.FIXED_POSITION;
		}
		else if (effectType == EFFECT_TYPE.STRIKE_BACK_SKILL)
		{
			return ConditionAction.STRIKE_BACK_SKILL;
		}
		else if (effectType == EFFECT_TYPE.IMMUNE_BONUS)
		{
			return ConditionAction.IMMUNE_BONUS;
		}
		else
		{
			return null;
		}
	}
}
