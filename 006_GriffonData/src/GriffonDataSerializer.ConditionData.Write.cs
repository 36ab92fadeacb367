/*
 * Encodes a GriffonData.ConditionData object into a protobuf stream through a ProtoWriter, writing
 * fields in ascending field-number order from 1 to 12. Scalar fields are written only when they
 * differ from their default (non-zero numbers, true booleans), so default values produce no bytes
 * and a reader must treat a missing field as its default. The kind enum is turned into fixed
 * integer wire values by an explicit switch, and unlisted values raise an error. The conditions
 * list comes last as repeated length-delimited sub-messages, each framed by StartSubItem and
 * EndSubItem around a call to the Write overload that accepts ConditionEffectData.
 */
using ProtoBuf;

public sealed partial class GriffonDataSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes only the fields of a onto b; a must be non-null, because the type check calls GetType
	/// on it straight away, and its runtime type must be exactly ConditionData.
	/// </summary>
	private static void Write(GriffonData.ConditionData a, ProtoBuf.ProtoWriter b)
	{
		// The check uses exact type equality rather than an "is" test, so a subclass instance is
		// rejected too, because the fields of a derived type would be silently dropped by this
		// fixed layout.
		if (((object)a).GetType() != (object)typeof(GriffonData.ConditionData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.ConditionData), ((object)a).GetType());
		}
		// Field 1 is a varint; an id of 0 emits nothing, so it round-trips as 0 only because the
		// reader's default is also 0.
		uint g = a.id;
		if (g != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(g, b);
		}
		// Fields 2 and 3 follow the same rule as field 1: a zero value is omitted and any other
		// uint is written as a varint.
		uint h = a.iconId;
		if (h != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(h, b);
		}
		uint i = a.effectId;
		if (i != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(i, b);
		}
		// Float fields use the Fixed32 wire type, always 4 bytes. Because -0f == 0f, negative zero
		// is skipped as well and reads back as +0. NaN is never equal to 0f, so a NaN lifetime is
		// written.
		float j = a.lifetime;
		if (j != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, b);
			ProtoBuf.ProtoWriter.WriteSingle(j, b);
		}
		// Field 5 uses the same zero-skip and Fixed32 encoding as field 4.
		float k = a.cycletime;
		if (k != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, b);
			ProtoBuf.ProtoWriter.WriteSingle(k, b);
		}
		// Booleans are written only when true; false is the default and produces no bytes, so a
		// reader that finds no field 6 must treat it as false.
		bool l = a.isPassive;
		if (l)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteBoolean(l, b);
		}
		// Field 7 follows the same true-only rule as field 6.
		bool m = a.canOverlap;
		if (m)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteBoolean(m, b);
		}
		// Field 8 is a varint slot number, omitted when 0.
		uint n = a.slot;
		if (n != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(n, b);
		}
		// The zero test compares against the enum's zero value, so a kind whose underlying value
		// is 0 emits no field 9 at all. It never reaches the switch below.
		Solleren.Griffon.Network.BATTLE_CONDITION_KIND o = a.kind;
		if (o != 0)
		{
			// The header for field 9 is written before the switch decides the value. For an
			// unlisted kind, the header is already in the stream when the exception is raised.
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
			// Each named member is mapped to a fixed wire number from 1 to 90 here, rather than by
			// casting. The bytes on the wire therefore depend only on this table. For example,
			// FREEZE is written as varint 3 and CONFUSION as 8. Adding a member to the enum needs
			// a matching case here, or that member falls into the default branch.
			switch (o)
			{
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PARALYSIS:
				ProtoBuf.ProtoWriter.WriteInt32(1, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.ELECTRIC_SHOCK:
				ProtoBuf.ProtoWriter.WriteInt32(2, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FREEZE:
				ProtoBuf.ProtoWriter.WriteInt32(3, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SLEEP:
				ProtoBuf.ProtoWriter.WriteInt32(4, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FAINTING:
				ProtoBuf.ProtoWriter.WriteInt32(5, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SLOW:
				ProtoBuf.ProtoWriter.WriteInt32(6, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BLIND:
				ProtoBuf.ProtoWriter.WriteInt32(7, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.CONFUSION:
				ProtoBuf.ProtoWriter.WriteInt32(8, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SILENCE:
				ProtoBuf.ProtoWriter.WriteInt32(9, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.POISON:
				ProtoBuf.ProtoWriter.WriteInt32(10, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.HIDE:
				ProtoBuf.ProtoWriter.WriteInt32(11, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BIND:
				ProtoBuf.ProtoWriter.WriteInt32(12, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.CANT_TOUCH:
				ProtoBuf.ProtoWriter.WriteInt32(13, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SUPER_ARMOR:
				ProtoBuf.ProtoWriter.WriteInt32(14, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RECOVER:
				ProtoBuf.ProtoWriter.WriteInt32(15, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICS_ATTACK:
				ProtoBuf.ProtoWriter.WriteInt32(16, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICS_DEFENCE:
				ProtoBuf.ProtoWriter.WriteInt32(17, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGICAL_ATTACK:
				ProtoBuf.ProtoWriter.WriteInt32(18, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGICAL_DEFENCE:
				ProtoBuf.ProtoWriter.WriteInt32(19, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MOVE_SPEED:
				ProtoBuf.ProtoWriter.WriteInt32(20, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FIRE_DEFENCE:
				ProtoBuf.ProtoWriter.WriteInt32(21, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WATER_DEFENCE:
				ProtoBuf.ProtoWriter.WriteInt32(22, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WIND_DEFENCE:
				ProtoBuf.ProtoWriter.WriteInt32(23, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EARTH_DEFENCE:
				ProtoBuf.ProtoWriter.WriteInt32(24, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGIC_INVALID:
				ProtoBuf.ProtoWriter.WriteInt32(25, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RECOVERY_HP:
				ProtoBuf.ProtoWriter.WriteInt32(26, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BONUS_EXPERIENCE:
				ProtoBuf.ProtoWriter.WriteInt32(27, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BONUS_MONEY:
				ProtoBuf.ProtoWriter.WriteInt32(28, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.KNOCKBACK:
				ProtoBuf.ProtoWriter.WriteInt32(29, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BLOW_OFF:
				ProtoBuf.ProtoWriter.WriteInt32(30, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.GUARD:
				ProtoBuf.ProtoWriter.WriteInt32(31, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_HIT:
				ProtoBuf.ProtoWriter.WriteInt32(32, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_EVASION:
				ProtoBuf.ProtoWriter.WriteInt32(33, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FIRE_ATTACK:
				ProtoBuf.ProtoWriter.WriteInt32(34, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WATER_ATTACK:
				ProtoBuf.ProtoWriter.WriteInt32(35, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WIND_ATTACK:
				ProtoBuf.ProtoWriter.WriteInt32(36, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EARTH_ATTACK:
				ProtoBuf.ProtoWriter.WriteInt32(37, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FORTRESS:
				ProtoBuf.ProtoWriter.WriteInt32(38, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.INDEPENDENCE:
				ProtoBuf.ProtoWriter.WriteInt32(39, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.JEWEL_UP:
				ProtoBuf.ProtoWriter.WriteInt32(40, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RAREPOINT_UP:
				ProtoBuf.ProtoWriter.WriteInt32(41, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.STAMINA_CONSUMPTION_DOWN:
				ProtoBuf.ProtoWriter.WriteInt32(42, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RAREDROP_UP:
				ProtoBuf.ProtoWriter.WriteInt32(43, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DROPRATE_UP:
				ProtoBuf.ProtoWriter.WriteInt32(44, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.GUILDQUEST_BONUSRATE:
				ProtoBuf.ProtoWriter.WriteInt32(45, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BOSS_MONSTER_WEAKENING:
				ProtoBuf.ProtoWriter.WriteInt32(46, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RARE_MONSTER_ENCOUNTER:
				ProtoBuf.ProtoWriter.WriteInt32(47, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_STRENGTH:
				ProtoBuf.ProtoWriter.WriteInt32(48, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_M_ATTACK:
				ProtoBuf.ProtoWriter.WriteInt32(49, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_VITALITY:
				ProtoBuf.ProtoWriter.WriteInt32(50, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_M_DEFENCE:
				ProtoBuf.ProtoWriter.WriteInt32(51, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_DEXTERITY:
				ProtoBuf.ProtoWriter.WriteInt32(52, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_AGILITY:
				ProtoBuf.ProtoWriter.WriteInt32(53, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_DAMAGE_REDUCE:
				ProtoBuf.ProtoWriter.WriteInt32(54, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGICAL_DAMAGE_REDUCE:
				ProtoBuf.ProtoWriter.WriteInt32(55, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.ABLAZE:
				ProtoBuf.ProtoWriter.WriteInt32(56, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WEAK_ATTRIBUTE_PROBABILITY_REDUCE:
				ProtoBuf.ProtoWriter.WriteInt32(57, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DAILY_BONUS:
				ProtoBuf.ProtoWriter.WriteInt32(58, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RESPAWN_CONDITION:
				ProtoBuf.ProtoWriter.WriteInt32(59, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BUILDING_DAMAGE_REDUCE:
				ProtoBuf.ProtoWriter.WriteInt32(60, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BREAK_STACK:
				ProtoBuf.ProtoWriter.WriteInt32(61, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RAGE_STACK:
				ProtoBuf.ProtoWriter.WriteInt32(62, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SENTENCE_OF_DEATH:
				ProtoBuf.ProtoWriter.WriteInt32(63, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.STONE:
				ProtoBuf.ProtoWriter.WriteInt32(64, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FEAR:
				ProtoBuf.ProtoWriter.WriteInt32(65, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.LIGHT_ATTACK:
				ProtoBuf.ProtoWriter.WriteInt32(66, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DARK_ATTACK:
				ProtoBuf.ProtoWriter.WriteInt32(67, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.LIGHT_DEFENCE:
				ProtoBuf.ProtoWriter.WriteInt32(68, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DARK_DEFENCE:
				ProtoBuf.ProtoWriter.WriteInt32(69, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PASSIVE_SKLL_INSPIRATION_RATE_UP:
				ProtoBuf.ProtoWriter.WriteInt32(70, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SHORTENING_COOL_TIME:
				ProtoBuf.ProtoWriter.WriteInt32(71, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_ABSORPTION:
				ProtoBuf.ProtoWriter.WriteInt32(72, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.REGENERATION_HP:
				ProtoBuf.ProtoWriter.WriteInt32(73, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RECOVERY_FIX_HP:
				ProtoBuf.ProtoWriter.WriteInt32(74, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.GRAVITATE:
				ProtoBuf.ProtoWriter.WriteInt32(75, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.INVINCIBLE:
				ProtoBuf.ProtoWriter.WriteInt32(76, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EXTERNAL_HORIZONTAL_FORCE:
				ProtoBuf.ProtoWriter.WriteInt32(77, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EXTERNAL_VERTICAL_FORCE:
				ProtoBuf.ProtoWriter.WriteInt32(78, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICS_ATTACK_TO_MOB:
				ProtoBuf.ProtoWriter.WriteInt32(79, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAX_HP:
				ProtoBuf.ProtoWriter.WriteInt32(80, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.QUEST_BEGINNER_BUFFER:
				ProtoBuf.ProtoWriter.WriteInt32(81, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PVP_BEGINNER_BUFFER:
				ProtoBuf.ProtoWriter.WriteInt32(82, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_INVALID:
				ProtoBuf.ProtoWriter.WriteInt32(83, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.STANDBY_ENDURANCE:
				ProtoBuf.ProtoWriter.WriteInt32(84, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FIRE_RESISTANCE:
				ProtoBuf.ProtoWriter.WriteInt32(85, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EARTH_RESISTANCE:
				ProtoBuf.ProtoWriter.WriteInt32(86, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WATER_RESISTANCE:
				ProtoBuf.ProtoWriter.WriteInt32(87, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WIND_RESISTANCE:
				ProtoBuf.ProtoWriter.WriteInt32(88, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.LIGHT_RESISTANCE:
				ProtoBuf.ProtoWriter.WriteInt32(89, b);
				break;
			case Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DARK_RESISTANCE:
				ProtoBuf.ProtoWriter.WriteInt32(90, b);
				break;
			// Any value with no case, such as an integer cast to the enum, ends here and
			// ThrowEnumException aborts serialization. That leaves b holding a partial message
			// with a dangling field 9 header.
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(b, o);
				break;
			}
		}
		// Field 10 is a varint level, omitted when 0, and is written whether or not kind was
		// written.
		uint p = a.kindLevel;
		if (p != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(p, b);
		}
		// Field 11 is written only when true, like the other booleans.
		bool q = a.isValidBuilding;
		if (q)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteBoolean(q, b);
		}
		// The list is the last field, so returning early on null skips nothing else. Any field
		// added after this block would also be skipped whenever the list is null, unless the early
		// return is restructured. A null list and an empty list both produce no field 12 bytes.
		global::System.Collections.Generic.List<ConditionEffectData> r = a.conditions;
		if (r == null)
		{
			return;
		}
		global::System.Collections.Generic.List<ConditionEffectData> d = r;
		// Elements are written in list order as a repeated, non-packed field. Every element gets
		// its own field 12 header, so three elements produce three separate field 12 entries.
		foreach (ConditionEffectData s in d)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.String, b);
			// StartSubItem opens a length-delimited region for the element and returns a token.
			// The nested Write must run between it and EndSubItem, which uses that token to
			// complete the length prefix. Calling them out of order or skipping EndSubItem would
			// leave the stream's framing inconsistent.
			SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(s, b);
			// With s typed as ConditionEffectData, overload resolution picks the Write overload
			// for that type, not this method. The element's fields are then encoded inside the
			// sub-item opened just above.
			Write(s, b);
			ProtoBuf.ProtoWriter.EndSubItem(token, b);
		}
	}
}
