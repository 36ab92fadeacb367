/*
 * Defines protobuf-net data contracts for a static game database. GriffonDatabase is the root
 * message, holding many tables that are keyed by id, by enum or by a composite key, or kept as
 * plain lists, and the classes below it are the row types of those tables. The ProtoMember numbers
 * alone identify each member in the encoded data, so renaming or reordering fields is harmless,
 * but changing a number makes data written earlier read into the wrong member or get skipped. A
 * few members use AsReference so that one instance shared by several rows is written once and
 * comes back shared. Apart from fields, the code holds LevelParamInfo.Clone, a static icon id and
 * a nested enum.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using ProtoBuf;

namespace GriffonData
{
    /// <summary>
    /// Root message that is deserialized as a whole, so after a load every table that was present
    /// in the data is populated at once; a table absent from the data stays null rather than empty.
    /// </summary>
    [ProtoContract]
	public class GriffonDatabase
	{
        /// <summary>
        /// protobuf-net writes a dictionary as a repeated list of key/value entries, so the Int32
        /// key is stored alongside each row rather than taken from a field inside
        /// AllianceTableData.
        /// </summary>
        [ProtoMember(1)]
        public Dictionary<Int32, AllianceTableData> AllianceTable;
        [ProtoMember(2)]
        public List<BlowOffData> BlowOffTable;
        [ProtoMember(3)]
        public List<FaceTypeData> FaceTypeTable;
        [ProtoMember(4)]
        public List<FaceVariationData> FaceVariationTable;
        [ProtoMember(5)]
        public List<DescriptionDisplayData> DescriptionDisplayTable;
        [ProtoMember(6)]
        public List<AttributeResistanceData> AttributeResistanceTable;
        [ProtoMember(7)]
        public List<BattleParameterLimitData> BattleParameterLimitTable;
        [ProtoMember(8)]
        public List<HairStyleData> HairStyleTable;
        [ProtoMember(9)]
        public List<HairColorData> HairColorTable;
        /// <summary>
        /// ItemIconTable and StackItemIconTable share the ItemIconData row type but are separate
        /// maps, so the same Int32 key can resolve to different icons in each.
        /// </summary>
        [ProtoMember(10)]
        public Dictionary<Int32, ItemIconData> ItemIconTable;
        [ProtoMember(11)]
        public Dictionary<Int32, ItemIconData> StackItemIconTable;
        [ProtoMember(12)]
        public List<KNOCKBACK_DATA> KnockbackTable;
        [ProtoMember(13)]
        public List<MapInfo> MapTable;
        [ProtoMember(14)]
        public List<Int32> MiniMapTable;
        /// <summary>
        /// Tag 15 is not assigned in this class; protobuf-net skips unknown field numbers when
        /// reading, so data carrying a field 15 still loads.
        /// </summary>
        [ProtoMember(16)]
        public List<NaviCharacterData> NavigationCharacterTable;
        [ProtoMember(17)]
        public List<QuestAreaMapTableItem> QuestAreaMapTable;
        /// <summary>
        /// Keyed by UInt32 while most other id-keyed tables here use Int32, so callers holding a
        /// signed id must convert before looking up.
        /// </summary>
        [ProtoMember(18)]
        public Dictionary<UInt32, String> MobSpeechTable;
        [ProtoMember(19)]
        public Dictionary<Int32, GuildRankInfo> GuildRankTable;
        [ProtoMember(20)]
		public Dictionary<UInt32,GuildStackedItemData> GuildStackedItemTable;
		/// <summary>
		/// The three billing tables are keyed by string, and each value type derives from
		/// BillingDataBase.
		/// </summary>
		[ProtoMember(21)]
		public Dictionary<string,AndroidBillingData> AndroidBillingTable;
		[ProtoMember(22)]
		public Dictionary<string,NaverBillingData> NaverBillingTable;
		[ProtoMember(23)]
		public Dictionary<string,IosBillingData> IosBillingTable;
		[ProtoMember(24)]
		public List<ExchangeContentsItemTableInfo> ExchangeContentsItemTable;
		[ProtoMember(25)]
		public Dictionary<Int32,ExchangeContentTableInfoList> ExchangeContentTable;
		[ProtoMember(26)]
		public Dictionary<Int32,EquipmentItem> EquipItemTable;
		[ProtoMember(27)]
		public Dictionary<Int32,StackItem> StackedItemTable;
        [ProtoMember(28)]
        public ClientSettingsData ClientSettings;
        [ProtoMember(29)]
        public List<QuestAreaLocationData> QuestAreaLocationTable;
        [ProtoMember(30)]
        public Dictionary<ConditionAction, ConditionVisualData> ConditionVisualTable;
        [ProtoMember(31)]
        public List<RepulsiveForceData> RepulsiveForceTable;
        [ProtoMember(32)]
		public List<BattleRankData> BattleRankTable;
        [ProtoMember(33)]
		public Dictionary<Int32, List<CharacterDramaData>> CharacterDramaTable;
        [ProtoMember(34)]
		public List<CharacterMakeBodyData> CharacterMakeBodyTable;
        [ProtoMember(35)]
		public List<CharacterMakeEquipmentData> CharacterMakeEquipmentTable;
        [ProtoMember(36)]
        public List<PrefixData> PrefixTable;
        /// <summary>
        /// Maps one uint to another; nothing in this class says what either side refers to.
        /// </summary>
        [ProtoMember(37)]
        public Dictionary<uint, uint> exSkillIDList;
        /// <summary>
        /// Tag 39 is unused. Each RARITY key maps to a whole list of PrefixLevelData rather than to
        /// a single row.
        /// </summary>
        [ProtoMember(38)]
        public Dictionary<RARITY, List<PrefixLevelData>> PrefixLevelTable;
        [ProtoMember(40)]
        public Dictionary<RARITY, RarityTableInfo> RarityTable;
        /// <summary>
        /// Two-level lookup: the outer UInt32 selects an inner dictionary and the inner UInt32
        /// selects the string, so both keys must be present; the indexer throws
        /// KeyNotFoundException on a missing outer key before the inner key is even tried.
        /// </summary>
        [ProtoMember(41)]
        public Dictionary<UInt32,Dictionary<UInt32,String>> StringTable;
        [ProtoMember(42)]
        public Dictionary<Int32, ExchangeData> ExchangeTable;
        [ProtoMember(43)]
        public Dictionary<RARITY, List<EnhanceLevelData>> EnhanceLevelTable;
        [ProtoMember(44)]
        public Dictionary<Int32, LotteryData> LotteryTable;
        /// <summary>
        /// Tag 45 is unused.
        /// </summary>
        [ProtoMember(46)]
        public Dictionary<Int32, ShopItemInfo> ShopItemTable;
        [ProtoMember(47)]
        public Dictionary<Int32, UserRankInfo> UserRankTable;
        [ProtoMember(48)]
        public List<SkillTreeNode> SkillTreeNodeTable;
        [ProtoMember(49)]
        public List<QuestTableItem> QuestTable;
        /// <summary>
        /// SkillTable is keyed by Int64 while SkillActionTable and ConditionTable use uint, so the
        /// same numeric id needs different key types for each table.
        /// </summary>
        [ProtoMember(50)]
        public Dictionary<Int64,SKILL_DATA> SkillTable;
        [ProtoMember(51)]
        public Dictionary<uint,SKILL_ACTION_DATA> SkillActionTable;
        [ProtoMember(52)]
        public Dictionary<uint, ConditionData> ConditionTable;
        [ProtoMember(53)]
        public List<BattleRankSettingsInfo> BattleRankSettingsTable;
        [ProtoMember(54)]
        public Dictionary<int, List<LotteryLineupData>> LotteryLineupTable;
        [ProtoMember(55)]
        public List<MercenaryAiData> MercenaryAiTable;
        [ProtoMember(56)]
        public Dictionary<JOB,JobInfo> LevelParamTable;
		[ProtoMember(57)]
		public Dictionary<uint, MOB_DATA> MobTable;
        [ProtoMember(58)]
		public List<NgwordData> NgwordTable;
        [ProtoMember(59)]
		public List<PassiveSkillData> PassiveSkillTable;
        /// <summary>
        /// Keyed by QuestAreaIdentifier, so looking up with a freshly built key works only as far
        /// as that type's Equals and GetHashCode compare by value.
        /// </summary>
        [ProtoMember(60)]
		public Dictionary<QuestAreaIdentifier, SharedMonsterDamageRewardTableAreaInfo> SharedMonsterDamageRewardTable;
		/// <summary>
		/// Tag 61 is unused.
		/// </summary>
		[ProtoMember(62)]
		public Dictionary<JOB,JobData> JobTable;
		[ProtoMember(63)]
		public List<AchievementTableData> AchievementTable;
		[ProtoMember(64)]
		public List<RewardTableData> RewardTable;
		[ProtoMember(65)]
		public List<BattleDemographicData> BattleDemographicTable;
		[ProtoMember(66)]
		public List<AvatarItemTableData> AvatarItemDataTable;
		[ProtoMember(67)]
		public List<PassiveSkillLearningData> PassiveSkillLearningTable;
		[ProtoMember(68)]
		public Dictionary<int,TalkNpcTableData> TalkNpcTable;
		[ProtoMember(69)]
		public List<BattlePointTableData> BattlePointTable;
    }

    /// <summary>
    /// Guild rank row; requiredExp and totalExp are both stored, and nothing here derives one from
    /// the other or checks that they agree.
    /// </summary>
    [ProtoContract]
	public class GuildRankInfo
	{
        [ProtoMember(1)]
        public Int32 rank;
        [ProtoMember(2)]
        public Int32 requiredExp;
        [ProtoMember(3)]
        public Int32 totalExp;
        [ProtoMember(4)]
        public String name;
        [ProtoMember(5)]
        public Int32 maxPopulation;
	}

    [ProtoContract]
	public class GuildStackedItemData
	{
        [ProtoMember(1)]
        public UInt32 Id;
        [ProtoMember(2)]
        public UInt32 IconId;
        [ProtoMember(3)]
        public String ItemName;
        [ProtoMember(4)]
        public UInt32 MaxCount;
        [ProtoMember(5)]
        public UInt32 ModelId;
        [ProtoMember(6)]
        public String TrophyParentName;
        /// <summary>
        /// AsReference turns on protobuf-net reference tracking, so an ItemIconData object shared
        /// by several guild items is written once and deserialized as one shared instance; changing
        /// a field on it then affects every item that holds it.
        /// </summary>
        [ProtoMember(7, AsReference = true)]
        public ItemIconData Icon;
	}

    /// <summary>
    /// Colour channels are stored as separate Single values in A, R, G, B order; no range is
    /// enforced here, so values outside zero to one load unchanged.
    /// </summary>
    [ProtoContract]
    public class HairColorData
    {
        [ProtoMember(1)]
        public Int32 id;
        [ProtoMember(2)]
        public Single A;
        [ProtoMember(3)]
        public Single R;
        [ProtoMember(4)]
        public Single G;
        [ProtoMember(5)]
        public Single B;
	}

    [ProtoContract]
    public class HairStyleData
    {
        [ProtoMember(1)]
        public Int32 id;
        [ProtoMember(2)]
        public Int32 modeId;
    }

    /// <summary>
    /// Tags 1 to 3 are numbered inside this subclass, so they do not clash with any tags declared
    /// on BillingDataBase.
    /// </summary>
    [ProtoContract]
    public class IosBillingData : BillingDataBase
    {
       [ProtoMember(1)]
       public String display_name;
       [ProtoMember(2)]
       public String price_tier;
       [ProtoMember(3)]
       public Int32 region;
    }

    /// <summary>
    /// Icon row made of three Int32 ids; no member here checks them against any texture or sprite
    /// table.
    /// </summary>
    [ProtoContract]
	public class ItemIconData
	{
        [ProtoMember(1)]
        public Int32 icon_id;
        [ProtoMember(2)]
        public Int32 tex_id;
        [ProtoMember(3)]
        public Int32 sprite_id;
        /// <summary>
        /// A static field is never serialized, so this value lives only in code; it is public and
        /// not readonly, so any caller can reassign it for the whole process.
        /// </summary>
        public static Int32 EmptyItemIconID = 99999999;
	}

    /// <summary>
    /// Job row; the Equip* and DefaultEquip* fields are independent Int32 values, and nothing in
    /// this class fills one from the other.
    /// </summary>
    [ProtoContract]
	public class JobData
	{
        [ProtoMember(1)]
        public JOB Code;
        [ProtoMember(2)]
        public String Name;
        [ProtoMember(3)]
        public UInt32 MaxLevel;
        [ProtoMember(4)]
        public JOB_CATEGORY Category;
        [ProtoMember(5)]
        public bool IsPrimary;
        [ProtoMember(6)]
        public WEAPON_MOTION_TYPE WeaponMotionType;
        [ProtoMember(7)]
        public Single MoveSpeed;
        [ProtoMember(8)]
        public Int32 EquipWeaponRight;
        [ProtoMember(9)]
        public Int32 EquipWeaponLeft;
        [ProtoMember(10)]
        public Int32 EquipHead;
        [ProtoMember(11)]
        public Int32 EquipBody;
        [ProtoMember(12)]
        public Int32 EquipLeg;
        [ProtoMember(13)]
        public List<UInt32> NormalSkillSlot;
        [ProtoMember(14)]
        public Int32 DefaultEquipWeaponRight;
        [ProtoMember(15)]
        public Int32 DefaultEquipWeaponLeft;
        [ProtoMember(16)]
        public Int32 DefaultEquipHead;
        [ProtoMember(17)]
        public Int32 DefaultEquipBody;
        [ProtoMember(18)]
        public Int32 DefaultEquipLeg;
	}

   /// <summary>
   /// Per-job level table; MaxLevel is stored separately from Params, so its count and MaxLevel are
   /// not tied together here.
   /// </summary>
   [ProtoContract]
	public class JobInfo
	{
       [ProtoMember(1)]
       public List<LevelParamInfo> Params;
       [ProtoMember(2)]
       public Int32 MaxLevel;
	}

    [ProtoContract]
	public class KNOCKBACK_DATA
	{
        [ProtoMember(1)]
        public Int32 knockbackValue;
        [ProtoMember(2)]
        public Single moveTime;
        [ProtoMember(3)]
        public Single rigidTime;
	}

    /// <summary>
    /// Stats for one level; the smaller stats are Int16 and so hold at most 32767, while the
    /// experience and HP fields are Int32.
    /// </summary>
    [ProtoContract]
	public class LevelParamInfo
	{
       [ProtoMember(1)]
       public Int16 level;
       [ProtoMember(2)]
       public Int32 needExp;
       [ProtoMember(3)]
       public Int32 totalExp;
       [ProtoMember(4)]
       public Int32 maxHp;
       [ProtoMember(5)]
       public Int16 strength;
       [ProtoMember(6)]
       public Int16 magicAttack;
       [ProtoMember(7)]
       public Int16 vitality;
       [ProtoMember(8)]
       public Int16 magicDefense;
       [ProtoMember(9)]
       public Int16 dexterity;
       [ProtoMember(10)]
       public Int16 agility;
       [ProtoMember(11)]
       public Int16 intelligence;
       [ProtoMember(12)]
       public Int16 skillPoint;
       [ProtoMember(13)]
       public Int16 skillSlot;
       [ProtoMember(14)]
       public Int32 battleEvaluationConstant;
       [ProtoMember(15)]
       public Int32 supportSlots;

        /// <summary>
        /// MemberwiseClone makes a shallow copy, but every field of this class is an Int16 or Int32
        /// value type, so the copy shares no state with the original and can be edited freely.
        /// </summary>
        public LevelParamInfo Clone()
        {
            return (LevelParamInfo)this.MemberwiseClone();
        }
	}

    /// <summary>
    /// Lottery row; the Nullable fields are not written when null and read back as null, so a
    /// missing beginAt or endAt can be told apart from a real date.
    /// </summary>
    [ProtoContract]
    public class LotteryData
    {
        [ProtoMember(1)]
        public Int32 id;
        [ProtoMember(2)]
        public String name;
        [ProtoMember(3)]
        public String description;
        [ProtoMember(4)]
        public PAYMENT_METHOD payment;
        [ProtoMember(5)]
        public Int32 paymentStackedItemCode;
        [ProtoMember(6)]
        public Int32 cost;
        [ProtoMember(7)]
        public Int32 maxRatio;
        [ProtoMember(8)]
        public Int32 masterLotteryLineupCode;
        [ProtoMember(9)]
        public String masterLineupTableName;
        [ProtoMember(10)]
        public Int32 count;
        [ProtoMember(11)]
        public bool isBonus;
        [ProtoMember(12)]
        public Nullable<DateTime> beginAt;
        [ProtoMember(13)]
        public Nullable<DateTime> endAt;
        [ProtoMember(14)]
        public Nullable<LOTTERY_POSITION> lotteryPosition;
        [ProtoMember(15)]
        public Nullable<JOB> eventJobCode;
    }

	/// <summary>
	/// ratio, ratioFrom and ratioTo are stored independently; nothing in this class computes the
	/// range from the ratio or checks that from is not greater than to.
	/// </summary>
	[ProtoContract]
	public class LotteryLineupData
	{
        [ProtoMember(1)]
        public Int32 id;
        [ProtoMember(2)]
        public Int32 itemCode;
        /// <summary>
        /// Stored as a plain Int32, so comparing it with the nested ITEM_TYPE needs a cast, and a
        /// value other than 1 or 2 still loads without error.
        /// </summary>
        [ProtoMember(3)]
        public Int32 itemType;
        [ProtoMember(4)]
        public Int32 count;
        [ProtoMember(5)]
        public Int32 ratio;
		[ProtoMember(6)]
		public Int32 ratioFrom;
		[ProtoMember(7)]
		public Int32 ratioTo;
		/// <summary>
		/// What itemType holds, as UIGachaLineupListItem reads it; the values follow the network's
		/// ITEM_TYPE (nothing else gives them).
		/// </summary>
		public enum ITEM_TYPE
		{
			EQUIPMENT = 1,
			STACK = 2,
		}
	}

    /// <summary>
    /// Map row; its initializers give the defaults for any member the data leaves out.
    /// </summary>
    [ProtoContract]
    public class MapInfo
    {
        [ProtoMember(1)]
        public UInt32 id;
        /// <summary>
        /// protobuf-net does not write a null string, so a path set to null before saving reads
        /// back as String.Empty through this initializer.
        /// </summary>
        [ProtoMember(2)]
        public String fieldPath = String.Empty;
        [ProtoMember(3)]
        public String cameraPath = String.Empty;
        [ProtoMember(4)]
        public String eventPath = String.Empty;
        [ProtoMember(5)]
        public Single minimapRealWidth;
        [ProtoMember(6)]
        public Single minimapRealHeight;
        [ProtoMember(7)]
        public Int32 minimapTextureWidth;
        [ProtoMember(8)]
        public Int32 minimapTextureHeight;
        [ProtoMember(9)]
        public Int32 minimapOriginX;
        [ProtoMember(10)]
        public Int32 minimapOriginY;
        /// <summary>
        /// protobuf-net by default leaves a zero float out of the output, so a scale saved as 0 is
        /// not written and reads back as the 1.0f set here; any other value round-trips as written.
        /// </summary>
        [ProtoMember(11)]
        public Single minimapScale = 1.0f;
    }

	/// <summary>
	/// Mercenary AI row; id is tag 7, the last tag, although it is declared after the other
	/// settings.
	/// </summary>
	[ProtoContract]
    public class MercenaryAiData
    {
		[ProtoMember(1)]
		public Int32 potential;
		[ProtoMember(2)]
		public JOB job;
        [ProtoMember(3)]
        public String aiName;
		[ProtoMember(4)]
        public Int32 distance;
		[ProtoMember(5)]
		public Int32 attackDuration;
		/// <summary>
		/// With AsReference on a list, protobuf-net tracks references for the SkillInformation
		/// items, so one item placed in several lists is restored as a single shared object.
		/// </summary>
		[ProtoMember(6, AsReference = true)]
		public List<SkillInformation> skillInformation;
		[ProtoMember(7)]
		public UInt32 id;

        /// <summary>
        /// Nested row type; its skill member has no AsReference, so each SkillInformation carries
        /// its own copy of the SKILL_DATA rather than a shared instance.
        /// </summary>
        [ProtoContract]
        public class SkillInformation
        {
            [ProtoMember(1)]
            public SKILL_DATA skill;
			[ProtoMember(2)]
			public Int32 probability;
			[ProtoMember(3)]
			public Single distanceSqr;
        }
	}

	/// <summary>
	/// Monster row; it nests its own AI parameter and skill slot types, and its tags jump from 16
	/// to 21.
	/// </summary>
	[ProtoContract]
	public class MOB_DATA
	{
		/// <summary>
		/// Recursive AI parameter: each entry has a Name and a Value and may hold its own
		/// dictionary of further entries, so the data forms a tree whose depth is set only by the
		/// input.
		/// </summary>
		[ProtoContract]
		public class MobDataAIParam
		{
			[ProtoMember(1)]
			public string Name;
			[ProtoMember(2)]
			public string Value;
			[ProtoMember(3)]
			public Dictionary<string, MobDataAIParam> AIParams;
		}
		
		/// <summary>
		/// Skill slot entry pairing a UInt32 skill id with an Int32 level.
		/// </summary>
		[ProtoContract]
        public class SkillData
        {
            [ProtoMember(1)]
            public UInt32 id;
            [ProtoMember(2)]
            public Int32 level;
        }
        [ProtoMember(1)]
        public UInt32 id;
        [ProtoMember(2)]
        public String name;
        [ProtoMember(3)]
        public UInt32 iconID;
        [ProtoMember(4)]
        public Nullable<MOB_TYPE> mobType;
        [ProtoMember(5)]
        public UInt32 modelType;
        [ProtoMember(6)]
        public UInt32 modelCategory;
        [ProtoMember(7)]
        public UInt32 variation;
        [ProtoMember(8)]
        public UInt32 brokenModelType;
        [ProtoMember(9)]
        public UInt32 brokenModelCategory;
        [ProtoMember(10)]
        public UInt32 brokenModelVariation;
        [ProtoMember(11)]
        public String aiName;
        [ProtoMember(12)]
        public String aiViewName;
        /// <summary>
        /// status and build_up_status are bare arrays with no length fixed here, so code that
        /// indexes them by position relies on the data supplying enough elements.
        /// </summary>
        [ProtoMember(13)]
        public int[] status;
        [ProtoMember(14)]
        public float[] build_up_status;
        [ProtoMember(15)]
        public ATTRIBUTE resistanceAttributeType;
        [ProtoMember(16)]
        public Int32[] resistanceAttribute;
		/// <summary>
		/// Tags 17 to 20 are not used in this class.
		/// </summary>
		[ProtoMember(21)]
		public Single WalkSpeed;
        [ProtoMember(22)]
        public Single DashSpeed;
        [ProtoMember(23)]
        public Single TurnWaitTime;
        [ProtoMember(24)]
        public Single bodyRadius;
        [ProtoMember(25)]
        public Single shadowScale;
        [ProtoMember(26)]
        public Single height;
        [ProtoMember(27)]
        public Single uiHeight;
        [ProtoMember(28)]
        public Single modelScale;
        [ProtoMember(29)]
        public Single fxScale;
		[ProtoMember(30)]
		public Int32 ToleranceFaint;
		[ProtoMember(31)]
		public Int32 Weight;
		[ProtoMember(32)]
		public SUPER_ARMOR_TYPE superArmorType;
		[ProtoMember(33)]
		public Int32 SuperArmorFxID;
		/// <summary>
		/// Ordered list of id and level pairs; the order of the list is kept on deserialization.
		/// </summary>
		[ProtoMember(34)]
		public List<SkillData> skilSlot;
		[ProtoMember(35)]
		public Single SensingAreaFront;
		[ProtoMember(36)]
		public Single SensingAreaBack;
		[ProtoMember(37)]
		public Single SensingAreaWidth;
		[ProtoMember(38)]
		public Nullable<ADVENT_TYPE> adventType;
        [ProtoMember(39)]
        public bool isDeathActing;
        [ProtoMember(40)]
        public Int32 createType;
        [ProtoMember(41)]
        public UInt32 servantDeathFxID;
        [ProtoMember(42)]
        public UInt32 deathEffectId;
        [ProtoMember(43)]
        public Single physicalDamageReduce;
        [ProtoMember(44)]
        public Single magicalDamageReduce;
        [ProtoMember(45)]
        public Single turnAroundTime;
		[ProtoMember(46)]
		public string mapIcon;
		[ProtoMember(47)]
		public Nullable<EX_ATTACK_MOB_CATEGORY> exAttackMobCategory;
		/// <summary>
		/// Keyed by BATTLE_CONDITION_KIND, so each condition kind has at most one uint entry per
		/// monster.
		/// </summary>
		[ProtoMember(48)]
		public Dictionary<BATTLE_CONDITION_KIND,uint> conditionResistParams;
		[ProtoMember(49)]
		public List<UInt32> parts;
		[ProtoMember(50)]
		public bool wall_through;
		[ProtoMember(51)]
		public String aiParamName;
        [ProtoMember(52)]
        public String aiViewParamName;
		/// <summary>
		/// AIParams and AIViewParams hold top-level MobDataAIParam trees keyed by string, alongside
		/// the aiParamName and aiViewParamName strings.
		/// </summary>
		[ProtoMember(53)]
		public Dictionary<String, MobDataAIParam> AIParams;
		[ProtoMember(54)]
		public Dictionary<String, MobDataAIParam> AIViewParams;
        [ProtoMember(55)]
        public bool owner_scapegoat;
	}

    /// <summary>
    /// Adds only a region to BillingDataBase; its tag 1 is numbered within this subclass.
    /// </summary>
    [ProtoContract]
    public class NaverBillingData : BillingDataBase
    {
       [ProtoMember(1)]
       public Int32 region;
    }

    [ProtoContract]
    public class NaviCharacterData
    {
        [ProtoMember(1)]
        public Int32 characterId;
        [ProtoMember(2)]
        public String name;
        [ProtoMember(3)]
        public Int32 imageId;
        [ProtoMember(4)]
        public bool isExclusiveSprite;
        [ProtoMember(5)]
        public Int32 drama_w;
        [ProtoMember(6)]
        public Int32 drama_h;
        [ProtoMember(7)]
        public Int32 navi_w;
        [ProtoMember(8)]
        public Int32 navi_h;
    }

    /// <summary>
    /// One filtered word and its replacement, both stored as plain strings with no normalization
    /// applied here.
    /// </summary>
    [ProtoContract]
    public class NgwordData
    {
        [ProtoMember(1)]
        public String Word;
        [ProtoMember(2)]
        public String ReplaceWord;
    }

    /// <summary>
    /// Passive skill row; paramList is an array marked AsReference, so a PassiveSkillParam instance
    /// shared across skills is restored as one shared object.
    /// </summary>
    [ProtoContract]
    public class PassiveSkillData
	{
        [ProtoMember(1)]
        public Int32 code;
		[ProtoMember(2, AsReference = true)]
		public PassiveSkillParam[] paramList;
	}

	/// <summary>
	/// Ties a QuestAreaIdentifier to a list of passive skills with a level window each.
	/// </summary>
	[ProtoContract]
	public class PassiveSkillLearningData
	{
		[ProtoMember(1)]
		public QuestAreaIdentifier areaId;
		[ProtoMember(2)]
		public List<PassiveSkillLearningParam> paramList;
	}

	/// <summary>
	/// beginLevel and endLevel are stored as given; nothing here enforces that begin does not
	/// exceed end.
	/// </summary>
	[ProtoContract]
	public class PassiveSkillLearningParam
	{
		[ProtoMember(1)]
		public Int32 passiveSkillCode;
		[ProtoMember(2)]
		public Int32 beginLevel;
		[ProtoMember(3)]
		public Int32 endLevel;
	}

	[ProtoContract]
	public class PassiveSkillParam
	{
		[ProtoMember(1)]
		public Int32 level;
		[ProtoMember(2)]
		public String name;
		[ProtoMember(3)]
		public String description;
		[ProtoMember(4)]
		public PREFIX_GROUP prefixGroup;
		[ProtoMember(5)]
		public Int32 argument;
		[ProtoMember(6)]
		public Single effectValue;
		[ProtoMember(7)]
		public String iconName;
		[ProtoMember(8)]
		public Nullable<JOB> job;
		[ProtoMember(9)]
		public bool isSecret;
	}

    /// <summary>
    /// Prefix row holding an array of PrefixParam and a maxLevel; the array length and maxLevel are
    /// independent values.
    /// </summary>
    [ProtoContract]
    public class PrefixData
    {
        [ProtoMember(1)]
        public Int32 id;
        [ProtoMember(2)]
        public PrefixParam[] paramList;
        [ProtoMember(3)]
        public Int32 maxLevel;
    }
}
