#pragma warning disable 1591, 0612

public sealed partial class GriffonDataSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// The result depends only on the integer that source reads next. The reader must already sit
	/// on this field's value, because the call takes that value off the stream. The method returns
	/// the kind for that integer, or lets the reader's exception end the read.
	/// </summary>
	private static Solleren.Griffon.Network.BATTLE_CONDITION_KIND Read(Solleren.Griffon.Network.BATTLE_CONDITION_KIND value, ProtoBuf.ProtoReader source)
		{
			// The switch must assign this in every branch, including the throwing default, before
			// it can be returned.
			Solleren.Griffon.Network.BATTLE_CONDITION_KIND tmp;
			// Reads the field as a 32-bit integer. A field that does not fit that type makes the
			// reader fail here, before the switch runs.
			int raw = source.ReadInt32();
			// The cases run from 1 to 90 with no gaps, so a legal value lies in that range. For
			// example, raw 3 yields FREEZE and raw 90 yields DARK_RESISTANCE, while 0, any
			// negative number and 91 or more fall through to default.
			switch(raw)
			{
			// Code 1 starts the table, so a zero on the wire is rejected rather than read as a
			// default kind.
			case 1: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PARALYSIS; break;
			case 2: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.ELECTRIC_SHOCK; break;
			case 3: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FREEZE; break;
			case 4: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SLEEP; break;
			case 5: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FAINTING; break;
			case 6: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SLOW; break;
			case 7: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BLIND; break;
			case 8: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.CONFUSION; break;
			case 9: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SILENCE; break;
			case 10: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.POISON; break;
			case 11: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.HIDE; break;
			case 12: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BIND; break;
			case 13: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.CANT_TOUCH; break;
			case 14: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SUPER_ARMOR; break;
			case 15: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RECOVER; break;
			// Codes 16 to 19 and 21 to 24 each pair an attack or defence stat with one kind per
			// code. The pairs do not share a code.
			case 16: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICS_ATTACK; break;
			case 17: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICS_DEFENCE; break;
			case 18: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGICAL_ATTACK; break;
			case 19: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGICAL_DEFENCE; break;
			case 20: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MOVE_SPEED; break;
			case 21: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FIRE_DEFENCE; break;
			case 22: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WATER_DEFENCE; break;
			case 23: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WIND_DEFENCE; break;
			case 24: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EARTH_DEFENCE; break;
			case 25: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGIC_INVALID; break;
			case 26: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RECOVERY_HP; break;
			case 27: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BONUS_EXPERIENCE; break;
			case 28: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BONUS_MONEY; break;
			case 29: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.KNOCKBACK; break;
			case 30: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BLOW_OFF; break;
			case 31: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.GUARD; break;
			case 32: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_HIT; break;
			case 33: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_EVASION; break;
			case 34: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FIRE_ATTACK; break;
			case 35: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WATER_ATTACK; break;
			case 36: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WIND_ATTACK; break;
			case 37: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EARTH_ATTACK; break;
			case 38: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FORTRESS; break;
			case 39: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.INDEPENDENCE; break;
			case 40: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.JEWEL_UP; break;
			case 41: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RAREPOINT_UP; break;
			case 42: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.STAMINA_CONSUMPTION_DOWN; break;
			case 43: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RAREDROP_UP; break;
			case 44: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DROPRATE_UP; break;
			// A code is the only link between a number on the wire and a kind. Changing the number
			// on any case changes what already-encoded data decodes to.
			case 45: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.GUILDQUEST_BONUSRATE; break;
			case 46: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BOSS_MONSTER_WEAKENING; break;
			case 47: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RARE_MONSTER_ENCOUNTER; break;
			case 48: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_STRENGTH; break;
			case 49: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_M_ATTACK; break;
			case 50: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_VITALITY; break;
			case 51: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_M_DEFENCE; break;
			case 52: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_DEXTERITY; break;
			case 53: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_AGILITY; break;
			case 54: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_DAMAGE_REDUCE; break;
			case 55: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGICAL_DAMAGE_REDUCE; break;
			case 56: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.ABLAZE; break;
			// 71 and 72 add to attack and magic, matching the ATK and MGK names. They are
			// unrelated to the QUEST_BEGINNER_BUFFER code at 81.
			case 57: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WEAK_ATTRIBUTE_PROBABILITY_REDUCE; break;
			// Codes from here up follow the same one-code-to-one-kind rule as the codes before 57.
			// A new kind needs its own unused code and its own case.
			case 58: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DAILY_BONUS; break;
			case 59: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RESPAWN_CONDITION; break;
			case 60: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BUILDING_DAMAGE_REDUCE; break;
			case 61: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BREAK_STACK; break;
			case 62: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RAGE_STACK; break;
			case 63: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SENTENCE_OF_DEATH; break;
			case 64: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.STONE; break;
			case 65: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FEAR; break;
			case 66: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.LIGHT_ATTACK; break;
			case 67: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DARK_ATTACK; break;
			case 68: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.LIGHT_DEFENCE; break;
			case 69: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DARK_DEFENCE; break;
			// The member name is spelled SKLL in the enum, and this case must use that spelling
			// for the code to compile.
			case 70: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PASSIVE_SKLL_INSPIRATION_RATE_UP; break;
			case 71: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SHORTENING_COOL_TIME; break;
			case 72: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_ABSORPTION; break;
			case 73: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.REGENERATION_HP; break;
			case 74: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RECOVERY_FIX_HP; break;
			case 75: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.GRAVITATE; break;
			case 76: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.INVINCIBLE; break;
			case 77: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EXTERNAL_HORIZONTAL_FORCE; break;
			case 78: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EXTERNAL_VERTICAL_FORCE; break;
			case 79: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICS_ATTACK_TO_MOB; break;
			case 80: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAX_HP; break;
			// Codes 81 and 82 are separate kinds, and nothing in this switch links them to any
			// other code.
			case 81: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.QUEST_BEGINNER_BUFFER; break;
			case 82: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PVP_BEGINNER_BUFFER; break;
			case 83: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_INVALID; break;
			case 84: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.STANDBY_ENDURANCE; break;
			// Codes 85 to 90 hold the six resistance kinds, in the order fire, earth, water, wind,
			// light, dark. This order differs from the fire, water, wind, earth order of the
			// defence codes at 21 to 24.
			case 85: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FIRE_RESISTANCE; break;
			case 86: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EARTH_RESISTANCE; break;
			case 87: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WATER_RESISTANCE; break;
			case 88: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WIND_RESISTANCE; break;
			case 89: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.LIGHT_RESISTANCE; break;
			// Code 90 is the last accepted value, so a newer stream that sends 91 is rejected by
			// this reader.
			case 90: tmp = Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DARK_RESISTANCE; break;
			// ThrowEnumException receives the raw number so the error can show which value failed.
			// The compiler cannot tell that this call never returns normally, so tmp = 0 is there
			// only to keep tmp definitely assigned.
			default: source.ThrowEnumException(typeof(Solleren.Griffon.Network.BATTLE_CONDITION_KIND), raw); tmp = 0; break;
			}
			// Only one of the 90 matched cases gets here, so tmp always holds a kind named in the
			// table.
			return tmp;
		}
}
