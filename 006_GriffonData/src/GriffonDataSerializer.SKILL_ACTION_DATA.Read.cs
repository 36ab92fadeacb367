/*
 * Rebuilds a SKILL_ACTION_DATA from a protobuf-net stream by looping over field headers and
 * dispatching on each field number to the matching property. Numbers 1 to 29 and 32 to 73 have
 * branches; any other number, such as 30, 31 or 74, is skipped. The instance is created on the
 * first header, registered with the reader and then filled in place, so a caller-supplied instance
 * is merged into rather than replaced. Enum codes are checked against fixed lists, and an unknown
 * code makes the reader throw. Nested condition messages and linked actions go through further
 * Read calls and reference-tracked net objects.
 */
using GriffonData;
using ProtoBuf.Meta;
using System;
using System.Runtime.CompilerServices;

public sealed partial class GriffonDataSerializer : TypeModel
{
    /// <summary>
    /// Reads one SKILL_ACTION_DATA message from source and returns the filled instance. When obj is
    /// non-null, fields absent from the stream keep their existing values and fields present
    /// overwrite them, with the last occurrence of a repeated scalar field winning. When obj is
    /// null and the stream holds no fields at all, a new empty instance is still returned, so a
    /// normal return never yields null.
    /// </summary>
    private static SKILL_ACTION_DATA Read(SKILL_ACTION_DATA obj, ProtoBuf.ProtoReader source)
    {
        // Enum scratch locals, one per enum-typed field. Each starts at the enum default, but
        // every enum branch either assigns a mapped member or throws before the property store, so
        // a property is only ever set from a code that matched its list.
        Solleren.Griffon.Network.SKILL_ACTION_TYPE skillActionType = default(Solleren.Griffon.Network.SKILL_ACTION_TYPE);
        Solleren.Griffon.Network.TARGET_TYPE targetType = default(Solleren.Griffon.Network.TARGET_TYPE);
        Solleren.Griffon.Network.DAMAGE_TYPE damageType = default(Solleren.Griffon.Network.DAMAGE_TYPE);
        Solleren.Griffon.Network.EX_ATTACK_TYPE exAttackType = default(Solleren.Griffon.Network.EX_ATTACK_TYPE);
        Solleren.Griffon.Network.EFFECT_TYPE effectType = default(Solleren.Griffon.Network.EFFECT_TYPE);
        Solleren.Griffon.Network.ATTRIBUTE attribute = default(Solleren.Griffon.Network.ATTRIBUTE);
        Solleren.Griffon.Network.SKILL_HATECTRL_TYPE hateCtrlType = default(Solleren.Griffon.Network.SKILL_HATECTRL_TYPE);
        Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE trajectoryType = default(Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE);
        Solleren.Griffon.Network.PUTIN_LINK_TYPE putinLinkType = default(Solleren.Griffon.Network.PUTIN_LINK_TYPE);
        // Holds the current field number. ReadFieldHeader also records the wire type inside the
        // reader, and the typed Read calls below decode the value according to that wire type.
        int fieldNumber;
        // Shared raw integer for every enum branch. It is read as a signed 32-bit varint, so a
        // negative code such as -1 stays negative, matches no list entry and reaches the throw
        // path instead of wrapping round to a valid member.
        int enumValue;
        // ReadFieldHeader returns 0 when the current message ends, which for a nested call is the
        // end of the enclosing sub-item, so this loop reads exactly one message. Field order on
        // the wire does not matter: each header is handled on its own, and a field that appears
        // twice is simply applied twice.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Field 1 (id) is handled by the final else of this test, so every other number passes
            // through this branch first. Example: the bytes 08 AC 02 carry header 8, that is field
            // 1 with varint wire type, and the value 300, which the id branch stores.
            if (fieldNumber != 1)
            {
                // Field 2 is the name, a length-delimited UTF-8 string. Example: the bytes 12 02
                // 61 62 give header 18 (field 2, wire type 2), a length of 2 and a two-character
                // string that is stored in name.
                if (fieldNumber == 2)
                {
                    // Every branch starts with this same lazy-creation block, so the instance
                    // exists before its first property write and before any nested read that might
                    // refer back to it. If the caller passed an instance, none of these blocks
                    // runs.
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        // NoteObject tells the reader about the new instance so that
                        // reference-tracked reads, such as the net-object reads of fields 57 and
                        // 59, can resolve a back-reference to this object while it is still being
                        // filled. It happens only on creation; an instance passed in by the caller
                        // is not registered here.
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // ReadString decodes the length-delimited bytes; a repeated field 2 replaces
                    // the name stored by the earlier one.
                    string value = source.ReadString();
                    // The null guard means name is only overwritten by a string the reader
                    // actually produced.
                    if (value != null)
                    {
                        obj.name = value;
                    }
                }
                else if (fieldNumber == 3)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 3 is the action type, sent as a varint code from 0 to 33 and mapped
                    // member by member rather than by a cast, so a code the list does not contain
                    // cannot slip into the property. Example: the bytes 18 21 give header 24
                    // (field 3, varint) and code 33, which reaches the final else and maps to
                    // CHARGE_PRESSED.
                    enumValue = source.ReadInt32();
                    if (enumValue == 0)
                    {
                        // Code 0 is an ordinary member here and is stored like any other code, so
                        // skillType is set whenever field 3 is present, whatever its code.
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.DIRECT;
                    }
                    else if (enumValue == 1)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.BULLET;
                    }
                    else if (enumValue == 2)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.OGG;
                    }
                    else if (enumValue == 3)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.THREEWAY_BULLET;
                    }
                    else if (enumValue == 4)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.CLUTCH;
                    }
                    else if (enumValue == 5)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.POSE;
                    }
                    else if (enumValue == 6)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.DOT;
                    }
                    else if (enumValue == 7)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.PUTIN;
                    }
                    else if (enumValue == 8)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.BACKSTAB;
                    }
                    else if (enumValue == 9)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.RAPID;
                    }
                    else if (enumValue == 10)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.TRAP;
                    }
                    else if (enumValue == 11)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.SUMMON;
                    }
                    else if (enumValue == 12)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.SWALLOW;
                    }
                    else if (enumValue == 13)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.BULLET_FROMTARGET;
                    }
                    else if (enumValue == 14)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.THREEWAY_BULLET_L;
                    }
                    else if (enumValue == 15)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.THREEWAY_BULLET_R;
                    }
                    else if (enumValue == 16)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.LOOP;
                    }
                    else if (enumValue == 17)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.CAPTURE_START;
                    }
                    else if (enumValue == 18)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.LASH_START;
                    }
                    else if (enumValue == 19)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.PRESSED;
                    }
                    else if (enumValue == 20)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.COUNTER;
                    }
                    else if (enumValue == 21)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.RAMPART;
                    }
                    else if (enumValue == 22)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.HEAVY;
                    }
                    else if (enumValue == 23)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.SWITCHBACK_BULLET;
                    }
                    else if (enumValue == 24)
                    {
                        // Code 24 maps to a member named UNUSED; it is accepted and stored like
                        // the other codes, not rejected.
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.UNUSED;
                    }
                    else if (enumValue == 25)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.LINK_SUMMON;
                    }
                    else if (enumValue == 26)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.STAY_BULLET;
                    }
                    else if (enumValue == 27)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.SUMMONED_MOB_ATTACK;
                    }
                    else if (enumValue == 28)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.MOVABLE;
                    }
                    else if (enumValue == 29)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.TIMERESTRICTION_SECONDARY;
                    }
                    else if (enumValue == 30)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.SUMMON_FIXED_DIRECTION_MOVABLE;
                    }
                    else if (enumValue == 31)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.PUTIN_BOX;
                    }
                    else if (enumValue == 32)
                    {
                        skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.BULLET_PINGPONG;
                    }
                    else
                    {
                        // Any code that matched none of 0 to 32 lands here, and only 33 is still
                        // accepted. Example: code 34 or code -1 fails this test and reaches
                        // ThrowEnumException.
                        if (enumValue != 33)
                        {
                            // ThrowEnumException raises an exception naming the enum type and the
                            // offending code, so the property store below is not reached and the
                            // whole read is abandoned, leaving obj holding whatever fields were
                            // applied before this one.
                            source.ThrowEnumException(typeof(Solleren.Griffon.Network.SKILL_ACTION_TYPE), enumValue);
                        }
                        else
                        {
                            skillActionType = Solleren.Griffon.Network.SKILL_ACTION_TYPE.CHARGE_PRESSED;
                        }
                    }
                    // The store runs only after a code has matched and writes the mapped member
                    // into skillType; a later field 3 in the same message overwrites it.
                    obj.skillType = skillActionType;
                }
                else if (fieldNumber == 4)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Target codes run from 0 to 6. Code 0 is a real value (ALL), not an
                    // absent marker, so a present field with 0 still sets the property.
                    enumValue = source.ReadInt32();
                    if (enumValue == 0)
                    {
                        targetType = Solleren.Griffon.Network.TARGET_TYPE.ALL;
                    }
                    else if (enumValue == 1)
                    {
                        targetType = Solleren.Griffon.Network.TARGET_TYPE.SELF;
                    }
                    else if (enumValue == 2)
                    {
                        targetType = Solleren.Griffon.Network.TARGET_TYPE.ALLY;
                    }
                    else if (enumValue == 3)
                    {
                        targetType = Solleren.Griffon.Network.TARGET_TYPE.ENEMY;
                    }
                    else if (enumValue == 4)
                    {
                        targetType = Solleren.Griffon.Network.TARGET_TYPE.ENEMY_NOT_OBJECT;
                    }
                    else if (enumValue == 5)
                    {
                        targetType = Solleren.Griffon.Network.TARGET_TYPE.ONLY;
                    }
                    else
                    {
                        // Codes 0 to 5 were matched above; here 6 maps to ALLY_AND_CREEP and
                        // anything else, for example 7 or a negative code, throws.
                        if (enumValue != 6)
                        {
                            source.ThrowEnumException(typeof(Solleren.Griffon.Network.TARGET_TYPE), enumValue);
                        }
                        else
                        {
                            targetType = Solleren.Griffon.Network.TARGET_TYPE.ALLY_AND_CREEP;
                        }
                    }
                    // targetType is stored wrapped in a Nullable, so after this branch the
                    // property holds a value, while a message without field 4 leaves the property
                    // exactly as it was before the read.
                    System.Nullable<Solleren.Griffon.Network.TARGET_TYPE> nullableValue;
                    nullableValue = new System.Nullable<Solleren.Griffon.Network.TARGET_TYPE>(targetType);
                    obj.targetType = nullableValue;
                }
                else if (fieldNumber == 5)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 5 accepts only two codes: 0 maps to INSTANT and 1 to CYCLE. Example:
                    // code 1 stores CYCLE, while code 2 throws.
                    enumValue = source.ReadInt32();
                    if (enumValue == 0)
                    {
                        damageType = Solleren.Griffon.Network.DAMAGE_TYPE.INSTANT;
                    }
                    else if (enumValue == 1)
                    {
                        damageType = Solleren.Griffon.Network.DAMAGE_TYPE.CYCLE;
                    }
                    else
                    {
                        // Here every code other than 0 and 1 goes straight to the throw; there is
                        // no separate last-code test as in the longer lists.
                        source.ThrowEnumException(typeof(Solleren.Griffon.Network.DAMAGE_TYPE), enumValue);
                    }
                    // The mapped member replaces any earlier damageType; a message without field 5
                    // leaves it unchanged.
                    obj.damageType = damageType;
                }
                else if (fieldNumber == 6)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 6 is read with ReadSingle, the 32-bit float reader. Example: the bytes
                    // 35 00 00 C0 3F give header 53 (field 6, fixed 32-bit wire type) followed by
                    // the little-endian encoding of 1.5, which becomes PhysicalAttack.
                    float value = source.ReadSingle();
                    obj.PhysicalAttack = value;
                }
                else if (fieldNumber == 7)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 7 follows the same float pattern as field 6; the value is stored
                    // without any range check, so negative or NaN values pass through as read.
                    float value = source.ReadSingle();
                    obj.MagicAttack = value;
                }
                else if (fieldNumber == 8)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // RepulsiveForce, like the other float fields, is overwritten on each
                    // occurrence of field 8.
                    float value = source.ReadSingle();
                    obj.RepulsiveForce = value;
                }
                else if (fieldNumber == 9)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 9 maps codes 0 to 16 onto the extra-attack enum. Example: the bytes 48
                    // 10 give header 72 (field 9, varint) and code 16, which reaches the final
                    // else and maps to ALCHEMIST.
                    enumValue = source.ReadInt32();
                    if (enumValue == 0)
                    {
                        // Code 0 maps to a member named UNUSED, yet because the result is wrapped
                        // as a Nullable below, a present code 0 still gives exAttackType a value
                        // rather than leaving it empty.
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.UNUSED;
                    }
                    else if (enumValue == 1)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.BASE_WARRIOR;
                    }
                    else if (enumValue == 2)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.WARRIOR;
                    }
                    else if (enumValue == 3)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.SWORDMASTER;
                    }
                    else if (enumValue == 4)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.PALADIN;
                    }
                    else if (enumValue == 5)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.BASE_FIGHTER;
                    }
                    else if (enumValue == 6)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.FIGHTER;
                    }
                    else if (enumValue == 7)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.MONK;
                    }
                    else if (enumValue == 8)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.ASSASSIN;
                    }
                    else if (enumValue == 9)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.BASE_MAGICIAN;
                    }
                    else if (enumValue == 10)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.MAGICIAN;
                    }
                    else if (enumValue == 11)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.WARLOCK;
                    }
                    else if (enumValue == 12)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.WIZARD;
                    }
                    else if (enumValue == 13)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.BUILDING;
                    }
                    else if (enumValue == 14)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.BERSERKER;
                    }
                    else if (enumValue == 15)
                    {
                        exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.NINJA;
                    }
                    else
                    {
                        // Any code left after 0 to 15 is either 16 or an error; 17 and above, and
                        // every negative code, throw.
                        if (enumValue != 16)
                        {
                            source.ThrowEnumException(typeof(Solleren.Griffon.Network.EX_ATTACK_TYPE), enumValue);
                        }
                        else
                        {
                            exAttackType = Solleren.Griffon.Network.EX_ATTACK_TYPE.ALCHEMIST;
                        }
                    }
                    // As with targetType, the Nullable wrapper marks the field as present; this
                    // branch is the only place in this method that sets exAttackType.
                    System.Nullable<Solleren.Griffon.Network.EX_ATTACK_TYPE> nullableValue;
                    nullableValue = new System.Nullable<Solleren.Griffon.Network.EX_ATTACK_TYPE>(exAttackType);
                    obj.exAttackType = nullableValue;
                }
                else if (fieldNumber == 10)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // exAttackParam arrives as field 10 and is read as a float; this method does
                    // not tie it to the type read from field 9, so either may appear without the
                    // other.
                    float value = source.ReadSingle();
                    obj.exAttackParam = value;
                }
                else if (fieldNumber == 11)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 11 is a varint boolean read with ReadBoolean; the result replaces
                    // referenceToParent.
                    bool value = source.ReadBoolean();
                    obj.referenceToParent = value;
                }
                else if (fieldNumber == 12)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Fields 12 to 25 form a run of per-target float rates, each read with
                    // ReadSingle and stored in its own property; fields 65 to 67 add three more of
                    // the same kind further down.
                    float value = source.ReadSingle();
                    obj.hpRateAttackWarrior = value;
                }
                else if (fieldNumber == 13)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackSwordMaster = value;
                }
                else if (fieldNumber == 14)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackPaladin = value;
                }
                else if (fieldNumber == 15)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackFighter = value;
                }
                else if (fieldNumber == 16)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackMonk = value;
                }
                else if (fieldNumber == 17)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackAssasin = value;
                }
                else if (fieldNumber == 18)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackMagician = value;
                }
                else if (fieldNumber == 19)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackWarlock = value;
                }
                else if (fieldNumber == 20)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackWizard = value;
                }
                else if (fieldNumber == 21)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackMeleeCreep = value;
                }
                else if (fieldNumber == 22)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackCasterCreep = value;
                }
                else if (fieldNumber == 23)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackSuperCreep = value;
                }
                else if (fieldNumber == 24)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackAttributeCreep = value;
                }
                else if (fieldNumber == 25)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    // Field 25 closes the first rate run; the same pattern resumes at 65 after the
                    // link, movement and collision fields.
                    obj.hpRateAttackOther = value;
                }
                else if (fieldNumber == 26)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 26 maps codes 0 to 31 onto the condition-effect enum. Example: the
                    // bytes D0 01 05 give the two-byte header 208 (field 26, varint) and code 5,
                    // which maps to BLOW_OFF_60.
                    enumValue = source.ReadInt32();
                    if (enumValue == 0)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.UNUSED;
                    }
                    else if (enumValue == 1)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.RECOVERY_HP;
                    }
                    else if (enumValue == 2)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.KNOCKBACK;
                    }
                    else if (enumValue == 3)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_0;
                    }
                    else if (enumValue == 4)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_30;
                    }
                    else if (enumValue == 5)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_60;
                    }
                    else if (enumValue == 6)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_90;
                    }
                    else if (enumValue == 7)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.KNOCKBACK_FAINT_LV1;
                    }
                    else if (enumValue == 8)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.KNOCKBACK_FAINT_LV2;
                    }
                    else if (enumValue == 9)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.KNOCKBACK_FAINT_LV3;
                    }
                    else if (enumValue == 10)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.ADDHATE;
                    }
                    else if (enumValue == 11)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.RECOVERY_CONDITION;
                    }
                    else if (enumValue == 12)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.RECOVERY_COOL_TIME;
                    }
                    else if (enumValue == 13)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.PULL_IN;
                    }
                    else if (enumValue == 14)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.FORCE_KNOCKBACK;
                    }
                    else if (enumValue == 15)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_0;
                    }
                    else if (enumValue == 16)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_30;
                    }
                    else if (enumValue == 17)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_60;
                    }
                    else if (enumValue == 18)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_90;
                    }
                    else if (enumValue == 19)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.FORCE_KNOCKBACK_FAINT_LV1;
                    }
                    else if (enumValue == 20)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.FORCE_KNOCKBACK_FAINT_LV2;
                    }
                    else if (enumValue == 21)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.FORCE_KNOCKBACK_FAINT_LV3;
                    }
                    else if (enumValue == 22)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_BACK;
                    }
                    else if (enumValue == 23)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.ADD_CONDITION;
                    }
                    else if (enumValue == 24)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_WEAK_0;
                    }
                    else if (enumValue == 25)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_WEAK_30;
                    }
                    else if (enumValue == 26)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_WEAK_60;
                    }
                    else if (enumValue == 27)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.BLOW_OFF_WEAK_90;
                    }
                    else if (enumValue == 28)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_WEAK_0;
                    }
                    else if (enumValue == 29)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_WEAK_30;
                    }
                    else if (enumValue == 30)
                    {
                        effectType = Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_WEAK_60;
                    }
                    else
                    {
                        // After codes 0 to 30, only 31 is still accepted, mapping to
                        // FORCE_BLOW_OFF_WEAK_90; code 32 or any negative code throws.
                        if (enumValue != 31)
                        {
                            source.ThrowEnumException(typeof(Solleren.Griffon.Network.EFFECT_TYPE), enumValue);
                        }
                        else
                        {
                            effectType = Solleren.Griffon.Network.EFFECT_TYPE.FORCE_BLOW_OFF_WEAK_90;
                        }
                    }
                    // The effect type is stored in conditionEffectType, while its parameter
                    // arrives separately as field 27.
                    obj.conditionEffectType = effectType;
                }
                else if (fieldNumber == 27)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // conditionEffectParam is a float read independently of field 26; if field 27
                    // is absent the previous value stays.
                    float value = source.ReadSingle();
                    obj.conditionEffectParam = value;
                }
                else if (fieldNumber == 28)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 28 is a nested SkillActionDataCondition message. The current condition
                    // is fetched first and handed to the nested Read, so a second field 28 in the
                    // same stream merges into the object the first one produced instead of
                    // starting fresh.
                    SkillActionDataCondition condition = obj.condition;
                    // StartSubItem reads the length prefix and limits the reader to the nested
                    // message. The token it returns must be passed to EndSubItem after the nested
                    // read, in this order, or the outer loop would go on reading with the nested
                    // limit still in force.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The SkillActionDataCondition overload of Read fills the condition from the
                    // bounded sub-item; its return value, not the fetched one, is what may be
                    // stored.
                    SkillActionDataCondition readCondition = GriffonDataSerializer.Read(condition, source);
                    // EndSubItem restores the outer message's bounds from the token, after which
                    // the next header belongs to SKILL_ACTION_DATA again.
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    SkillActionDataCondition value = readCondition;
                    // Only a non-null result replaces condition; if the nested read returns null,
                    // the existing condition is kept.
                    if (value != null)
                    {
                        obj.condition = value;
                    }
                }
                else if (fieldNumber == 29)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 29 repeats the nested-message pattern of field 28 for selfCondition,
                    // with the same fetch, bound, read and restore sequence and the same merge
                    // when the field repeats.
                    SkillActionDataCondition selfCondition = obj.selfCondition;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    SkillActionDataCondition readCondition = GriffonDataSerializer.Read(selfCondition, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    SkillActionDataCondition value = readCondition;
                    // A null result leaves selfCondition untouched, just as for condition.
                    if (value != null)
                    {
                        obj.selfCondition = value;
                    }
                }
                else if (fieldNumber == 32)
                {
                    // Numbers 30 and 31 have no branch of their own and fall through to the skip
                    // branch near the end, so field 32 follows 29 directly here.
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 32 maps codes 0 to 7 onto the attribute enum. Example: code 3 maps to
                    // FIRE, while code 8 throws.
                    enumValue = source.ReadInt32();
                    if (enumValue == 0)
                    {
                        attribute = Solleren.Griffon.Network.ATTRIBUTE.NORMAL;
                    }
                    else if (enumValue == 1)
                    {
                        attribute = Solleren.Griffon.Network.ATTRIBUTE.EARTH;
                    }
                    else if (enumValue == 2)
                    {
                        attribute = Solleren.Griffon.Network.ATTRIBUTE.WATER;
                    }
                    else if (enumValue == 3)
                    {
                        attribute = Solleren.Griffon.Network.ATTRIBUTE.FIRE;
                    }
                    else if (enumValue == 4)
                    {
                        attribute = Solleren.Griffon.Network.ATTRIBUTE.WIND;
                    }
                    else if (enumValue == 5)
                    {
                        attribute = Solleren.Griffon.Network.ATTRIBUTE.LIGHT;
                    }
                    else if (enumValue == 6)
                    {
                        attribute = Solleren.Griffon.Network.ATTRIBUTE.DARK;
                    }
                    else
                    {
                        if (enumValue != 7)
                        {
                            source.ThrowEnumException(typeof(Solleren.Griffon.Network.ATTRIBUTE), enumValue);
                        }
                        else
                        {
                            // Code 7 maps to ATTRIBUTE_MAX and is accepted and stored like the
                            // other codes.
                            attribute = Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_MAX;
                        }
                    }
                    // attributeType is set from the mapped member; the numeric amount comes
                    // separately as field 33.
                    obj.attributeType = attribute;
                }
                else if (fieldNumber == 33)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 33 is a signed 32-bit varint, so negative values are kept as read; on
                    // the wire a negative value takes ten bytes.
                    int value = source.ReadInt32();
                    obj.attributeValue = value;
                }
                else if (fieldNumber == 34)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // hitEffectID is read as a signed int, while several other ID fields below,
                    // such as 44, 45, 48, 50, 51 and 56, use ReadUInt32.
                    int value = source.ReadInt32();
                    obj.hitEffectID = value;
                }
                else if (fieldNumber == 35)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Fields 35 and 36 are booleans stored as read; absent fields leave
                    // canCombination and antiBullet unchanged.
                    bool value = source.ReadBoolean();
                    obj.canCombination = value;
                }
                else if (fieldNumber == 36)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    bool value = source.ReadBoolean();
                    obj.antiBullet = value;
                }
                else if (fieldNumber == 37)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // effectRadius and limitTime, fields 37 and 38, are plain floats with no range
                    // check in this method.
                    float value = source.ReadSingle();
                    obj.effectRadius = value;
                }
                else if (fieldNumber == 38)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.limitTime = value;
                }
                else if (fieldNumber == 39)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 39 maps codes 0 to 3 onto the hate-control enum. Example: code 2 maps
                    // to STATIC_ADD, while code 4 throws.
                    enumValue = source.ReadInt32();
                    if (enumValue == 0)
                    {
                        hateCtrlType = Solleren.Griffon.Network.SKILL_HATECTRL_TYPE.STATIC_HPRATE;
                    }
                    else if (enumValue == 1)
                    {
                        hateCtrlType = Solleren.Griffon.Network.SKILL_HATECTRL_TYPE.VOLATILIZE_HPRATE;
                    }
                    else if (enumValue == 2)
                    {
                        hateCtrlType = Solleren.Griffon.Network.SKILL_HATECTRL_TYPE.STATIC_ADD;
                    }
                    else
                    {
                        if (enumValue != 3)
                        {
                            source.ThrowEnumException(typeof(Solleren.Griffon.Network.SKILL_HATECTRL_TYPE), enumValue);
                        }
                        else
                        {
                            hateCtrlType = Solleren.Griffon.Network.SKILL_HATECTRL_TYPE.VOLATILIZE_ADD;
                        }
                    }
                    // hateCtrlType is wrapped as a Nullable like targetType, so a present code 0
                    // (STATIC_HPRATE) still marks the property as set.
                    System.Nullable<Solleren.Griffon.Network.SKILL_HATECTRL_TYPE> nullableValue;
                    nullableValue = new System.Nullable<Solleren.Griffon.Network.SKILL_HATECTRL_TYPE>(hateCtrlType);
                    obj.hateCtrlType = nullableValue;
                }
                else if (fieldNumber == 40)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // hateCtrlParam is a signed int read from field 40, separate from the type in
                    // field 39.
                    int value = source.ReadInt32();
                    obj.hateCtrlParam = value;
                }
                else if (fieldNumber == 41)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hitstopTime = value;
                }
                else if (fieldNumber == 42)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 42 is a boolean stored in isInvalidBuilding as read.
                    bool value = source.ReadBoolean();
                    obj.isInvalidBuilding = value;
                }
                else if (fieldNumber == 43)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 43 maps codes 0 to 11 onto the trajectory enum. Example: the bytes D8
                    // 02 0B give the two-byte header 344 (field 43, varint) and code 11, which
                    // reaches the final else and maps to FREEFALL.
                    enumValue = source.ReadInt32();
                    if (enumValue == 0)
                    {
                        trajectoryType = Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.STRAIGHT;
                    }
                    else if (enumValue == 1)
                    {
                        trajectoryType = Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.PARABOLA;
                    }
                    else if (enumValue == 2)
                    {
                        trajectoryType = Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FALLDOWN_1;
                    }
                    else if (enumValue == 3)
                    {
                        trajectoryType = Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FALLDOWN_2;
                    }
                    else if (enumValue == 4)
                    {
                        trajectoryType = Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FALLDOWN_3;
                    }
                    else if (enumValue == 5)
                    {
                        trajectoryType = Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FALLDOWN_4;
                    }
                    else if (enumValue == 6)
                    {
                        trajectoryType = Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FALLDOWN_5;
                    }
                    else if (enumValue == 7)
                    {
                        trajectoryType = Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FALLDOWN_6;
                    }
                    else if (enumValue == 8)
                    {
                        trajectoryType = Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.BELCH;
                    }
                    else if (enumValue == 9)
                    {
                        trajectoryType = Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.DIRECTED_PARABOLA;
                    }
                    else if (enumValue == 10)
                    {
                        trajectoryType = Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.ROCKET;
                    }
                    else
                    {
                        if (enumValue != 11)
                        {
                            source.ThrowEnumException(typeof(Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE), enumValue);
                        }
                        else
                        {
                            trajectoryType = Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.FREEFALL;
                        }
                    }
                    // The trajectory goes into the property named trajectory as a Nullable, so a
                    // present field 43 is distinguishable from an absent one.
                    System.Nullable<Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE> nullableValue;
                    nullableValue = new System.Nullable<Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE>(trajectoryType);
                    obj.trajectory = nullableValue;
                }
                else if (fieldNumber == 44)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Fields 44 and 45 are unsigned varints; ReadUInt32 keeps values above
                    // 2147483647 positive. Example: the five varint bytes FF FF FF FF 0F give
                    // 4294967295, stored as that unsigned value.
                    uint value = source.ReadUInt32();
                    obj.bulletEffectID = value;
                }
                else if (fieldNumber == 45)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint value = source.ReadUInt32();
                    obj.bulletAfterSkillID = value;
                }
                else if (fieldNumber == 46)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // bullet3WayParam, field 46, is a float read with ReadSingle and stored
                    // without any check.
                    float value = source.ReadSingle();
                    obj.bullet3WayParam = value;
                }
                else if (fieldNumber == 47)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 47 is a boolean stored in isCameraChasedBullet.
                    bool value = source.ReadBoolean();
                    obj.isCameraChasedBullet = value;
                }
                else if (fieldNumber == 48)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // passingEffectID is an unsigned ID from field 48.
                    uint value = source.ReadUInt32();
                    obj.passingEffectID = value;
                }
                else if (fieldNumber == 49)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // damageCycle is a float from field 49; this method does not check it against
                    // the damage type from field 5.
                    float value = source.ReadSingle();
                    obj.damageCycle = value;
                }
                else if (fieldNumber == 50)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Fields 50 and 51 carry two unsigned effect IDs, stored as read in
                    // putinStartEffectID and putinLoopEffectID.
                    uint value = source.ReadUInt32();
                    obj.putinStartEffectID = value;
                }
                else if (fieldNumber == 51)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint value = source.ReadUInt32();
                    obj.putinLoopEffectID = value;
                }
                else if (fieldNumber == 52)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Link codes run from 0 to 2. Code 0 (WORLD) is still recorded as a
                    // present value, not as null.
                    enumValue = source.ReadInt32();
                    if (enumValue == 0)
                    {
                        putinLinkType = Solleren.Griffon.Network.PUTIN_LINK_TYPE.WORLD;
                    }
                    else if (enumValue == 1)
                    {
                        putinLinkType = Solleren.Griffon.Network.PUTIN_LINK_TYPE.OWNER;
                    }
                    else
                    {
                        // Codes 0 and 1 were matched above; here 2 maps to STATIONARY and any
                        // other code, such as 3, throws.
                        if (enumValue != 2)
                        {
                            source.ThrowEnumException(typeof(Solleren.Griffon.Network.PUTIN_LINK_TYPE), enumValue);
                        }
                        else
                        {
                            putinLinkType = Solleren.Griffon.Network.PUTIN_LINK_TYPE.STATIONARY;
                        }
                    }
                    // The link type is stored as a Nullable, matching the other optional enum
                    // properties in this method.
                    System.Nullable<Solleren.Griffon.Network.PUTIN_LINK_TYPE> nullableValue;
                    nullableValue = new System.Nullable<Solleren.Griffon.Network.PUTIN_LINK_TYPE>(putinLinkType);
                    obj.putinLinkType = nullableValue;
                }
                else if (fieldNumber == 53)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // backstabAddDamage is read with ReadUInt32, so it cannot be negative.
                    uint value = source.ReadUInt32();
                    obj.backstabAddDamage = value;
                }
                else if (fieldNumber == 54)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // backstabHitEffectID is signed, unlike the unsigned effect IDs of fields 44,
                    // 48, 50 and 51.
                    int value = source.ReadInt32();
                    obj.backstabHitEffectID = value;
                }
                else if (fieldNumber == 55)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // linkOffset is a float from field 55.
                    float value = source.ReadSingle();
                    obj.linkOffset = value;
                }
                else if (fieldNumber == 56)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 56 carries the numeric ID of the next action, while field 57 carries
                    // the action object itself; this method stores each as read and does not check
                    // that they agree.
                    uint value = source.ReadUInt32();
                    obj.nextSkillActionID = value;
                }
                else if (fieldNumber == 57)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // ReadNetObject reads the linked action as a reference-tracked object: with
                    // AsReference, a reference to an instance already seen by this reader returns
                    // that same instance, so chains and loops of actions share objects instead of
                    // being duplicated, and UseConstructor builds new instances through their
                    // constructor. The existing nextSkillActionData is passed in as the value to
                    // read into.
                    SKILL_ACTION_DATA nextData = (SKILL_ACTION_DATA)ProtoBuf.BclHelpers.ReadNetObject(obj.nextSkillActionData, source, 68, typeof(SKILL_ACTION_DATA), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                    // A null result keeps the earlier nextSkillActionData.
                    if (nextData != null)
                    {
                        obj.nextSkillActionData = nextData;
                    }
                }
                else if (fieldNumber == 58)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Fields 58 and 59 repeat the ID-plus-object pair of 56 and 57 for the synchro
                    // action.
                    uint value = source.ReadUInt32();
                    obj.synchroSkillActionID = value;
                }
                else if (fieldNumber == 59)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // The same ReadNetObject arguments as field 57 apply, so a synchro action may
                    // resolve to the same instance as a next action, or to an enclosing action
                    // already registered through NoteObject.
                    SKILL_ACTION_DATA synchroData = (SKILL_ACTION_DATA)ProtoBuf.BclHelpers.ReadNetObject(obj.synchroSkillActionData, source, 68, typeof(SKILL_ACTION_DATA), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                    if (synchroData != null)
                    {
                        obj.synchroSkillActionData = synchroData;
                    }
                }
                else if (fieldNumber == 60)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // summonID is an unsigned ID from field 60.
                    uint value = source.ReadUInt32();
                    obj.summonID = value;
                }
                else if (fieldNumber == 61)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // moveRange and moveSpeed, fields 61 and 62, are floats stored as read.
                    float value = source.ReadSingle();
                    obj.moveRange = value;
                }
                else if (fieldNumber == 62)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.moveSpeed = value;
                }
                else if (fieldNumber == 63)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 63 is a boolean stored in penetrable.
                    bool value = source.ReadBoolean();
                    obj.penetrable = value;
                }
                else if (fieldNumber == 64)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // actionId, field 64, is an unsigned varint distinct from the id of field 1;
                    // both are stored independently.
                    uint value = source.ReadUInt32();
                    obj.actionId = value;
                }
                else if (fieldNumber == 65)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Fields 65 to 67 continue the per-target rate floats begun at fields 12 to
                    // 25.
                    float value = source.ReadSingle();
                    obj.hpRateAttackBerserker = value;
                }
                else if (fieldNumber == 66)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackNinja = value;
                }
                else if (fieldNumber == 67)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.hpRateAttackAlchemist = value;
                }
                else if (fieldNumber == 68)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 68 is a boolean stored in isConditionOnly.
                    bool value = source.ReadBoolean();
                    obj.isConditionOnly = value;
                }
                else if (fieldNumber == 69)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // boxCollosionX and boxCollosionZ, fields 69 and 70, are floats stored as
                    // read.
                    float value = source.ReadSingle();
                    obj.boxCollosionX = value;
                }
                else if (fieldNumber == 70)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    float value = source.ReadSingle();
                    obj.boxCollosionZ = value;
                }
                else if (fieldNumber == 71)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 71 is a boolean stored in isConditionAddDamage.
                    bool value = source.ReadBoolean();
                    obj.isConditionAddDamage = value;
                }
                else if (fieldNumber == 72)
                {
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // downAddDamageRate is an unsigned varint from field 72.
                    uint value = source.ReadUInt32();
                    obj.downAddDamageRate = value;
                }
                else if (fieldNumber != 73)
                {
                    // Any number not handled above and not 73 ends up here. The instance is still
                    // created before the skip, so a message that holds only unknown fields yields
                    // an empty instance rather than null.
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // SkipField consumes the field according to its wire type, so a field with no
                    // branch is passed over instead of failing the read. Example: an unknown
                    // varint field costs its header plus the varint bytes, and an unknown
                    // length-delimited field is skipped by its length prefix.
                    source.SkipField();
                }
                else
                {
                    // Field 73 lands in the else of the != 73 test above, after every other number
                    // has been ruled out.
                    if (obj == null)
                    {
                        SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // stunAddDamageRate is an unsigned varint, like downAddDamageRate.
                    uint value = source.ReadUInt32();
                    obj.stunAddDamageRate = value;
                }
            }
            else
            {
                // This else is field 1, since the outer test sent every other number into the
                // larger branch above.
                if (obj == null)
                {
                    SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                // id is read as an unsigned varint and replaces any earlier id.
                uint value = source.ReadUInt32();
                obj.id = value;
            }
        }
        // Reached with obj still null only when the message had no fields at all, for example an
        // empty sub-item; creating and registering an instance here means the caller always gets
        // an object back.
        if (obj == null)
        {
            SKILL_ACTION_DATA created = new SKILL_ACTION_DATA();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        // The returned object is either the caller's obj, now updated, or the instance created on
        // the first header.
        return obj;
    }
}
