#pragma warning disable 1591, 0612

public sealed partial class GriffonDataSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Maps one wire integer to a BATTLE_CONDITION_KIND. The incoming value parameter is ignored;
	/// the result depends only on the integer read from source. Accepted codes are exactly 1
	/// through 90, one kind each, with no gaps and no duplicates.
	/// </summary>
	private static Solleren.Griffon.Network.BATTLE_CONDITION_KIND Read(Solleren.Griffon.Network.BATTLE_CONDITION_KIND value, ProtoBuf.ProtoReader source)
		{
			Solleren.Griffon.Network.BATTLE_CONDITION_KIND tmp;
			// Reads the field as a 32-bit int, so the reader must be positioned on this enum's
			// field. The read consumes it even when the code is later rejected.
			int raw = source.ReadInt32();
			// Each code is matched explicitly instead of being cast, so the numeric value of a
			// kind in the C# enum never has to equal its wire code. Renumbering the enum is
			// harmless, but changing a code here changes what the server's messages mean.
			switch(raw)
			{
			// Codes 1 to 29 are mutable unit attributes, and 30 is the one immutable attribute.
			// Keep new unit attributes clear of these numbers, since the server sends them.
			case 1: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_HP; break;
			case 2: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_HP_NO_REFOIL; break;
			case 3: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_HP_HEAL; break;
			case 4: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_HP_CONVERTED; break;
			case 5: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_HP_REGENERATION; break;
			case 6: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_AP; break;
			case 7: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_AP_REGENERATION; break;
			case 8: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_AP_CONSUMPTION_RATE; break;
			case 9: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_SLD; break;
			case 10: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_MOV; break;
			case 11: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_MOV_POISON_BONUS; break;
			case 12: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_INT; break;
			case 13: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_VIT; break;
			case 14: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_DEX; break;
			case 15: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_PIE; break;
			case 16: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_MND; break;
			case 17: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_WIL; break;
			case 18: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_STR; break;
			case 19: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_AGI; break;
			case 20: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_PW; break;
			case 21: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_DEF; break;
			case 22: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_MAGIC; break;
			case 23: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_MAGIC_DEF; break;
			case 24: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_POISON; break;
			case 25: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_EXPLOSION_DAMAGE_RANGE; break;
			case 26: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_EXPLOSION_DAMAGE_POTENTIAL; break;
			case 27: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_EXPLOSION_DAMAGE_PENALTY; break;
			case 28: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_EVASION_RATIO; break;
			case 29: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_MUTABLE_ATTR_EVASION; break;
			case 30: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.UNIT_IMMUTABLE_ATTR_LEVEL; break;
			// From 31 onward the codes mix attack types, ratios and terrain and weather effects.
			// Related kinds are not always adjacent; for example, 38 is a weather effect between
			// terrain and hit-ratio codes.
			case 31: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DAMAGE_ZERO; break;
			case 32: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_ATK; break;
			case 33: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGIC_ATK; break;
			case 34: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EXPLOSION_ATK; break;
			case 35: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.ESCAPE_RATIO; break;
			case 36: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FINAL_DAMAGE_REDUCTION_RATIO; break;
			case 37: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.HIT_RATIO; break;
			case 38: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WEATHER_EFFECT_MAGIC; break;
			case 39: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_EFFECT_MAGIC; break;
			case 40: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_EFFECT_ATK; break;
			case 41: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_EFFECT_DEF; break;
			case 42: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_EFFECT_MAGIC_DEF; break;
			case 43: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_EFFECT_SHORT_RATIO; break;
			case 44: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_EFFECT_DELETE_OTHER; break;
			case 45: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_EFFECT_DOWNFORCE_ABS; break;
			case 46: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_EFFECT_DOWNFORCE_REL; break;
			case 47: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.JUMP_LAND_DAMAGE; break;
			case 48: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_EFFECT_DAMAGE_ABS; break;
			case 49: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_EFFECT_DAMAGE_REL; break;
			case 50: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_EFFECT_REGION; break;
			case 51: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SKILL_LEVEL_LVUP_JUDGE; break;
			case 52: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TEAM_TEN_STATUS_TEAM_MEMBER; break;
			case 53: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_ATK_COUNT; break;
			case 54: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGIC_ATK_COUNT; break;
			case 55: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EXPLOSION_ATK_COUNT; break;
			case 56: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.ENDURING_TIME_ROUND; break;
			// 71 and 72 add to attack and magic, matching the ATK and MGK names. They are
			// unrelated to the ATTR_RANK code at 81.
			case 57: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TANUKI_RP; break;
			case 58: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TANUKI_PP; break;
			case 59: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TANUKI_SP; break;
			case 60: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TANUKI_TP; break;
			case 61: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TANUKI_ENDURING_TIME; break;
			case 62: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TANUKI_MAGIC_PROBABILITY; break;
			case 63: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TANUKI_MAGIC_IMMUNITY; break;
			case 64: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TANUKI_LOG_CREATE; break;
			case 65: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.CUTOUT_BY_HP_POTENTIAL_RATIO; break;
			case 66: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SKILL_DAMAGE_CONT; break;
			case 67: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.KIND_SKILL_TREE_CONDITION; break;
			case 68: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WEATHER_MAGIC_INTENSITY_ATTRIBUTE; break;
			case 69: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_MAGIC_INTENSITY_ATTRIBUTE; break;
			case 70: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_NARROW_AP_COST_BONUS; break;
			case 71: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RABBIT_EAR_ADJUSTMENT_ATK_ADD; break;
			case 72: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RABBIT_EAR_ADJUSTMENT_MGK_ADD; break;
			case 73: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.KIND_SKILL_TREE_VARIABLE_ATTR; break;
			case 74: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.KIND_SKILL_TREE_FIXED_ATTR; break;
			case 75: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.KIND_SKILL_TREE_POINT; break;
			case 76: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EQUIPMENT_FOUND; break;
			case 77: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.HEALED_BY_OTHERS; break;
			case 78: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TEAM_MATE; break;
			case 79: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TECHNICAL_ATK; break;
			case 80: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.NONE_ATK; break;
			case 81: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.ATTR_RANK; break;
			case 82: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.LOG_DISPLAY; break;
			case 83: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_EFFECT_INTERVENE; break;
			case 84: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.TERRAIN_EFFECT_AVOID; break;
			case 85: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RESOURCE_VALUE; break;
			case 86: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SOCIAL_VALUE; break;
			case 87: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MUSIC_TIME_LEFT; break;
			case 88: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RESOURCE_RATIO; break;
			case 89: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SOCIAL_RATIO; break;
			case 90: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MUSIC_TIME_RATIO; break;
			// Any code outside 1 to 90, including 0 and negatives, reaches this branch.
			// ThrowEnumException reports the enum type and the raw value. The assignment of 0 is
			// only there to satisfy the definite-assignment check, so no caller should see it as a
			// decoded kind. Adding a server code without a case here makes messages carrying it
			// fail to decode.
			default: source.ThrowEnumException(typeof(Solleren.Griffon.Network.BATTLE_CONDITION_KIND), raw); tmp = 0; break;
			}
			// Every path that returns has assigned tmp from a case above.
			return tmp;
		}
}
