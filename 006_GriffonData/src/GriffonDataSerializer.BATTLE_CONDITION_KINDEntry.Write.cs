/*
 * Writes one key/value entry, pairing a battle condition kind with an unsigned integer, as the
 * body of a protobuf message. Field 1 carries the key and field 2 carries the value, and both use
 * the varint wire type. The switch maps each named enum member to a fixed wire number from 1 to
 * 90. That number comes only from the case list, never from the enum's underlying value. Any
 * member without a case throws through the writer. The method writes no length prefix and no
 * sub-item start or end, so framing the entry as a nested message is left to whoever calls it.
 */
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel
{
	/// <summary>
	/// Field order is fixed: key first, then value. Both fields are always written, including a
	/// value of 0. For example, {SLEEP, 300} produces the bytes 08 04 10 AC 02.
	/// </summary>
	private static void Write(global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint> obj, global::ProtoBuf.ProtoWriter dest)
	{
		// The key is copied out once so the switch and the exception both see the same value.
		global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND key = obj.Key;
		// The header is (1 << 3) | 0 = 0x08. It is written before the key is checked, so an
		// unmapped key throws after this header is already in dest.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		// Each case writes its own literal, so the wire number is tied to the member name and not
		// to its position or numeric value in the enum. Adding a member needs a new case with an
		// unused number. Changing an existing number changes what is sent for that member.
		switch (key)
		{
		// The numbering runs 1, 2, 3… in case order with no gaps and no repeats, up to 90. No
		// member is written as 0.
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PARALYSIS:
			// Every number here is below 128, so WriteInt32 produces a single varint byte equal to
			// the number. For example, PARALYSIS becomes 0x01.
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.ELECTRIC_SHOCK:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FREEZE:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
		// Trace for SLEEP: header 0x08, then 0x04. Two bytes in total for the key field.
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SLEEP:
			global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FAINTING:
			global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SLOW:
			global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BLIND:
			global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.CONFUSION:
			global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SILENCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.POISON:
			global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.HIDE:
			global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BIND:
			global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.CANT_TOUCH:
			global::ProtoBuf.ProtoWriter.WriteInt32(13, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SUPER_ARMOR:
			global::ProtoBuf.ProtoWriter.WriteInt32(14, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RECOVER:
			global::ProtoBuf.ProtoWriter.WriteInt32(15, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICS_ATTACK:
			global::ProtoBuf.ProtoWriter.WriteInt32(16, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICS_DEFENCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(17, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGICAL_ATTACK:
			global::ProtoBuf.ProtoWriter.WriteInt32(18, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGICAL_DEFENCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(19, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MOVE_SPEED:
			global::ProtoBuf.ProtoWriter.WriteInt32(20, dest);
			break;
		// The four elemental defence members take 21 to 24 in the order fire, water, wind, earth.
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FIRE_DEFENCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(21, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WATER_DEFENCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(22, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WIND_DEFENCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(23, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EARTH_DEFENCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(24, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGIC_INVALID:
			global::ProtoBuf.ProtoWriter.WriteInt32(25, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RECOVERY_HP:
			global::ProtoBuf.ProtoWriter.WriteInt32(26, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BONUS_EXPERIENCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(27, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BONUS_MONEY:
			global::ProtoBuf.ProtoWriter.WriteInt32(28, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.KNOCKBACK:
			global::ProtoBuf.ProtoWriter.WriteInt32(29, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BLOW_OFF:
			global::ProtoBuf.ProtoWriter.WriteInt32(30, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.GUARD:
			global::ProtoBuf.ProtoWriter.WriteInt32(31, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_HIT:
			global::ProtoBuf.ProtoWriter.WriteInt32(32, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_EVASION:
			global::ProtoBuf.ProtoWriter.WriteInt32(33, dest);
			break;
		// The elemental attack members repeat the defence order (fire, water, wind, earth) at 34
		// to 37, thirteen numbers above their defence counterparts.
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FIRE_ATTACK:
			global::ProtoBuf.ProtoWriter.WriteInt32(34, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WATER_ATTACK:
			global::ProtoBuf.ProtoWriter.WriteInt32(35, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WIND_ATTACK:
			global::ProtoBuf.ProtoWriter.WriteInt32(36, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EARTH_ATTACK:
			global::ProtoBuf.ProtoWriter.WriteInt32(37, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FORTRESS:
			global::ProtoBuf.ProtoWriter.WriteInt32(38, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.INDEPENDENCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(39, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.JEWEL_UP:
			global::ProtoBuf.ProtoWriter.WriteInt32(40, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RAREPOINT_UP:
			global::ProtoBuf.ProtoWriter.WriteInt32(41, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.STAMINA_CONSUMPTION_DOWN:
			global::ProtoBuf.ProtoWriter.WriteInt32(42, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RAREDROP_UP:
			global::ProtoBuf.ProtoWriter.WriteInt32(43, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DROPRATE_UP:
			global::ProtoBuf.ProtoWriter.WriteInt32(44, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.GUILDQUEST_BONUSRATE:
			global::ProtoBuf.ProtoWriter.WriteInt32(45, dest);
			break;
		// Numbers 46 and 47 sit between the drop and bonus members and the rate members. They
		// follow case order, not any grouping by name.
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BOSS_MONSTER_WEAKENING:
			global::ProtoBuf.ProtoWriter.WriteInt32(46, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RARE_MONSTER_ENCOUNTER:
			global::ProtoBuf.ProtoWriter.WriteInt32(47, dest);
			break;
		// The rate members 48 to 53 keep their own order here. They are not a continuation of
		// RATE_HIT and RATE_EVASION at 32 and 33.
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_STRENGTH:
			global::ProtoBuf.ProtoWriter.WriteInt32(48, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_M_ATTACK:
			global::ProtoBuf.ProtoWriter.WriteInt32(49, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_VITALITY:
			global::ProtoBuf.ProtoWriter.WriteInt32(50, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_M_DEFENCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(51, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_DEXTERITY:
			global::ProtoBuf.ProtoWriter.WriteInt32(52, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_AGILITY:
			global::ProtoBuf.ProtoWriter.WriteInt32(53, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_DAMAGE_REDUCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(54, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGICAL_DAMAGE_REDUCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(55, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.ABLAZE:
			global::ProtoBuf.ProtoWriter.WriteInt32(56, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WEAK_ATTRIBUTE_PROBABILITY_REDUCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(57, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DAILY_BONUS:
			global::ProtoBuf.ProtoWriter.WriteInt32(58, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RESPAWN_CONDITION:
			global::ProtoBuf.ProtoWriter.WriteInt32(59, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BUILDING_DAMAGE_REDUCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(60, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BREAK_STACK:
			global::ProtoBuf.ProtoWriter.WriteInt32(61, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RAGE_STACK:
			global::ProtoBuf.ProtoWriter.WriteInt32(62, dest);
			break;
		// Number 63 falls in the middle of the block from 59 to 65. That block contains both stack
		// members and status members, so no pattern in names predicts the numbers.
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SENTENCE_OF_DEATH:
			global::ProtoBuf.ProtoWriter.WriteInt32(63, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.STONE:
			global::ProtoBuf.ProtoWriter.WriteInt32(64, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FEAR:
			global::ProtoBuf.ProtoWriter.WriteInt32(65, dest);
			break;
		// The light and dark attack and defence members take 66 to 69, after the four elemental
		// ones. They are not placed next to them.
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.LIGHT_ATTACK:
			global::ProtoBuf.ProtoWriter.WriteInt32(66, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DARK_ATTACK:
			global::ProtoBuf.ProtoWriter.WriteInt32(67, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.LIGHT_DEFENCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(68, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DARK_DEFENCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(69, dest);
			break;
		// The member name is used exactly as declared. Its wire number is 70.
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PASSIVE_SKLL_INSPIRATION_RATE_UP:
			global::ProtoBuf.ProtoWriter.WriteInt32(70, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SHORTENING_COOL_TIME:
			global::ProtoBuf.ProtoWriter.WriteInt32(71, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_ABSORPTION:
			global::ProtoBuf.ProtoWriter.WriteInt32(72, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.REGENERATION_HP:
			global::ProtoBuf.ProtoWriter.WriteInt32(73, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RECOVERY_FIX_HP:
			global::ProtoBuf.ProtoWriter.WriteInt32(74, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.GRAVITATE:
			global::ProtoBuf.ProtoWriter.WriteInt32(75, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.INVINCIBLE:
			global::ProtoBuf.ProtoWriter.WriteInt32(76, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EXTERNAL_HORIZONTAL_FORCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(77, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EXTERNAL_VERTICAL_FORCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(78, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICS_ATTACK_TO_MOB:
			global::ProtoBuf.ProtoWriter.WriteInt32(79, dest);
			break;
		// MAX_HP is 80, the last two-digit number before the beginner buffer members at 81 and 82.
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAX_HP:
			global::ProtoBuf.ProtoWriter.WriteInt32(80, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.QUEST_BEGINNER_BUFFER:
			global::ProtoBuf.ProtoWriter.WriteInt32(81, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PVP_BEGINNER_BUFFER:
			global::ProtoBuf.ProtoWriter.WriteInt32(82, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_INVALID:
			global::ProtoBuf.ProtoWriter.WriteInt32(83, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.STANDBY_ENDURANCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(84, dest);
			break;
		// The resistance members run 85 to 90 in the order fire, earth, water, wind, light, dark.
		// This differs from the fire, water, wind, earth order used for the defence and attack
		// members. Each case must be read on its own rather than assuming a pattern.
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FIRE_RESISTANCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(85, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EARTH_RESISTANCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(86, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WATER_RESISTANCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(87, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WIND_RESISTANCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(88, dest);
			break;
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.LIGHT_RESISTANCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(89, dest);
			break;
		// DARK_RESISTANCE takes 90, the highest wire number this method can write for a key.
		case global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DARK_RESISTANCE:
			global::ProtoBuf.ProtoWriter.WriteInt32(90, dest);
			break;
		// Reached by any key value without a case above. That includes an integer cast to the enum
		// that matches no named member.
		default:
			// The call receives both the writer and the key, so the thrown error can report which
			// value had no mapping. The break after it is only reached if the call returns.
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, key);
			break;
		}
		// The value has no range check. The full uint range from 0 to 4294967295 is accepted.
		uint value = obj.Value;
		// The header is (2 << 3) | 0 = 0x10. It is only reached after a key has been written, so
		// field 2 never appears without field 1 before it.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		// The value is written as an unsigned varint of 7 bits per byte. 0 takes one byte (00),
		// 300 takes two (AC 02), and uint.MaxValue takes five (FF FF FF FF 0F).
		global::ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
	}
}
