/*
 * Hand-written protobuf-net writer that turns one EquipmentItem into protobuf fields on a
 * ProtoWriter, as one part of a TypeModel subclass. Fields go out in ascending field-number order
 * from 1 to 28. Plain numbers, bools and strings are left out when they are 0, false or null, and
 * nullable enums are written only when they hold a value. Every enum passes through an explicit
 * switch that fixes its wire number and throws through ThrowEnumException for any value not
 * listed. Nested messages are written by other Write overloads of this class inside
 * StartSubItem/EndSubItem framing, and the icon is written as a protobuf-net net object.
 */
using Solleren.Griffon.Network;
using GriffonData;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using UnityEngine;

public sealed partial class GriffonDataSerializer : TypeModel
{
  /// <summary>
  /// Writes each non-default field of instance to dest in field-number order. It depends on the
  /// ArmorParam, Enhancement, Prefix and Evolution overloads of Write in the same partial class for
  /// the nested messages.
  /// </summary>
  private static void Write(EquipmentItem instance, ProtoWriter dest)
  {
    // Only the exact EquipmentItem type is accepted, so a derived instance throws instead of
    // losing whatever extra fields it has. A null instance fails here with a
    // NullReferenceException from GetType before anything is written.
    if (((object) instance).GetType() != typeof (EquipmentItem))
      TypeModel.ThrowUnexpectedSubtype(typeof (EquipmentItem), ((object) instance).GetType());
    int itemId = instance.item_id;
    // A zero id writes no bytes, so a reader sees the field as absent rather than as an explicit
    // 0.
    if (itemId != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      // Variant encoding keeps small positive ids short, but a negative int32 takes the full
      // ten-byte varint.
      ProtoWriter.WriteInt32(itemId, dest);
    }
    string name = instance.name;
    // Only null is skipped, so an empty name is still sent as a zero-length string under field 2.
    if (name != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(name, dest);
    }
    int modelId = instance.model_id;
    if (modelId != 0)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(modelId, dest);
    }
    int iconId = instance.icon_id;
    if (iconId != 0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(iconId, dest);
    }
    bool isVisible = instance.is_visible;
    // Only true is written, so false and a missing field look the same on the wire.
    if (isVisible)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(isVisible, dest);
    }
    EQUIPPED_POSITION? equipPosition = instance.equip_position;
    // The enum is nullable, so a null value and any set value, including the first listed member,
    // stay distinguishable: null writes nothing, while a set value always gets a header.
    if (equipPosition.HasValue)
    {
      EQUIPPED_POSITION equippedPosition = equipPosition.GetValueOrDefault();
      // The header goes out before the switch, so if the default branch throws, dest already holds
      // a field-6 header with no value after it.
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      // The listed positions map in order to 1 through 35, with END as 35 and NONE jumping to 100.
      // For example, HEAD writes 3 and SUPPORT_1 writes 23.
      switch (equippedPosition)
      {
        case EQUIPPED_POSITION.WEAPON_LEFT:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case EQUIPPED_POSITION.WEAPON_RIGHT:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case EQUIPPED_POSITION.HEAD:
          ProtoWriter.WriteInt32(3, dest);
          break;
        case EQUIPPED_POSITION.BODY:
          ProtoWriter.WriteInt32(4, dest);
          break;
        case EQUIPPED_POSITION.LEG:
          ProtoWriter.WriteInt32(5, dest);
          break;
        case EQUIPPED_POSITION.ACCESSORY_1:
          ProtoWriter.WriteInt32(6, dest);
          break;
        case EQUIPPED_POSITION.ACCESSORY_2:
          ProtoWriter.WriteInt32(7, dest);
          break;
        case EQUIPPED_POSITION.WEAPON_LEFT_1:
          ProtoWriter.WriteInt32(8, dest);
          break;
        case EQUIPPED_POSITION.WEAPON_LEFT_2:
          ProtoWriter.WriteInt32(9, dest);
          break;
        case EQUIPPED_POSITION.WEAPON_LEFT_3:
          ProtoWriter.WriteInt32(10, dest);
          break;
        case EQUIPPED_POSITION.WEAPON_RIGHT_1:
          ProtoWriter.WriteInt32(11, dest);
          break;
        case EQUIPPED_POSITION.WEAPON_RIGHT_2:
          ProtoWriter.WriteInt32(12, dest);
          break;
        case EQUIPPED_POSITION.WEAPON_RIGHT_3:
          ProtoWriter.WriteInt32(13, dest);
          break;
        case EQUIPPED_POSITION.HEAD_1:
          ProtoWriter.WriteInt32(14, dest);
          break;
        case EQUIPPED_POSITION.HEAD_2:
          ProtoWriter.WriteInt32(15, dest);
          break;
        case EQUIPPED_POSITION.HEAD_3:
          ProtoWriter.WriteInt32(16, dest);
          break;
        case EQUIPPED_POSITION.BODY_1:
          ProtoWriter.WriteInt32(17, dest);
          break;
        case EQUIPPED_POSITION.BODY_2:
          ProtoWriter.WriteInt32(18, dest);
          break;
        case EQUIPPED_POSITION.BODY_3:
          ProtoWriter.WriteInt32(19, dest);
          break;
        case EQUIPPED_POSITION.LEG_1:
          ProtoWriter.WriteInt32(20, dest);
          break;
        case EQUIPPED_POSITION.LEG_2:
          ProtoWriter.WriteInt32(21, dest);
          break;
        case EQUIPPED_POSITION.LEG_3:
          ProtoWriter.WriteInt32(22, dest);
          break;
        case EQUIPPED_POSITION.SUPPORT_1:
          ProtoWriter.WriteInt32(23, dest);
          break;
        case EQUIPPED_POSITION.SUPPORT_2:
          ProtoWriter.WriteInt32(24, dest);
          break;
        case EQUIPPED_POSITION.SUPPORT_3:
          ProtoWriter.WriteInt32(25, dest);
          break;
        case EQUIPPED_POSITION.SUPPORT_4:
          ProtoWriter.WriteInt32(26, dest);
          break;
        case EQUIPPED_POSITION.SUPPORT_5:
          ProtoWriter.WriteInt32(27, dest);
          break;
        case EQUIPPED_POSITION.SUPPORT_6:
          ProtoWriter.WriteInt32(28, dest);
          break;
        case EQUIPPED_POSITION.SUPPORT_7:
          ProtoWriter.WriteInt32(29, dest);
          break;
        case EQUIPPED_POSITION.SUPPORT_8:
          ProtoWriter.WriteInt32(30, dest);
          break;
        case EQUIPPED_POSITION.SUPPORT_9:
          ProtoWriter.WriteInt32(31, dest);
          break;
        case EQUIPPED_POSITION.SUPPORT_10:
          ProtoWriter.WriteInt32(32, dest);
          break;
        case EQUIPPED_POSITION.SUPPORT_11:
          ProtoWriter.WriteInt32(33, dest);
          break;
        case EQUIPPED_POSITION.SUPPORT_12:
          ProtoWriter.WriteInt32(34, dest);
          break;
        case EQUIPPED_POSITION.END:
          ProtoWriter.WriteInt32(35, dest);
          break;
        case EQUIPPED_POSITION.NONE:
          ProtoWriter.WriteInt32(100, dest);
          break;
        // Reached by any value that is not listed, for example an integer cast to
        // EQUIPPED_POSITION. Such a value is never passed through as a raw number.
        default:
          ProtoWriter.ThrowEnumException(dest, (object) equippedPosition);
          break;
      }
    }
    EQUIPPED_CATEGORY? equipCategory = instance.equip_category;
    if (equipCategory.HasValue)
    {
      EQUIPPED_CATEGORY equippedCategory = equipCategory.GetValueOrDefault();
      // Categories map in listed order to 1 through 19. For example, ORB writes 16 and
      // WEAPON_HATCHET_L writes 19.
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      switch (equippedCategory)
      {
        case EQUIPPED_CATEGORY.WEAPON_BLADE:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case EQUIPPED_CATEGORY.WEAPON_STONE:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case EQUIPPED_CATEGORY.WEAPON_SWORD:
          ProtoWriter.WriteInt32(3, dest);
          break;
        case EQUIPPED_CATEGORY.WEAPON_SHIELD:
          ProtoWriter.WriteInt32(4, dest);
          break;
        case EQUIPPED_CATEGORY.WEAPON_CANE:
          ProtoWriter.WriteInt32(5, dest);
          break;
        case EQUIPPED_CATEGORY.WEAPON_JEWEL:
          ProtoWriter.WriteInt32(6, dest);
          break;
        case EQUIPPED_CATEGORY.WEAPON_BOOK:
          ProtoWriter.WriteInt32(7, dest);
          break;
        case EQUIPPED_CATEGORY.WEAPON_AMBER:
          ProtoWriter.WriteInt32(8, dest);
          break;
        case EQUIPPED_CATEGORY.WEAPON_KNUCKLE_R:
          ProtoWriter.WriteInt32(9, dest);
          break;
        case EQUIPPED_CATEGORY.WEAPON_KNUCKLE_L:
          ProtoWriter.WriteInt32(10, dest);
          break;
        case EQUIPPED_CATEGORY.WEAPON_DAGGER_R:
          ProtoWriter.WriteInt32(11, dest);
          break;
        case EQUIPPED_CATEGORY.WEAPON_DAGGER_L:
          ProtoWriter.WriteInt32(12, dest);
          break;
        case EQUIPPED_CATEGORY.GUARD_HEAD:
          ProtoWriter.WriteInt32(13, dest);
          break;
        case EQUIPPED_CATEGORY.GUARD_BODY:
          ProtoWriter.WriteInt32(14, dest);
          break;
        case EQUIPPED_CATEGORY.GUARD_LEG:
          ProtoWriter.WriteInt32(15, dest);
          break;
        case EQUIPPED_CATEGORY.ORB:
          ProtoWriter.WriteInt32(16, dest);
          break;
        case EQUIPPED_CATEGORY.ACCESSARY:
          ProtoWriter.WriteInt32(17, dest);
          break;
        case EQUIPPED_CATEGORY.WEAPON_HATCHET_R:
          ProtoWriter.WriteInt32(18, dest);
          break;
        case EQUIPPED_CATEGORY.WEAPON_HATCHET_L:
          ProtoWriter.WriteInt32(19, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) equippedCategory);
          break;
      }
    }
    JOB? optimalJob = instance.optimalJob;
    if (optimalJob.HasValue)
    {
      JOB job = optimalJob.GetValueOrDefault();
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      // Job numbers are grouped by hundreds, with four jobs in each group. WARRIOR through
      // BERSERKER write 100 to 103, FIGHTER through NINJA write 200 to 203, and MAGICIAN through
      // ALCHEMIST write 300 to 303. For example, PALADIN goes out as 102.
      switch (job)
      {
        case JOB.WARRIOR:
          ProtoWriter.WriteInt32(100, dest);
          break;
        case JOB.SWORDMASTER:
          ProtoWriter.WriteInt32(101, dest);
          break;
        case JOB.PALADIN:
          ProtoWriter.WriteInt32(102, dest);
          break;
        case JOB.BERSERKER:
          ProtoWriter.WriteInt32(103, dest);
          break;
        case JOB.FIGHTER:
          ProtoWriter.WriteInt32(200, dest);
          break;
        case JOB.MONK:
          ProtoWriter.WriteInt32(201, dest);
          break;
        case JOB.ASSASSIN:
          ProtoWriter.WriteInt32(202, dest);
          break;
        case JOB.NINJA:
          ProtoWriter.WriteInt32(203, dest);
          break;
        case JOB.MAGICIAN:
          ProtoWriter.WriteInt32(300, dest);
          break;
        case JOB.WARLOCK:
          ProtoWriter.WriteInt32(301, dest);
          break;
        case JOB.WIZARD:
          ProtoWriter.WriteInt32(302, dest);
          break;
        case JOB.ALCHEMIST:
          ProtoWriter.WriteInt32(303, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) job);
          break;
      }
    }
    List<JOB> equipJobs = instance.equipJobs;
    // Both a null list and an empty list write nothing, so a reader cannot tell the two apart.
    if (equipJobs != null)
    {
      foreach (JOB job in equipJobs)
      {
        // The list is written unpacked, with a separate field-9 header before every element. For
        // example, [WARRIOR, MONK] becomes header 9, 100, header 9, 201, and duplicates are
        // written as many times as they appear.
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        switch (job)
        {
          case JOB.WARRIOR:
            ProtoWriter.WriteInt32(100, dest);
            // Inside the foreach, continue ends this element and moves to the next one, the same
            // effect break would have here.
            continue;
          case JOB.SWORDMASTER:
            ProtoWriter.WriteInt32(101, dest);
            continue;
          case JOB.PALADIN:
            ProtoWriter.WriteInt32(102, dest);
            continue;
          case JOB.BERSERKER:
            ProtoWriter.WriteInt32(103, dest);
            continue;
          case JOB.FIGHTER:
            ProtoWriter.WriteInt32(200, dest);
            continue;
          case JOB.MONK:
            ProtoWriter.WriteInt32(201, dest);
            continue;
          case JOB.ASSASSIN:
            ProtoWriter.WriteInt32(202, dest);
            continue;
          case JOB.NINJA:
            ProtoWriter.WriteInt32(203, dest);
            continue;
          case JOB.MAGICIAN:
            ProtoWriter.WriteInt32(300, dest);
            continue;
          case JOB.WARLOCK:
            ProtoWriter.WriteInt32(301, dest);
            continue;
          case JOB.WIZARD:
            ProtoWriter.WriteInt32(302, dest);
            continue;
          case JOB.ALCHEMIST:
            ProtoWriter.WriteInt32(303, dest);
            continue;
          default:
            // An unlisted job throws part-way through the list, leaving the headers and values of
            // earlier elements already written to dest.
            ProtoWriter.ThrowEnumException(dest, (object) job);
            continue;
        }
      }
    }
    CHARACTERISTIC? characteristic = instance.characteristic;
    if (characteristic.HasValue)
    {
      CHARACTERISTIC characteristicValue = characteristic.GetValueOrDefault();
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
      // NONE is the only characteristic this writer accepts. Any other set value throws after the
      // field-10 header has been written.
      switch (characteristicValue)
      {
        case CHARACTERISTIC.NONE:
          ProtoWriter.WriteInt32(0, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) characteristicValue);
          break;
      }
    }
    int salePrice = instance.sale_price;
    if (salePrice != 0)
    {
      ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
      ProtoWriter.WriteInt32(salePrice, dest);
    }
    RARITY rarity = instance.rarity;
    // Rarity is not nullable, so NORMAL is the default that gets left out, and the reader has to
    // treat an absent field 12 as NORMAL.
    if (rarity != RARITY.NORMAL)
    {
      ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
      // The numbers sent for rarity are spaced in steps of 3 within a tier and 10 between tiers.
      // For example, RARE goes out as 10, RARE_PLUS as 13 and SUPER_RARE as 20. Changing any of these breaks
      // agreement with the other end even when the C# enum names stay the same.
      switch (rarity)
      {
        case RARITY.NORMAL:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case RARITY.RARE:
          ProtoWriter.WriteInt32(10, dest);
          break;
        case RARITY.RARE_PLUS:
          ProtoWriter.WriteInt32(13, dest);
          break;
        case RARITY.RARE_PLUS_PLUS:
          ProtoWriter.WriteInt32(16, dest);
          break;
        case RARITY.SUPER_RARE:
          ProtoWriter.WriteInt32(20, dest);
          break;
        case RARITY.SUPER_RARE_PLUS:
          ProtoWriter.WriteInt32(23, dest);
          break;
        case RARITY.SUPER_RARE_PLUS_PLUS:
          ProtoWriter.WriteInt32(26, dest);
          break;
        case RARITY.ULTRA_RARE:
          ProtoWriter.WriteInt32(30, dest);
          break;
        case RARITY.ULTRA_RARE_PLUS:
          ProtoWriter.WriteInt32(33, dest);
          break;
        case RARITY.ULTRA_RARE_PLUS_PLUS:
          ProtoWriter.WriteInt32(36, dest);
          break;
        case RARITY.GREAT_RARE:
          ProtoWriter.WriteInt32(40, dest);
          break;
        case RARITY.GREAT_RARE_PLUS:
          ProtoWriter.WriteInt32(43, dest);
          break;
        case RARITY.GREAT_RARE_PLUS_PLUS:
          ProtoWriter.WriteInt32(46, dest);
          break;
        case RARITY.LEGEND:
          ProtoWriter.WriteInt32(50, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) rarity);
          break;
      }
    }
    int rarityPlus = instance.rarityPlus;
    if (rarityPlus != 0)
    {
      // rarityPlus is a plain int written as it stands, separate from the mapped rarity enum
      // above, and it is skipped only when it is 0.
      ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
      ProtoWriter.WriteInt32(rarityPlus, dest);
    }
    int cost = instance.cost;
    if (cost != 0)
    {
      ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
      ProtoWriter.WriteInt32(cost, dest);
    }
    ATTRIBUTE? attribute = instance.attribute;
    if (attribute.HasValue)
    {
      ATTRIBUTE attributeValue = attribute.GetValueOrDefault();
      ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
      // Because the field is nullable, NORMAL still goes out as an explicit 0 whenever a value is
      // set. This differs from rarity, where the zero member is left out.
      switch (attributeValue)
      {
        case ATTRIBUTE.NORMAL:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case ATTRIBUTE.EARTH:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case ATTRIBUTE.WATER:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case ATTRIBUTE.FIRE:
          ProtoWriter.WriteInt32(3, dest);
          break;
        case ATTRIBUTE.WIND:
          ProtoWriter.WriteInt32(4, dest);
          break;
        case ATTRIBUTE.LIGHT:
          ProtoWriter.WriteInt32(5, dest);
          break;
        case ATTRIBUTE.DARK:
          ProtoWriter.WriteInt32(6, dest);
          break;
        case ATTRIBUTE.ATTRIBUTE_MAX:
          ProtoWriter.WriteInt32(7, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) attributeValue);
          break;
      }
    }
    GriffonData.ArmorParam basePparam = instance.base_param;
    // One token is reused for each nested message in turn. Every StartSubItem is matched by its
    // EndSubItem before the next one begins, so the framing never overlaps.
    SubItemToken token;
    if (basePparam != null)
    {
      // WireType.String marks a length-delimited field. StartSubItem and EndSubItem wrap the
      // nested bytes so their length prefix matches what the ArmorParam overload of Write
      // produced.
      ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
      token = ProtoWriter.StartSubItem((object) basePparam, dest);
      GriffonDataSerializer.Write(basePparam, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    // buildup_param uses the same ArmorParam writer as base_param. The two differ on the wire only
    // by field number, 17 against 16.
    GriffonData.ArmorParam buildupParam = instance.buildup_param;
    if (buildupParam != null)
    {
      ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
      token = ProtoWriter.StartSubItem((object) buildupParam, dest);
      GriffonDataSerializer.Write(buildupParam, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    GriffonData.EquipmentItem.Enhancement enhancement = instance.enhance;
    if (enhancement != null)
    {
      // Field 18 carries the nested Enhancement message, written by its own overload of Write
      // inside the same framing.
      ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
      token = ProtoWriter.StartSubItem((object) enhancement, dest);
      GriffonDataSerializer.Write(enhancement, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    GriffonData.EquipmentItem.Prefix prefix = instance.prefix;
    if (prefix != null)
    {
      // Field 19 carries the nested Prefix message. It is distinct from the prefix_position flags
      // written later under field 24.
      ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
      token = ProtoWriter.StartSubItem((object) prefix, dest);
      GriffonDataSerializer.Write(prefix, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    bool sellable = instance.sellable;
    if (sellable)
    {
      // Like is_visible, only true is written, so an item that is not sellable produces no field
      // 20.
      ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(sellable, dest);
    }
    bool sendable = instance.sendable;
    if (sendable)
    {
      ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(sendable, dest);
    }
    GriffonData.EquipmentItem.Evolution evolution = instance.evolution;
    if (evolution != null)
    {
      // Field 22 carries the nested Evolution message, written with the same start, write, end
      // sequence as the other sub-items.
      ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
      token = ProtoWriter.StartSubItem((object) evolution, dest);
      GriffonDataSerializer.Write(evolution, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    DISP_PARAM_TYPE? dispType = instance.disp_type;
    if (dispType.HasValue)
    {
      DISP_PARAM_TYPE dispParamType = dispType.GetValueOrDefault();
      ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
      // UNKNOWN writes 0 but is still sent whenever the value is set, while null sends nothing.
      switch (dispParamType)
      {
        case DISP_PARAM_TYPE.UNKNOWN:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case DISP_PARAM_TYPE.WEAPON:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case DISP_PARAM_TYPE.GUARD:
          ProtoWriter.WriteInt32(2, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) dispParamType);
          break;
      }
    }
    PrefixEnableFlag prefixPosition = instance.prefix_position;
    // The flags type is compared against 0 and skipped only when no flag is set.
    if (prefixPosition != 0)
    {
      ProtoWriter.WriteFieldHeader(24, WireType.Variant, dest);
      // The flags are written as their raw integer without a switch, so any combination of bits
      // goes through and no enum exception is possible here.
      ProtoWriter.WriteInt32((int) prefixPosition, dest);
    }
    EquipSocketIconType? socketIconType = instance.socketIconType;
    if (socketIconType.HasValue)
    {
      EquipSocketIconType equipSocketIconType = socketIconType.GetValueOrDefault();
      ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
      // Socket icon types map in listed order to 0 through 11. For example, Gloves writes 5 and
      // Accessory writes 11, and None goes out as 0 whenever the value is set.
      switch (equipSocketIconType)
      {
        case EquipSocketIconType.None:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case EquipSocketIconType.Head:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case EquipSocketIconType.Necklace:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case EquipSocketIconType.Body:
          ProtoWriter.WriteInt32(3, dest);
          break;
        case EquipSocketIconType.Inner:
          ProtoWriter.WriteInt32(4, dest);
          break;
        case EquipSocketIconType.Gloves:
          ProtoWriter.WriteInt32(5, dest);
          break;
        case EquipSocketIconType.Bottom:
          ProtoWriter.WriteInt32(6, dest);
          break;
        case EquipSocketIconType.Belt:
          ProtoWriter.WriteInt32(7, dest);
          break;
        case EquipSocketIconType.Shoes:
          ProtoWriter.WriteInt32(8, dest);
          break;
        case EquipSocketIconType.LeftHand:
          ProtoWriter.WriteInt32(9, dest);
          break;
        case EquipSocketIconType.RightHand:
          ProtoWriter.WriteInt32(10, dest);
          break;
        case EquipSocketIconType.Accessory:
          ProtoWriter.WriteInt32(11, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) equipSocketIconType);
          break;
      }
    }
    ItemIconData icon = instance.Icon;
    if (icon != null)
    {
      ProtoWriter.WriteFieldHeader(26, WireType.String, dest);
      // The icon is written through protobuf-net's net-object helper. With AsReference, a second
      // occurrence of the same instance in one stream is written as a reference back to the first
      // copy rather than a new copy.
      BclHelpers.WriteNetObject((object) icon, dest, 28, BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
    }
    int linkEffectId = instance.LinkEffectID;
    if (linkEffectId != 0)
    {
      ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
      // LinkEffectID is the same kind of plain int as the ids above, written only when it is not
      // 0.
      ProtoWriter.WriteInt32(linkEffectId, dest);
    }
    string linkEffectSocketName = instance.LinkEffectSocketName;
    // This is the last field, so returning early on null simply skips field 28 and leaves nothing
    // else unwritten.
    if (linkEffectSocketName == null)
      return;
    ProtoWriter.WriteFieldHeader(28, WireType.String, dest);
    ProtoWriter.WriteString(linkEffectSocketName, dest);
  }
}
