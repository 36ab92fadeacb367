/*
 * Serializes one SKILL_ACTION_DATA object into a protobuf stream through protobuf-net's
 * ProtoWriter, as part of the GriffonDataSerializer type model. The single Write method walks the
 * object's members in a fixed order and emits each as a numbered field, using field numbers 1 to
 * 29 and then 32 to 73. Plain numbers, bools, strings and non-nullable enums are skipped when they
 * hold zero, false or null, while nullable enums are written whenever they have a value. Enums are
 * translated case by case to explicit wire numbers, and a value not in a table makes the writer
 * throw. Two condition members go out as length-prefixed sub-messages through another Write
 * overload, and the next and synchro actions go out through protobuf-net's net-object helper with
 * reference tracking.
 */
using GriffonData;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel
{
    /// <summary>
    /// Writes each non-default member of a into b as a protobuf field, in ascending field-number
    /// order. a must not be null, because a.GetType() is called first and would throw. Nothing is
    /// returned. Any failure surfaces as an exception from ProtoWriter, and the method does not
    /// undo fields it has already written before the throw.
    /// </summary>
    private static void Write(GriffonData.SKILL_ACTION_DATA a, global::ProtoBuf.ProtoWriter b)
	{
		// Only the exact SKILL_ACTION_DATA type is accepted. An instance of a derived class makes
		// ThrowUnexpectedSubtype raise an error before any field is written, because this method
		// writes only the fields listed here.
		if((object)a.GetType() != (object)typeof(GriffonData.SKILL_ACTION_DATA)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.SKILL_ACTION_DATA), a.GetType());
		// id uses field 1 as an unsigned varint. A value of 0 is omitted, and a protobuf reader
		// that finds the field absent falls back to 0, so 0 and absent read back the same.
		uint num = a.id;
		if(num != 0)
		{
			// The tag is (field << 3) | wire type. Field 1 with Variant (0) gives the byte 0x08,
			// and an id of 300 then follows as the two varint bytes 0xAC 0x02.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num, b);
		}
		else { }
		// name is dropped only when it is null. Any non-null string, including an empty one, is
		// written as field 2.
		string str = a.name;
		if(str == null) { }
		else
		{
			// Field 2 with wire type String (2) gives tag 0x12, followed by the UTF-8 byte length
			// and then the bytes themselves.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
			global::ProtoBuf.ProtoWriter.WriteString(str, b);
		}
		global::Solleren.Griffon.Network.SKILL_ACTION_TYPE val = a.skillType;
		// DIRECT is wire value 0 and is treated as the default, so it is omitted.
		if(val != global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.DIRECT)
		{
			// The header goes out before the switch picks the value. Each member maps to a fixed
			// wire number through its own case rather than through a cast, so the stream follows
			// this table and not the enum's underlying values. Changing a number here changes what
			// readers receive.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
			switch(val)
			{
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.DIRECT:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
					break;
				}
				// For example, BULLET writes tag 0x18 (field 3, Variant) and then the single byte
				// 0x01.
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.BULLET:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.OGG:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.THREEWAY_BULLET:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.CLUTCH:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.POSE:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.DOT:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.PUTIN:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(7, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.BACKSTAB:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(8, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.RAPID:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(9, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.TRAP:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(10, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.SUMMON:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(11, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.SWALLOW:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(12, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.BULLET_FROMTARGET:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(13, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.THREEWAY_BULLET_L:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(14, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.THREEWAY_BULLET_R:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(15, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.LOOP:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(16, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.CAPTURE_START:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(17, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.LASH_START:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(18, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.PRESSED:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(19, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.COUNTER:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(20, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.RAMPART:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(21, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.HEAVY:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(22, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.SWITCHBACK_BULLET:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(23, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.UNUSED:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(24, b);
					// UNUSED is an ordinary listed member of SKILL_ACTION_TYPE here. It is written
					// as 24 and is not skipped, unlike DIRECT.
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.LINK_SUMMON:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(25, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.STAY_BULLET:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(26, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.SUMMONED_MOB_ATTACK:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(27, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.MOVABLE:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(28, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.TIMERESTRICTION_SECONDARY:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(29, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.SUMMON_FIXED_DIRECTION_MOVABLE:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(30, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.PUTIN_BOX:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(31, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.BULLET_PINGPONG:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(32, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_ACTION_TYPE.CHARGE_PRESSED:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(33, b);
					break;
				}
				// A value that matches no case, such as an integer cast to the enum, reaches
				// ThrowEnumException. By then the field 3 header is already in the stream.
				default:
				{
					global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val);
					break;
				}
			}	 
		}
		else { }
		global::System.Nullable<global::Solleren.Griffon.Network.TARGET_TYPE> val0 = a.targetType;
		// For a nullable enum, the HasValue check alone decides whether the field is written, so
		// even the zero member (ALL) goes out. This is how a set value of ALL stays
		// distinguishable from no value at all.
		if(val0.HasValue)
		{
			// GetValueOrDefault is read only after HasValue has been checked, so here it always
			// returns the stored value.
			global::Solleren.Griffon.Network.TARGET_TYPE val1 = val0.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
			switch(val1)
			{
				// ALL maps to 0, so a set ALL is encoded as tag 0x20 followed by 0x00. Those two
				// bytes mark the value as present.
				case global::Solleren.Griffon.Network.TARGET_TYPE.ALL:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
					break;
				}
				case global::Solleren.Griffon.Network.TARGET_TYPE.SELF:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
					break;
				}
				case global::Solleren.Griffon.Network.TARGET_TYPE.ALLY:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
					break;
				}
				case global::Solleren.Griffon.Network.TARGET_TYPE.ENEMY:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
					break;
				}
				case global::Solleren.Griffon.Network.TARGET_TYPE.ENEMY_NOT_OBJECT:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
					break;
				}
				case global::Solleren.Griffon.Network.TARGET_TYPE.ONLY:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
					break;
				}
				case global::Solleren.Griffon.Network.TARGET_TYPE.ALLY_AND_CREEP:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
					break;
				}
				default:
				{
					// An unlisted target value throws after the field 4 header has been written.
					global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val1);
					break;
				}
			}
		}
		global::Solleren.Griffon.Network.DAMAGE_TYPE val2 = a.damageType;
		// INSTANT is wire value 0 and is omitted. Only CYCLE (1) ever
		// reaches the stream.
		if(val2 != global::Solleren.Griffon.Network.DAMAGE_TYPE.INSTANT)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
			switch(val2)
			{
				case global::Solleren.Griffon.Network.DAMAGE_TYPE.INSTANT:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
					break;
				}
				case global::Solleren.Griffon.Network.DAMAGE_TYPE.CYCLE:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
					break;
				}
				default:
				{
					global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val2);
					break;
				}
			}	 
		}
		else { }
		// Floats are compared with 0f. Both 0f and -0f equal zero and are omitted, while NaN never
		// equals 0f and is therefore written.
		float num0 = a.PhysicalAttack;
		if(num0 != 0f)
		{
			// Fixed32 (wire type 5) stores the float as 4 little-endian IEEE 754 bytes. Field 6
			// gives tag (6 << 3) | 5 = 0x35, so each non-zero float here costs 5 bytes in total.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num0, b);
		}
		else { }
		float num1 = a.MagicAttack;
		if(num1 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num1, b);
		}
		else { }
		// RepulsiveForce follows the same zero-skip rule as the two attack values and uses field
		// 8, tag 0x45.
		float num2 = a.RepulsiveForce;
		if(num2 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num2, b);
		}
		else { }
		global::System.Nullable<global::Solleren.Griffon.Network.EX_ATTACK_TYPE> val3 = a.exAttackType;
		// exAttackType is nullable, so UNUSED is still written as 0 whenever a value
		// is set.
		if(val3.HasValue)
		{
			global::Solleren.Griffon.Network.EX_ATTACK_TYPE val4 = val3.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, b);
			// This table maps the listed EX_ATTACK_TYPE members to 0 through 16. A member not
			// listed here falls through to the default case and throws.
			switch(val4)
			{
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.UNUSED:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.BASE_WARRIOR:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.WARRIOR:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.SWORDMASTER:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.PALADIN:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.BASE_FIGHTER:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.FIGHTER:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.MONK:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(7, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.ASSASSIN:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(8, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.BASE_MAGICIAN:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(9, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.MAGICIAN:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(10, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.WARLOCK:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(11, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.WIZARD:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(12, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.BUILDING:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(13, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.BERSERKER:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(14, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.NINJA:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(15, b);
					break;
				}
				case global::Solleren.Griffon.Network.EX_ATTACK_TYPE.ALCHEMIST:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(16, b);
					break;
				}
				default:
				{
					global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val4);
					break;
				}
			}
		}
		else { }
		// exAttackParam is checked on its own and does not depend on exAttackType. A param can go
		// out with a null type, and a set type can go out with no param.
		float num3 = a.exAttackParam;
		if(num3 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num3, b);
		}
		else { }
		// Bools are written only when true, as varint 1. false is the default and is never sent.
		bool flag = a.referenceToParent;
		if(flag)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteBoolean(flag, b);
		}
		else { }
		// The hpRateAttack floats fill fields 12 to 25 as one block and continue at fields 65 to
		// 67 further down. Each one is skipped when it is zero.
		float num4 = a.hpRateAttackWarrior;
		if(num4 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num4, b);
		}
		else { }
		float num5 = a.hpRateAttackSwordMaster;
		if(num5 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num5, b);
		}
		else { }
		float num6 = a.hpRateAttackPaladin;
		if(num6 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num6, b);
		}
		else { }
		float num7 = a.hpRateAttackFighter;
		if(num7 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num7, b);
		}
		else { }
		float num8 = a.hpRateAttackMonk;
		if(num8 != 0f)
		{
			// From field 16 onward the tag no longer fits in one byte. (16 << 3) | 5 = 133 is sent
			// as the two varint bytes 0x85 0x01.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num8, b);
		}
		else { }
		float num9 = a.hpRateAttackAssasin;
		if(num9 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num9, b);
		}
		else { }
		float num10 = a.hpRateAttackMagician;
		if(num10 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num10, b);
		}
		else { }
		float num11 = a.hpRateAttackWarlock;
		if(num11 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num11, b);
		}
		else { }
		float num12 = a.hpRateAttackWizard;
		if(num12 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num12, b);
		}
		else { }
		float num13 = a.hpRateAttackMeleeCreep;
		if(num13 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num13, b);
		}
		else { }
		float num14 = a.hpRateAttackCasterCreep;
		if(num14 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num14, b);
		}
		else { }
		float num15 = a.hpRateAttackSuperCreep;
		if(num15 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num15, b);
		}
		else { }
		float num16 = a.hpRateAttackAttributeCreep;
		if(num16 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num16, b);
		}
		else { }
		float num17 = a.hpRateAttackOther;
		if(num17 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num17, b);
		}
		else { }
		global::Solleren.Griffon.Network.EFFECT_TYPE val5 = a.conditionEffectType;
		// UNUSED is omitted as the default. Every other listed effect is written with
		// its own wire number, 1 to 31.
		if(val5 != global::Solleren.Griffon.Network.EFFECT_TYPE.UNUSED)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, b);
			switch(val5)
			{
				case global::Solleren.Griffon.Network.EFFECT_TYPE.UNUSED:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.RECOVERY_HP:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.KNOCKBACK:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
					break;
				}
				// BLOW_OFF_0 goes out as 3 even though its name ends in 0. The wire number comes
				// from this table, not from the name.
				case global::Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_0:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_30:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_60:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_90:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.KNOCKBACK_FAINT_LV1:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(7, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.KNOCKBACK_FAINT_LV2:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(8, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.KNOCKBACK_FAINT_LV3:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(9, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.ADDHATE:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(10, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.RECOVERY_CONDITION:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(11, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.RECOVERY_COOL_TIME:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(12, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.PULL_IN:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(13, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.FORCE_KNOCKBACK:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(14, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_0:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(15, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_30:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(16, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_60:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(17, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_90:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(18, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.FORCE_KNOCKBACK_FAINT_LV1:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(19, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.FORCE_KNOCKBACK_FAINT_LV2:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(20, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.FORCE_KNOCKBACK_FAINT_LV3:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(21, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_BACK:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(22, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.ADD_CONDITION:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(23, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_WEAK_0:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(24, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_WEAK_30:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(25, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_WEAK_60:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(26, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_WEAK_90:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(27, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_WEAK_0:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(28, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_WEAK_30:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(29, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_WEAK_60:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(30, b);
					break;
				}
				case global::Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_WEAK_90:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(31, b);
					break;
				}
				default:
				{
					// An unlisted effect value throws after the field 26 header is already out.
					global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val5);
					break;
				}
			}	 
		}
		else { }
		// conditionEffectParam has its own zero check and is written whether or not
		// conditionEffectType was written.
		float num18 = a.conditionEffectParam;
		if(num18 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num18, b);
		}
		else { }
		// condition and selfCondition are both SkillActionDataCondition and are each written as a
		// nested message. null means absent, and nothing is written for it.
		global::GriffonData.SkillActionDataCondition val6 = a.condition;
		// One SubItemToken variable serves both sub-items. This works because each StartSubItem is
		// closed by its matching EndSubItem before the next one is opened.
		global::ProtoBuf.SubItemToken val7;
		if((object)val6 == null) { }
		else
		{
			// Field 28 with wire type String gives the tag value (28 << 3) | 2 = 226, written as
			// 0xE2 0x01.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, b);
			// StartSubItem opens a length-prefixed block and returns the token that EndSubItem
			// needs to close it. The nested Write must sit between the two calls, and the pair
			// must stay together in this order, or the length prefix will not match the bytes
			// written.
			val7 = global::ProtoBuf.ProtoWriter.StartSubItem(val6, b);
			// The argument's static type is SkillActionDataCondition, so this call resolves to the
			// Write overload for that type rather than to this method.
			Write(val6, b);
			global::ProtoBuf.ProtoWriter.EndSubItem(val7, b);
		}
		global::GriffonData.SkillActionDataCondition val8 = a.selfCondition;
		if((object)val8 == null) { }
		else
		{
			// selfCondition uses field 29 with the same start, write and end sequence as
			// condition.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, b);
			val7 = global::ProtoBuf.ProtoWriter.StartSubItem(val8, b);
			Write(val8, b);
			global::ProtoBuf.ProtoWriter.EndSubItem(val7, b);
		}
		global::Solleren.Griffon.Network.ATTRIBUTE val9 = a.attributeType;
		// NORMAL is omitted. ATTRIBUTE_MAX still has a wire number (7), so it is written
		// like any other member.
		if(val9 != global::Solleren.Griffon.Network.ATTRIBUTE.NORMAL)
		{
			// The field number goes from 29 straight to 32. Readers match fields by number, so the
			// numbers in the stream do not need to be consecutive.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 32, global::ProtoBuf.WireType.Variant, b);
			switch(val9)
			{
				case global::Solleren.Griffon.Network.ATTRIBUTE.NORMAL:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
					break;
				}
				case global::Solleren.Griffon.Network.ATTRIBUTE.EARTH:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
					break;
				}
				case global::Solleren.Griffon.Network.ATTRIBUTE.WATER:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
					break;
				}
				case global::Solleren.Griffon.Network.ATTRIBUTE.FIRE:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
					break;
				}
				case global::Solleren.Griffon.Network.ATTRIBUTE.WIND:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
					break;
				}
				case global::Solleren.Griffon.Network.ATTRIBUTE.LIGHT:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
					break;
				}
				case global::Solleren.Griffon.Network.ATTRIBUTE.DARK:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
					break;
				}
				case global::Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_MAX:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(7, b);
					break;
				}
				default:
				{
					global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val9);
					break;
				}
			}	 
		}
		else { }
		// attributeValue is an int written with WriteInt32. A negative value such as -1 is
		// sign-extended and takes 10 varint bytes, while 0 is omitted.
		int num19 = a.attributeValue;
		if(num19 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(num19, b);
		}
		else { }
		// hitEffectID, like the other int fields, is skipped only when it is exactly 0. Negative
		// ids are written.
		int num20 = a.hitEffectID;
		if(num20 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(num20, b);
		}
		else { }
		bool flag0 = a.canCombination;
		if(flag0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteBoolean(flag0, b);
		}
		else { }
		bool flag1 = a.antiBullet;
		if(flag1)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteBoolean(flag1, b);
		}
		else { }
		// effectRadius and limitTime are floats at fields 37 and 38, each with the usual zero
		// skip.
		float num21 = a.effectRadius;
		if(num21 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num21, b);
		}
		else { }
		float num22 = a.limitTime;
		if(num22 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num22, b);
		}
		else { }
		global::System.Nullable<global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE> val10 = a.hateCtrlType;
		// A nullable hate-control type is written whenever it is set, including
		// STATIC_HPRATE as 0.
		if(val10.HasValue)
		{
			// The four hate-control members map to 0 through 3. Any other value throws after the
			// field 39 header.
			global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE val11 = val10.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.Variant, b);
			switch(val11)
			{
				case global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE.STATIC_HPRATE:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE.VOLATILIZE_HPRATE:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE.STATIC_ADD:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
					break;
				}
				case global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE.VOLATILIZE_ADD:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
					break;
				}
				default:
				{
					global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val11);
					break;
				}
			}
		}
		else { }
		// hateCtrlParam is written whenever it is non-zero, whether or not hateCtrlType is set.
		int num23 = a.hateCtrlParam;
		if(num23 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(num23, b);
		}
		else { }
		float num24 = a.hitstopTime;
		if(num24 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 41, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num24, b);
		}
		else { }
		bool flag2 = a.isInvalidBuilding;
		if(flag2)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteBoolean(flag2, b);
		}
		else { }
		global::System.Nullable<global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE> val12 = a.trajectory;
		// A nullable trajectory is written whenever it is set, so STRAIGHT is
		// sent as 0 rather than dropped.
		if(val12.HasValue)
		{
			global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE val13 = val12.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.Variant, b);
			switch(val13)
			{
				case global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.STRAIGHT:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
					break;
				}
				case global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.PARABOLA:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
					break;
				}
				case global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FALLDOWN_1:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
					break;
				}
				case global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FALLDOWN_2:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
					break;
				}
				case global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FALLDOWN_3:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
					break;
				}
				case global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FALLDOWN_4:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
					break;
				}
				case global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FALLDOWN_5:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
					break;
				}
				case global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FALLDOWN_6:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(7, b);
					break;
				}
				case global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.BELCH:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(8, b);
					break;
				}
				case global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.DIRECTED_PARABOLA:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(9, b);
					break;
				}
				case global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.ROCKET:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(10, b);
					break;
				}
				case global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FREEFALL:
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(11, b);
					break;
				}
				default:
				{
					// An unlisted trajectory value throws after the field 43 header has been
					// written.
					global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val13);
					break;
				}
			}	 
		}
		else { }
		// The uint is converted to float for the comparison with 0f. Every non-zero uint converts
		// to a non-zero float, so in effect only 0 is skipped, the same as for the uint id at
		// field 1.
		uint num25 = a.bulletEffectID;
		if(num25 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.Variant, b);
			// WriteUInt32 emits an unsigned varint, so the full range from 0 to 4294967295 fits in
			// at most 5 bytes after the tag.
			global::ProtoBuf.ProtoWriter.WriteUInt32(num25, b);
		}
		else { }
		uint num26 = a.bulletAfterSkillID;
		if(num26 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num26, b);
		}
		else { }
		float num27 = a.bullet3WayParam;
		if(num27 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 46, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num27, b);
		}
		else { }
		bool flag3 = a.isCameraChasedBullet;
		if(flag3)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteBoolean(flag3, b);
		}
		else { }
		uint num28 = a.passingEffectID;
		if(num28 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num28, b);
		}
		else { }
		float num29 = a.damageCycle;
		if(num29 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num29, b);
		}
		else { }
		// putinStartEffectID and putinLoopEffectID use fields 50 and 51 with the same zero skip as
		// the other uint ids.
		uint num30 = a.putinStartEffectID;
		if(num30 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num30, b);
		}
		else { }
		uint num31 = a.putinLoopEffectID;
		if(num31 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num31, b);
		}
		else { }
		global::System.Nullable<global::Solleren.Griffon.Network.PUTIN_LINK_TYPE> val14 = a.putinLinkType;
		// A nullable link type is written whenever it is set, so WORLD still goes out as
		// 0.
		if(val14.HasValue)
		{
			global::Solleren.Griffon.Network.PUTIN_LINK_TYPE val15 = val14.GetValueOrDefault();
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.Variant, b);
			// The link type is matched with a chain of Equals checks instead of a switch. The
			// mapping works the same way: OWNER becomes 1 and STATIONARY becomes 2.
			global::Solleren.Griffon.Network.PUTIN_LINK_TYPE val16 = val15;
			if( val16.Equals(global::Solleren.Griffon.Network.PUTIN_LINK_TYPE.WORLD))
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
			}
			else
			{
				if( val16.Equals(global::Solleren.Griffon.Network.PUTIN_LINK_TYPE.OWNER)) 
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
				}
				else
				{
					if( val16.Equals(global::Solleren.Griffon.Network.PUTIN_LINK_TYPE.STATIONARY)) 
					{
						global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
					}
					else
					{
						// Any other link value throws after the field 52 header is already in the
						// stream.
						global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val16);
					}
				}
			}
		}
		else { }
		// backstabAddDamage is a uint and cannot be negative, so field 53 always carries it as a
		// short unsigned varint rather than a 10-byte sign-extended one.
		uint num32 = a.backstabAddDamage;
		if(num32 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num32, b);
		}
		else { }
		int num33 = a.backstabHitEffectID;
		if(num33 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(num33, b);
		}
		else { }
		float num34 = a.linkOffset;
		if(num34 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 55, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num34, b);
		}
		else { }
		// nextSkillActionID (field 56) and the nextSkillActionData object (field 57) are written
		// independently. Either, both or neither may appear.
		uint num35 = a.nextSkillActionID;
		if(num35 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 56, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num35, b);
		}
		else { }
		// The next action is itself a SKILL_ACTION_DATA, so this branch nests another object of
		// the same type inside this one.
		global::GriffonData.SKILL_ACTION_DATA val17 = a.nextSkillActionData;
		if((object)val17 == null) { }
		else
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.String, b);
			// With AsReference, protobuf-net tracks the objects this writer has already emitted.
			// An action instance seen again, including one that leads back to itself through a
			// chain of next actions, is written as a reference to the earlier copy instead of
			// being expanded in full a second time.
			global::ProtoBuf.BclHelpers.WriteNetObject(val17, b, 68, global::ProtoBuf.BclHelpers.NetObjectOptions.AsReference | global::ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
		}
		uint num36 = a.synchroSkillActionID;
		if(num36 != 0f) 
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num36, b);
		}
		else { }
		// synchroSkillActionData goes through the same reference-tracked path on field 59. An
		// instance shared with nextSkillActionData can therefore be written in full once and
		// referenced the second time.
		global::GriffonData.SKILL_ACTION_DATA val18 = a.synchroSkillActionData;
		if((object)val18 == null) { }
		else
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(59, global::ProtoBuf.WireType.String, b);
			global::ProtoBuf.BclHelpers.WriteNetObject(val18, b, 68, global::ProtoBuf.BclHelpers.NetObjectOptions.AsReference | global::ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
		}
		// summonID is a uint at field 60, skipped at 0 like the other ids.
		uint num37 = a.summonID;
		if(num37 != 0f) 
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(60, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num37, b);
		}
		else { }
		// moveRange and moveSpeed are independent floats at fields 61 and 62, each omitted at
		// zero.
		float num38 = a.moveRange;
		if(num38 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 61, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num38, b);
		}
		else { }
		float num39 = a.moveSpeed;
		if(num39 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(62, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num39, b);
		}
		else { }
		bool flag4 = a.penetrable;
		if(flag4)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(63, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteBoolean(flag4, b);
		}
		else { }
		// actionId is a separate uint at field 64, distinct from id at field 1. Both use the same
		// zero skip.
		uint num40 = a.actionId;
		if(num40 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(64, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num40, b);
		}
		else { }
		// The last three hpRateAttack floats sit at fields 65 to 67, apart from the block at 12 to
		// 25. Readers tie each one to its number, not to its position.
		float num41 = a.hpRateAttackBerserker;
		if(num41 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(65, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num41, b);
		}
		else { }
		float num42 = a.hpRateAttackNinja;
		if(num42 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(66, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num42, b);
		}
		else { }
		float num43 = a.hpRateAttackAlchemist;
		if(num43 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(67, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num43, b);
		}
		else { }
		bool flag5 = a.isConditionOnly;
		if(flag5)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(68, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteBoolean(flag5, b);
		}
		else { }
		// boxCollosionX and boxCollosionZ are two independent floats. One can be written without
		// the other, in which case a reader sees 0 for the absent one.
		float num44 = a.boxCollosionX;
		if(num44 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 69, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num44, b);
		}
		else { }
		float num45 = a.boxCollosionZ;
		if(num45 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(70, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(num45, b);
		}
		else { }
		bool flag6 = a.isConditionAddDamage;
		if(flag6)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(71, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteBoolean(flag6, b);
		}
		else { }
		// downAddDamageRate and stunAddDamageRate are uints written as unsigned varints at fields
		// 72 and 73. Field 73 with Variant gives tag 73 << 3 = 584, sent as 0xC8 0x04.
		uint num46 = a.downAddDamageRate;
		if(num46 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(72, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num46, b);
		}
		else { }
		// stunAddDamageRate is the last field. The method writes no terminator after it, so how
		// the whole message is delimited is left to the caller.
		uint num47 = a.stunAddDamageRate;
		if(num47 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(73, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num47, b);
		}
		else { }
    }
}
