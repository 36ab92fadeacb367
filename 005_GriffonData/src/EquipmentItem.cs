/*
 * Master record for an equipment item, serialized with protobuf-net, with nested contracts for
 * enhancement, prefix slots and evolution. Field initializers create the nested objects and the
 * job list, so even an item built from data that omits them has non-null parts, while Icon is kept
 * by reference. Static helpers build a placeholder for an unknown id, detect that placeholder,
 * derive a weapon or guard display type from base stats and map a rarity to a plus level.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
using System.Collections.Generic;
namespace GriffonData
{
    [ProtoContract]
    public class EquipmentItem
    {
        [ProtoContract]
        public class Enhancement
        {
            [ProtoMember(1)]
            public int composition_exp;
            [ProtoMember(2)]
            public int success_rate;
            [ProtoMember(3)]
            public int max_lv;
        }
        [ProtoContract]
        public class Evolution
        {
            /// <summary>
            /// As a constant it is not serialized, and nothing here checks the material arrays
            /// against it.
            /// </summary>
            public const int MATERIAL_STACK_ITEM_MAX = 3;
            [ProtoMember(1)]
            public int afterItemId;
            [ProtoMember(2)]
            public RARITY materialRarity;
            [ProtoMember(3)]
            public int[] materialStackItem;
            [ProtoMember(4)]
            public int[] materialStackItemCount;
            [ProtoMember(5)]
            public int gold;
            [ProtoMember(6)]
            public bool materialUnusable;
            [ProtoMember(7)]
            public bool selfEvolving;
            [ProtoMember(8)]
            public int masterSeriesCode;
            /// <summary>
            /// True only when afterItemId is positive; 0 or a negative id means the item does not
            /// evolve.
            /// </summary>
            public bool IsEvolution()
            {
                return 0 < this.afterItemId;
            }
            /// <summary>
            /// index must lie within materialStackItem or the array access throws; a slot counts
            /// only when its item id is positive.
            /// </summary>
            public bool ValidMaterialStackItem(int index)
            {
                return 0 < this.materialStackItem[index];
            }
        }
        [ProtoContract]
        public class Prefix
        {
            /// <summary>
            /// Matches the three grant_slot arrays below; as a constant it is not serialized.
            /// </summary>
            public const int GRANT_SLOT_NUM = 3;
            [ProtoMember(1)]
            public int[] GrantRates;
            [ProtoMember(2)]
            public int min_slot_num;
            [ProtoMember(3)]
            public int max_slot_num;
            [ProtoMember(4)]
            public int[] grant_slot1;
            [ProtoMember(5)]
            public int[] grant_slot2;
            [ProtoMember(6)]
            public int[] grant_slot3;
            [ProtoMember(7)]
            public int category2_slot_num;
        }
        /// <summary>
        /// These constants are not serialized and take no part in the protobuf layout.
        /// </summary>
        public const uint STR_CATEGORY_ITEM = 52u;
        public const uint STR_ID_LV = 1u;
        public const uint STR_ID_MAXLV = 20u;
        public const uint STR_ID_RARITY = 100u;
        [ProtoMember(1)]
        public int item_id;
        [ProtoMember(2)]
        public string name;
        [ProtoMember(3)]
        public int model_id;
        [ProtoMember(4)]
        public int icon_id;
        [ProtoMember(5)]
        public bool is_visible;
        [ProtoMember(6)]
        public EQUIPPED_POSITION? equip_position;
        [ProtoMember(7)]
        public EQUIPPED_CATEGORY? equip_category;
        [ProtoMember(8)]
        public JOB? optimalJob;
        [ProtoMember(9)]
        public List<JOB> equipJobs = new List<JOB>();
        [ProtoMember(10)]
        public CHARACTERISTIC? characteristic;
        [ProtoMember(11)]
        public int sale_price;
        [ProtoMember(12)]
        public RARITY rarity;
        [ProtoMember(13)]
        public int rarityPlus;
        [ProtoMember(14)]
        public int cost;
        [ProtoMember(15)]
        public ATTRIBUTE? attribute;
        [ProtoMember(16)]
        public ArmorParam base_param = new ArmorParam();
        [ProtoMember(17)]
        public ArmorParam buildup_param = new ArmorParam();
        [ProtoMember(18)]
        public EquipmentItem.Enhancement enhance = new EquipmentItem.Enhancement();
        [ProtoMember(19)]
        public EquipmentItem.Prefix prefix = new EquipmentItem.Prefix();
        [ProtoMember(20)]
        public bool sellable;
        [ProtoMember(21)]
        public bool sendable;
        [ProtoMember(22)]
        public EquipmentItem.Evolution evolution = new EquipmentItem.Evolution();
        [ProtoMember(23)]
        public DISP_PARAM_TYPE? disp_type;
        [ProtoMember(24)]
        public PrefixEnableFlag prefix_position;
        [ProtoMember(25)]
        public EquipSocketIconType? socketIconType;
        /// <summary>
        /// AsReference makes protobuf-net write a shared ItemIconData once and restore every
        /// reference to it as the same object.
        /// </summary>
        [ProtoMember(26, AsReference = true)]
        public ItemIconData Icon;
        [ProtoMember(27)]
        public int LinkEffectID;
        [ProtoMember(28)]
        public string LinkEffectSocketName;
        /// <summary>
        /// Builds a placeholder whose name records the id, e.g. id 42 gives "not found : 42", and
        /// whose icon_id is the empty icon id that IsNullOrEmpty tests for; all other fields keep
        /// their defaults.
        /// </summary>
        public static EquipmentItem MakeEmptyItemData(int id)
        {
            return new EquipmentItem
            {
                item_id = id,
                name = "not found : " + id.ToString(),
                icon_id = ItemIconData.EmptyItemIconID
            };
        }
        /// <summary>
        /// True for null and for any item whose icon_id equals ItemIconData.EmptyItemIconID, which
        /// includes every MakeEmptyItemData result.
        /// </summary>
        public static bool IsNullOrEmpty(EquipmentItem item)
        {
            return item == null || item.icon_id == ItemIconData.EmptyItemIconID;
        }
        /// <summary>
        /// Ignores the item's own disp_type and derives one from base_param: atk 10 plus matk 5
        /// gives 15 against def 8 plus mdef 7 giving 15, and that tie yields WEAPON; only a
        /// strictly larger guard sum yields GUARD. item must not be null.
        /// </summary>
        public static DISP_PARAM_TYPE? Read_DispParamType(EquipmentItem item)
        {
            int attack = item.base_param.atk + item.base_param.matk;
            int guard = item.base_param.def + item.base_param.mdef;
            return new DISP_PARAM_TYPE?((attack >= guard) ? DISP_PARAM_TYPE.WEAPON : DISP_PARAM_TYPE.GUARD);
        }
        /// <summary>
        /// RARE and its yellow, emerald and gold variants give 1, TRANCE and its three variants
        /// give 2, and every other rarity gives 0.
        /// </summary>
        public static int Read_ItemRarityPlus(RARITY rarity)
        {
            switch (rarity)
            {
                case RARITY.RARE:
                case RARITY.RARE_YELLOW:
                case RARITY.RARE_EMERALD:
                case RARITY.RARE_GOLD:
                    return 1;
                case RARITY.TRANCE:
                case RARITY.TRANCE_YELLOW:
                case RARITY.TRANCE_EMERALD:
                case RARITY.TRANCE_GOLD:
                    return 2;
                default:
                    return 0;
            }
        }
    }
}
