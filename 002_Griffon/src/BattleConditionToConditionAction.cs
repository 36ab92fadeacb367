/*
 * Translates a battle condition received through the network layer into the client-side
 * ConditionAction enum, using a chain of equality checks with one branch per supported condition.
 * Most branches map a value to the member of the same name, but several land on a differently
 * named member. Anything not listed falls through to ConditionAction.NONE. The method is stateless
 * and needs no call order; EffectTypeToConditionAction does the same job for EFFECT_TYPE values
 * but reports an unmapped value as null instead of NONE.
 */
using System;
using Solleren.Griffon.Network;

public static class BattleConditionToConditionAction
{
	/// <summary>
	/// Tests the branches top to bottom and returns on the first match. Enum members are compared
	/// by value, so if two BATTLE_CONDITION members shared one underlying number, only the earlier
	/// branch could ever be reached. A newly added condition needs its own branch here, or it
	/// quietly becomes NONE.
	/// </summary>
	public static ConditionAction Convert(BATTLE_CONDITION battleCond)
	{
		// POISON maps to the member of the same name, and the branches that follow keep this
		// pattern unless a comment notes otherwise.
		if (battleCond == BATTLE_CONDITION.POISON)
		{
			return ConditionAction.POISON;
		}
		else if (battleCond == BATTLE_CONDITION.ABS)
		{
			return ConditionAction.ABS;
		}
		else if (battleCond == BATTLE_CONDITION.RAPID)
		{
			return ConditionAction.RAPID;
		}
		else if (battleCond == BATTLE_CONDITION.HIT)
		{
			return ConditionAction.HIT;
		}
		else if (battleCond == BATTLE_CONDITION.BLOCK)
		{
			// BLOCK stays BLOCK here, while EFFECT_TYPE.BLOCK becomes PARALYSIS in
			// EffectTypeToConditionAction, so the two source enums reach different actions for the
			// same word.
			return ConditionAction.BLOCK;
		}
		else if (battleCond == BATTLE_CONDITION.HEAVY)
		{
			return ConditionAction.HEAVY;
		}
		else if (battleCond == BATTLE_CONDITION.QUICK)
		{
			return ConditionAction.QUICK;
		}
		else if (battleCond == BATTLE_CONDITION.HIT_FLASH)
		{
			return ConditionAction.HIT_FLASH;
		}
		else if (battleCond == BATTLE_CONDITION.BLOCK_FLASH)
		{
			return ConditionAction.BLOCK_FLASH;
		}
		else if (battleCond == BATTLE_CONDITION.BURN)
		{
			return ConditionAction.BURN;
		}
		else if (battleCond == BATTLE_CONDITION.NERVOUS)
		{
			return ConditionAction.NERVOUS;
		}
		else if (battleCond == BATTLE_CONDITION.CONC)
		{
			return ConditionAction.CONC;
		}
		else if (battleCond == BATTLE_CONDITION.CURSE)
		{
			// CURSE is one of the conditions whose action has a different name: it becomes
			// DECLINE.
			return ConditionAction.DECLINE;
		}
		else if (battleCond == BATTLE_CONDITION.VEIL)
		{
			// VEIL becomes the IMPEDE action.
			return ConditionAction.IMPEDE;
		}
		else if (battleCond == BATTLE_CONDITION.UNDYING)
		{
			// UNDYING becomes INVITE.
			return ConditionAction.INVITE;
		}
		else if (battleCond == BATTLE_CONDITION.FROST)
		{
			return ConditionAction.FROST;
		}
		else if (battleCond == BATTLE_CONDITION.PROTECT)
		{
			// PROTECT stays PROTECT here, whereas EFFECT_TYPE.PROTECT becomes CANNOT_MOVE in the
			// effect-type mapping.
			return ConditionAction.PROTECT;
		}
		else if (battleCond == BATTLE_CONDITION.CHARM)
		{
			return ConditionAction.CHARM;
		}
		else if (battleCond == BATTLE_CONDITION.CERT)
		{
			return ConditionAction.CERT;
		}
		else if (battleCond == BATTLE_CONDITION.CONF)
		{
			return ConditionAction.CONF;
		}
		else if (battleCond == BATTLE_CONDITION.DISORDER)
		{
			return ConditionAction.DISORDER;
		}
		else if (battleCond == BATTLE_CONDITION.DEPRESS)
		{
			return ConditionAction.DEPRESS;
		}
		else if (battleCond == BATTLE_CONDITION.PROVOKE)
		{
			// From here through VAMPIRE the branches are one-to-one by name, apart from the
			// exceptions marked below.
			return ConditionAction.PROVOKE;
		}
		else if (battleCond == BATTLE_CONDITION.STEALTH)
		{
			return ConditionAction.STEALTH;
		}
		else if (battleCond == BATTLE_CONDITION.FATIGUE)
		{
			return ConditionAction.FATIGUE;
		}
		else if (battleCond == BATTLE_CONDITION.DEINFORCE)
		{
			return ConditionAction.DEINFORCE;
		}
		else if (battleCond == BATTLE_CONDITION.MAGIC_BAN)
		{
			return ConditionAction.MAGIC_BAN;
		}
		else if (battleCond == BATTLE_CONDITION.MDEFEND)
		{
			return ConditionAction.MDEFEND;
		}
		else if (battleCond == BATTLE_CONDITION.RESILIENT)
		{
			return ConditionAction.RESILIENT;
		}
		else if (battleCond == BATTLE_CONDITION.CALL_JAILER)
		{
			return ConditionAction.CALL_JAILER;
		}
		else if (battleCond == BATTLE_CONDITION.INFORCE)
		{
			return ConditionAction.INFORCE;
		}
		else if (battleCond == BATTLE_CONDITION.ATK_UP)
		{
			return ConditionAction.ATK_UP;
		}
		else if (battleCond == BATTLE_CONDITION.DEF_UP)
		{
			return ConditionAction.DEF_UP;
		}
		else if (battleCond == BATTLE_CONDITION.IMPEDE)
		{
			// The battle condition named IMPEDE maps to MDEF_UP, while the IMPEDE action is
			// reached from VEIL above, so the two IMPEDE names do not correspond to each other.
			return ConditionAction.MDEF_UP;
		}
		else if (battleCond == BATTLE_CONDITION.BIND)
		{
			return ConditionAction.BIND;
		}
		else if (battleCond == BATTLE_CONDITION.FEAR)
		{
			// FEAR becomes DREAD here; the FEAR action is produced only by EFFECT_TYPE.FEAR in
			// EffectTypeToConditionAction.
			return ConditionAction.DREAD;
		}
		else if (battleCond == BATTLE_CONDITION.SILENCE)
		{
			return ConditionAction.SILENCE;
		}
		else if (battleCond == BATTLE_CONDITION.FORBID)
		{
			return ConditionAction.FORBID;
		}
		else if (battleCond == BATTLE_CONDITION.ALWAYS_LAST_HIT)
		{
			return ConditionAction.ALWAYS_LAST_HIT;
		}
		else if (battleCond == BATTLE_CONDITION.CANNOT_ACTIVATE)
		{
			// CANNOT_ACTIVATE becomes ACTIVATE_LOCK, which keeps it apart from
			// ConditionAction.CANNOT_ACTIVATE, the action that EffectTypeToConditionAction returns
			// for EFFECT_TYPE.CANNOT_ACTIVATE.
			return ConditionAction.ACTIVATE_LOCK;
		}
		else if (battleCond == BATTLE_CONDITION.BLACK_DRAGON_AWAKE)
		{
			return ConditionAction.BLACK_DRAGON_AWAKE;
		}
		else if (battleCond == BATTLE_CONDITION.jewel_vital)
		{
			// The jewel conditions and synergy are lower-case on the network side and map to
			// upper-case actions with the same spelling.
			return ConditionAction.JEWEL_VITAL;
		}
		else if (battleCond == BATTLE_CONDITION.jewel_calm)
		{
			return ConditionAction.JEWEL_CALM;
		}
		else if (battleCond == BATTLE_CONDITION.jewel_mercy)
		{
			return ConditionAction.JEWEL_MERCY;
		}
		else if (battleCond == BATTLE_CONDITION.synergy)
		{
			return ConditionAction.SYNERGY;
		}
		else if (battleCond == BATTLE_CONDITION.SEAL)
		{
			return ConditionAction.SEAL;
		}
		else if (battleCond == BATTLE_CONDITION.SWAMP)
		{
			return ConditionAction.SWAMP;
		}
		else if (battleCond == BATTLE_CONDITION.ABS_ZERO)
		{
			return ConditionAction.ABS_ZERO;
		}
		else if (battleCond == BATTLE_CONDITION.ADJURE)
		{
			return ConditionAction.ADJURE;
		}
		else if (battleCond == BATTLE_CONDITION.ATK_DOWN)
		{
			return ConditionAction.ATK_DOWN;
		}
		else if (battleCond == BATTLE_CONDITION.DEF_DOWN)
		{
			return ConditionAction.DEF_DOWN;
		}
		else if (battleCond == BATTLE_CONDITION.MDEF_DOWN)
		{
			return ConditionAction.MDEF_DOWN;
		}
		else if (battleCond == BATTLE_CONDITION.SPD_UP)
		{
			return ConditionAction.SPD_UP;
		}
		else if (battleCond == BATTLE_CONDITION.SPD_DOWN)
		{
			return ConditionAction.SPD_DOWN;
		}
		else if (battleCond == BATTLE_CONDITION.REGEN)
		{
			return ConditionAction.REGEN;
		}
		else if (battleCond == BATTLE_CONDITION.REFLECT)
		{
			return ConditionAction.REFLECT;
		}
		else if (battleCond == BATTLE_CONDITION.COUNTER)
		{
			return ConditionAction.COUNTER;
		}
		else if (battleCond == BATTLE_CONDITION.BARRIER)
		{
			return ConditionAction.BARRIER;
		}
		else if (battleCond == BATTLE_CONDITION.TAUNT)
		{
			return ConditionAction.TAUNT;
		}
		else if (battleCond == BATTLE_CONDITION.DRAIN)
		{
			return ConditionAction.DRAIN;
		}
		else if (battleCond == BATTLE_CONDITION.BLEED)
		{
			return ConditionAction.BLEED;
		}
		else if (battleCond == BATTLE_CONDITION.DOOM)
		{
			return ConditionAction.DOOM;
		}
		else if (battleCond == BATTLE_CONDITION.BERSERK)
		{
			return ConditionAction.BERSERK;
		}
		else if (battleCond == BATTLE_CONDITION.SHOCK)
		{
			return ConditionAction.SHOCK;
		}
		else if (battleCond == BATTLE_CONDITION.WEAKEN)
		{
			return ConditionAction.WEAKEN;
		}
		else if (battleCond == BATTLE_CONDITION.GUARD)
		{
			return ConditionAction.GUARD;
		}
		else if (battleCond == BATTLE_CONDITION.EVADE)
		{
			return ConditionAction.EVADE;
		}
		else if (battleCond == BATTLE_CONDITION.CRIT_UP)
		{
			return ConditionAction.CRIT_UP;
		}
		else if (battleCond == BATTLE_CONDITION.CRIT_DOWN)
		{
			return ConditionAction.CRIT_DOWN;
		}
		else if (battleCond == BATTLE_CONDITION.HASTE)
		{
			return ConditionAction.HASTE;
		}
		else if (battleCond == BATTLE_CONDITION.SLOW)
		{
			return ConditionAction.SLOW;
		}
		else if (battleCond == BATTLE_CONDITION.BLESS)
		{
			return ConditionAction.BLESS;
		}
		else if (battleCond == BATTLE_CONDITION.HEX)
		{
			return ConditionAction.HEX;
		}
		else if (battleCond == BATTLE_CONDITION.REVIVE)
		{
			return ConditionAction.REVIVE;
		}
		else if (battleCond == BATTLE_CONDITION.SHIELD)
		{
			return ConditionAction.SHIELD;
		}
		else if (battleCond == BATTLE_CONDITION.PIERCE)
		{
			return ConditionAction.PIERCE;
		}
		else if (battleCond == BATTLE_CONDITION.HEAL_UP)
		{
			return ConditionAction.HEAL_UP;
		}
		else if (battleCond == BATTLE_CONDITION.HEAL_DOWN)
		{
			return ConditionAction.HEAL_DOWN;
		}
		else if (battleCond == BATTLE_CONDITION.MARK)
		{
			return ConditionAction.MARK;
		}
		else if (battleCond == BATTLE_CONDITION.LINK)
		{
			return ConditionAction.LINK;
		}
		else if (battleCond == BATTLE_CONDITION.ENDURE)
		{
			return ConditionAction.ENDURE;
		}
		else if (battleCond == BATTLE_CONDITION.AURA)
		{
			return ConditionAction.AURA;
		}
		else if (battleCond == BATTLE_CONDITION.OMEN)
		{
			return ConditionAction.OMEN;
		}
		else if (battleCond == BATTLE_CONDITION.PETRIFY)
		{
			return ConditionAction.PETRIFY;
		}
		else if (battleCond == BATTLE_CONDITION.DARKNESS)
		{
			return ConditionAction.DARKNESS;
		}
		else if (battleCond == BATTLE_CONDITION.DISPEL_GUARD)
		{
			return ConditionAction.DISPEL_GUARD;
		}
		else if (battleCond == BATTLE_CONDITION.VAMPIRE)
		{
			return ConditionAction.VAMPIRE;
		}
		else
		{
			// Any value not tested above, including a number cast to the enum that matches no
			// member, returns NONE instead of throwing, so callers see an unmapped condition and
			// NONE as the same result.
			return ConditionAction.NONE;
		}
	}
}
