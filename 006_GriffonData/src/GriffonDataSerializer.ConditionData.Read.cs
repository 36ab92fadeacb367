/*
 * Decodes a protobuf-encoded ConditionData record from a ProtoReader, one field at a time, as a
 * private overload of the serializer's Read method. Scalar fields 1 to 11 are read straight into
 * the instance. Field 9 is turned from its wire integer into a BATTLE_CONDITION_KIND member
 * through an explicit table. Field 12 is a repeated nested message whose elements are decoded by
 * the ConditionEffectData overload of Read, each one between StartSubItem and EndSubItem. The
 * instance passed in is filled in place, or built when first needed, so a caller can merge a
 * message into an existing object; unknown field numbers are skipped.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security;
using D = global::System.Diagnostics.DebuggerBrowsableAttribute;
using DS = global::System.Diagnostics.DebuggerStepThroughAttribute;
using DBN = global::System.Diagnostics.DebuggerBrowsableState;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class GriffonDataSerializer : global::ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Returns the instance it was given, updated, or a new ConditionData when instance is null.
    /// Fields absent from the stream keep whatever value the passed instance already had, so a null
    /// argument yields defaults for anything not sent. The result is never null: either a field
    /// case or the check after the loop creates the object.
    /// </summary>
    private static global::GriffonData.ConditionData Read(global::GriffonData.ConditionData instance, global::ProtoBuf.ProtoReader source)
    {    
        // Declared outside the loop so it is in scope for the kind switch. If field 9 appears
        // twice, the second read overwrites it and then instance.kind.
        global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND fieldtmp9 = default(global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND);
        int num;
        // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
        // loop. Fields may arrive in any order. A scalar field that appears more than once is
        // simply overwritten, so the last occurrence wins; for example, id 5 followed by id 7
        // leaves id at 7.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // The case labels are the protobuf field numbers of ConditionData. Changing one breaks
            // compatibility with data already encoded under the old number.
            switch (num)
            {
                case 1: // id
                    // The same lazy-creation block opens every case, so the object is made only
                    // when the first field of any number is met. NoteObject registers the new
                    // object with the reader before any of its fields are set.
                    if(instance == null) {
                        instance = new global::GriffonData.ConditionData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.UInt32 fieldtmp0 = default(global::System.UInt32);
                    // The uint fields (id, iconId, effectId, slot, kindLevel) are all read the
                    // same way; the cast on the next line changes nothing because the value is
                    // already a UInt32.
                    fieldtmp0 = source.ReadUInt32();
                    instance.id = (global::System.UInt32)fieldtmp0;
                    break;
                // iconId, like id, is a plain unsigned number copied as read, with no lookup or
                // range check here.
                case 2: // iconId
                    if(instance == null) {
                        instance = new global::GriffonData.ConditionData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.UInt32 fieldtmp1 = default(global::System.UInt32);
                    fieldtmp1 = source.ReadUInt32();
                    instance.iconId = (global::System.UInt32)fieldtmp1;
                    break;
                // effectId is stored unchecked, just like the other identifiers.
                case 3: // effectId
                    if(instance == null) {
                        instance = new global::GriffonData.ConditionData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.UInt32 fieldtmp2 = default(global::System.UInt32);
                    fieldtmp2 = source.ReadUInt32();
                    instance.effectId = (global::System.UInt32)fieldtmp2;
                    break;
                // lifetime and the following cycletime are 32-bit floats read with ReadSingle and
                // stored as-is, with no unit conversion or clamping, so negative or NaN values
                // pass through unchanged.
                case 4: // lifetime
                    if(instance == null) {
                        instance = new global::GriffonData.ConditionData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float fieldtmp3 = default(float);
                    fieldtmp3 = source.ReadSingle();
                    instance.lifetime = (float)fieldtmp3;
                    break;
                case 5: // cycletime
                    if(instance == null) {
                        instance = new global::GriffonData.ConditionData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float fieldtmp4 = default(float);
                    fieldtmp4 = source.ReadSingle();
                    instance.cycletime = (float)fieldtmp4;
                    break;
                // Boolean flags (isPassive, canOverlap, isValidBuilding) are read with ReadBoolean
                // and assigned directly.
                case 6: // isPassive
                    if(instance == null) {
                        instance = new global::GriffonData.ConditionData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    bool fieldtmp5 = default(bool);
                    fieldtmp5 = source.ReadBoolean();
                    instance.isPassive = fieldtmp5;
                    break;
                case 7: // canOverlap
                    if(instance == null) {
                        instance = new global::GriffonData.ConditionData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    bool fieldtmp6 = default(bool);
                    fieldtmp6 = source.ReadBoolean();
                    instance.canOverlap = fieldtmp6;
                    break;
                // slot is another unsigned value, stored without checking it against any range.
                case 8: // slot
                    if(instance == null) {
                        instance = new global::GriffonData.ConditionData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.UInt32 fieldtmp7 = default(global::System.UInt32);
                    fieldtmp7 = source.ReadUInt32();
                    instance.slot = (global::System.UInt32)fieldtmp7;
                    break;
                // Unlike the other scalars, kind is not cast from the wire value; it goes through
                // the explicit table below.
                case 9: // kind
                    if(instance == null) {
                        instance = new global::GriffonData.ConditionData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The kind is read as a raw Int32, and each wire value is mapped explicitly to
                    // a named member. For example, wire 1 becomes PARALYSIS and wire 56 becomes ABLAZE. The
                    // mapping is 1 through 90. Any value outside it, including 0, negatives and
                    // anything above 90, goes to ThrowEnumException instead of being cast.
                    int enumValue9 = source.ReadInt32();
                    // The case labels are the wire numbers, and each one names its member
                    // explicitly. The decoded result therefore depends only on this table, not on
                    // the enum's underlying values. An enum member outside 1 to 90 would reach the
                    // default branch until a case maps it.
                    switch (enumValue9)
                    {
                        case 1:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PARALYSIS;
                            break;
                        case 2:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.ELECTRIC_SHOCK;
                            break;
                        case 3:
                            // Trace: wire 3 matches this case, fieldtmp9 becomes FREEZE, the break
                            // leaves the inner switch, and the assignment after it stores FREEZE
                            // in instance.kind.
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FREEZE;
                            break;
                        case 4:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SLEEP;
                            break;
                        case 5:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FAINTING;
                            break;
                        case 6:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SLOW;
                            break;
                        case 7:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BLIND;
                            break;
                        case 8:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.CONFUSION;
                            break;
                        case 9:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SILENCE;
                            break;
                        case 10:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.POISON;
                            break;
                        case 11:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.HIDE;
                            break;
                        case 12:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BIND;
                            break;
                        case 13:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.CANT_TOUCH;
                            break;
                        case 14:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SUPER_ARMOR;
                            break;
                        case 15:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RECOVER;
                            break;
                        case 16:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICS_ATTACK;
                            break;
                        case 17:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICS_DEFENCE;
                            break;
                        case 18:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGICAL_ATTACK;
                            break;
                        case 19:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGICAL_DEFENCE;
                            break;
                        case 20:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MOVE_SPEED;
                            break;
                        case 21:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FIRE_DEFENCE;
                            break;
                        case 22:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WATER_DEFENCE;
                            break;
                        case 23:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WIND_DEFENCE;
                            break;
                        case 24:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EARTH_DEFENCE;
                            break;
                        case 25:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGIC_INVALID;
                            break;
                        case 26:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RECOVERY_HP;
                            break;
                        case 27:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BONUS_EXPERIENCE;
                            break;
                        case 28:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BONUS_MONEY;
                            break;
                        case 29:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.KNOCKBACK;
                            break;
                        case 30:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BLOW_OFF;
                            break;
                        case 31:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.GUARD;
                            break;
                        case 32:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_HIT;
                            break;
                        case 33:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_EVASION;
                            break;
                        case 34:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FIRE_ATTACK;
                            break;
                        case 35:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WATER_ATTACK;
                            break;
                        case 36:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WIND_ATTACK;
                            break;
                        case 37:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EARTH_ATTACK;
                            break;
                        case 38:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FORTRESS;
                            break;
                        case 39:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.INDEPENDENCE;
                            break;
                        // The table is dense, with one case per integer from 1 to 90 and no gaps.
                        // Any value in that range therefore maps to exactly one member.
                        case 40:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.JEWEL_UP;
                            break;
                        case 41:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RAREPOINT_UP;
                            break;
                        case 42:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.STAMINA_CONSUMPTION_DOWN;
                            break;
                        case 43:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RAREDROP_UP;
                            break;
                        case 44:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DROPRATE_UP;
                            break;
                        case 45:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.GUILDQUEST_BONUSRATE;
                            break;
                        case 46:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BOSS_MONSTER_WEAKENING;
                            break;
                        case 47:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RARE_MONSTER_ENCOUNTER;
                            break;
                        case 48:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_STRENGTH;
                            break;
                        case 49:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_M_ATTACK;
                            break;
                        case 50:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_VITALITY;
                            break;
                        case 51:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_M_DEFENCE;
                            break;
                        case 52:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_DEXTERITY;
                            break;
                        case 53:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RATE_AGILITY;
                            break;
                        case 54:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_DAMAGE_REDUCE;
                            break;
                        case 55:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAGICAL_DAMAGE_REDUCE;
                            break;
                        case 56:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.ABLAZE;
                            break;
                        case 57:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WEAK_ATTRIBUTE_PROBABILITY_REDUCE;
                            break;
                        case 58:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DAILY_BONUS;
                            break;
                        case 59:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RESPAWN_CONDITION;
                            break;
                        case 60:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BUILDING_DAMAGE_REDUCE;
                            break;
                        case 61:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.BREAK_STACK;
                            break;
                        case 62:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RAGE_STACK;
                            break;
                        case 63:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SENTENCE_OF_DEATH;
                            break;
                        case 64:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.STONE;
                            break;
                        case 65:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FEAR;
                            break;
                        case 66:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.LIGHT_ATTACK;
                            break;
                        case 67:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DARK_ATTACK;
                            break;
                        case 68:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.LIGHT_DEFENCE;
                            break;
                        case 69:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DARK_DEFENCE;
                            break;
                        case 70:
                            // The member name is used exactly as the enum declares it; a renamed
                            // member must be renamed here too, or this line stops compiling.
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PASSIVE_SKLL_INSPIRATION_RATE_UP;
                            break;
                        case 71:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.SHORTENING_COOL_TIME;
                            break;
                        case 72:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_ABSORPTION;
                            break;
                        case 73:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.REGENERATION_HP;
                            break;
                        case 74:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.RECOVERY_FIX_HP;
                            break;
                        case 75:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.GRAVITATE;
                            break;
                        case 76:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.INVINCIBLE;
                            break;
                        case 77:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EXTERNAL_HORIZONTAL_FORCE;
                            break;
                        case 78:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EXTERNAL_VERTICAL_FORCE;
                            break;
                        case 79:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICS_ATTACK_TO_MOB;
                            break;
                        case 80:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.MAX_HP;
                            break;
                        case 81:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.QUEST_BEGINNER_BUFFER;
                            break;
                        case 82:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PVP_BEGINNER_BUFFER;
                            break;
                        case 83:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.PHYSICAL_INVALID;
                            break;
                        case 84:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.STANDBY_ENDURANCE;
                            break;
                        case 85:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.FIRE_RESISTANCE;
                            break;
                        case 86:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.EARTH_RESISTANCE;
                            break;
                        case 87:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WATER_RESISTANCE;
                            break;
                        case 88:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.WIND_RESISTANCE;
                            break;
                        case 89:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.LIGHT_RESISTANCE;
                            break;
                        // 90 is the highest mapped wire value; 91 falls through to the default
                        // branch.
                        case 90:
                            fieldtmp9 = global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND.DARK_RESISTANCE;
                            break;
                        default:
                            // The raw wire integer is passed along with the enum type, not
                            // fieldtmp9, which at this point still holds its previous value.
                            source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND), enumValue9);
                            break;
                    }
                    // This runs after the inner switch for every mapped value, copying the
                    // selected member into the instance.
                    instance.kind = (global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND)fieldtmp9;
                    break;
                // kindLevel is independent of kind in this method; nothing here ties the two
                // together or checks their combination.
                case 10: // kindLevel
                    if(instance == null) {
                        instance = new global::GriffonData.ConditionData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.UInt32 fieldtmp10 = default(global::System.UInt32);
                    fieldtmp10 = source.ReadUInt32();
                    instance.kindLevel = (global::System.UInt32)fieldtmp10;
                    break;
                // Same read-and-assign pattern as the other flags.
                case 11: // isValidBuilding
                    if(instance == null) {
                        instance = new global::GriffonData.ConditionData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    bool fieldtmp11 = default(bool);
                    fieldtmp11 = source.ReadBoolean();
                    instance.isValidBuilding = fieldtmp11;
                    break;
                // conditions is a repeated field of nested ConditionEffectData messages, each
                // carried as a length-delimited sub-item.
                case 12: // conditions
                    if(instance == null) {
                        instance = new global::GriffonData.ConditionData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // topLevelVar13 keeps the reference the instance already held, possibly null,
                    // so that after the loop the code can tell whether a new list was made.
                    var oldVal13 = instance.conditions;
                    var topLevelVar13 = oldVal13;
                    // A list is created only when the instance has none. An existing list is
                    // appended to, not replaced, so reading into a populated object accumulates
                    // elements.
                    if (oldVal13 == null) {
                        oldVal13 = new global::System.Collections.Generic.List<global::ConditionEffectData>();
                    }

                    // Captures 12 as the field number, so TryReadFieldHeader below keeps consuming
                    // entries only while the next header is also field 12.
                    num = source.FieldNumber;
                    // Trace: three consecutive field-12 entries run this body three times and add
                    // three elements. When the fourth header is some other field,
                    // TryReadFieldHeader leaves it for the outer while to read.
                    do {
                        global::System.Collections.Generic.List<global::ConditionEffectData> valueToAdd12 = oldVal13;
                        // StartSubItem limits reading to this element's length-delimited bytes.
                        // The token it returns must be passed to EndSubItem so the reader moves
                        // back to the enclosing message; the two calls must stay paired around the
                        // element read.
                        var subToken13 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::ConditionEffectData readValue12 = default(global::ConditionEffectData);
                        // Passing null makes the ConditionEffectData overload build a fresh
                        // element each time, rather than merging into a previous one.
                        readValue12 = Read((global::ConditionEffectData)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subToken13, source);
                        // Elements are appended in stream order, so list order matches wire order.
                        valueToAdd12.Add(readValue12);
                    } while (source.TryReadFieldHeader(num));
                    // Compares references, not contents. If the instance already had a list, the
                    // two variables match, newVal13 is null and no assignment happens, because the
                    // elements were added to that list in place. For example, a list holding 2
                    // items plus 3 read entries ends with 5. If the list was null, the new list is
                    // assigned.
                    var newVal13 = (object)topLevelVar13 == (object)oldVal13 ? null : oldVal13;
                    if (newVal13 != null) {
                        instance.conditions = newVal13;
                    }
                    break;
                // Field numbers not listed above are consumed by SkipField, using the wire type in
                // the header just read, and discarded. The loop then continues with the next field
                // instead of stopping.
                default:
                    if(instance == null) {
                        instance = new global::GriffonData.ConditionData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        // Reached with instance still null only when the caller passed null and the message had no
        // fields at all; the result is then a default ConditionData.
        if(instance == null) {
            instance = new global::GriffonData.ConditionData();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        // The same object that was passed in is returned when one was given, so callers may either
        // use the return value or rely on in-place updates.
        return instance;
    }

}
