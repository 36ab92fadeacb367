using System;

	[ProtoBuf.ProtoContract()]
	public enum WEAPON_MOTION_TYPE
	{
		[ProtoBuf.ProtoEnum()]
		BASE  = 0,
		[ProtoBuf.ProtoEnum()]
		DH_BLADE   = 10,
		[ProtoBuf.ProtoEnum()]
		SH_SWORD   = 11,
		[ProtoBuf.ProtoEnum()]
		TS_HATCHET = 12,
		[ProtoBuf.ProtoEnum()]
		CANE       = 20,
		[ProtoBuf.ProtoEnum()]
		BOOK       = 21,
		[ProtoBuf.ProtoEnum()]
		KNUCKLE    = 30,
		[ProtoBuf.ProtoEnum()]
		DAGGER     = 31,
	}

	[ProtoBuf.ProtoContract()]
	public enum ACTION_ID
	{
		[ProtoBuf.ProtoEnum()] IDLE = 0,
		[ProtoBuf.ProtoEnum()] FREE = 2,
		[ProtoBuf.ProtoEnum()] CHARGE = 5,
		[ProtoBuf.ProtoEnum()] FLY = 7,
		[ProtoBuf.ProtoEnum()] FLY2 = 8,
		[ProtoBuf.ProtoEnum()] CHAT_IDLE = 9,


		[ProtoBuf.ProtoEnum()] MOVE = 10,
		[ProtoBuf.ProtoEnum()] CHARGE_MOVE = 15,
		[ProtoBuf.ProtoEnum()] FLY_MOVE = 17,
		[ProtoBuf.ProtoEnum()] CHAT_MOVE = 19,

		[ProtoBuf.ProtoEnum()] MOVE_L = 20,
		[ProtoBuf.ProtoEnum()] MOVE_R = 30,
		[ProtoBuf.ProtoEnum()] MOVE_B = 40,

		[ProtoBuf.ProtoEnum()] DASH = 50,
		[ProtoBuf.ProtoEnum()] FLY_DASH = 57,

		[ProtoBuf.ProtoEnum()] DMG_F = 60,
		[ProtoBuf.ProtoEnum()] DMG_B = 61,

		[ProtoBuf.ProtoEnum()] HOLD_LOOP = 62,

		[ProtoBuf.ProtoEnum()] DOWN_ST = 70,
		[ProtoBuf.ProtoEnum()] DOWN_LP = 71,
		[ProtoBuf.ProtoEnum()] DOWN_ED = 72,
		/// <summary>
		/// One state shared by the paralysis and freeze conditions in ConditionAction.
		/// </summary>
		[ProtoBuf.ProtoEnum()] DOWN_ST_LP = 73,			// パラライズ・フリーズ

		[ProtoBuf.ProtoEnum()] KNOCK_ST = 80,
		[ProtoBuf.ProtoEnum()] KNOCK_LP = 81,
		[ProtoBuf.ProtoEnum()] KNOCK_ED = 82,

		[ProtoBuf.ProtoEnum()] DEATH_ST = 90,
		[ProtoBuf.ProtoEnum()] DEATH_LP = 91,
		/// <summary>
		/// Sits far outside the 90s band of the other death states, so code that selects death
		/// actions by range will not pick it up.
		/// </summary>
		[ProtoBuf.ProtoEnum()] DEATH_SP = 790,

		[ProtoBuf.ProtoEnum()] TIRED01  = 100,	// 疲労状態
		[ProtoBuf.ProtoEnum()] TIRED02_ST  = 110,	// 瀕死状態
		[ProtoBuf.ProtoEnum()] TIRED02_LP  = 111,	// 瀕死状態
		[ProtoBuf.ProtoEnum()] TIRED02_ED  = 112,	// 瀕死状態

		[ProtoBuf.ProtoEnum()] ADVENT = 120,

		[ProtoBuf.ProtoEnum()] AT01 = 200,
		[ProtoBuf.ProtoEnum()] AT02 = 201,
		[ProtoBuf.ProtoEnum()] AT03 = 202,

		[ProtoBuf.ProtoEnum()] SP01 = 210,
		[ProtoBuf.ProtoEnum()] SP02 = 211,
		[ProtoBuf.ProtoEnum()] SP03 = 212,
}

	/// <summary>
	/// 状態変化アクションタイプ
	/// </summary>
	[ProtoBuf.ProtoContract()]
	public enum ConditionAction
	{
		/// <summary>
		/// NONE is 0, so a field that is never set or not sent reads as no condition.
		/// </summary>
		[ProtoBuf.ProtoEnum()] NONE = 0,

		[ProtoBuf.ProtoEnum()] SWOON_LEVEL1 = 1,
		[ProtoBuf.ProtoEnum()] SWOON_LEVEL2 = 2,
		[ProtoBuf.ProtoEnum()] PARALYSIS = 3,
		[ProtoBuf.ProtoEnum()] ELECTRIC_SHOCK = 4,
		[ProtoBuf.ProtoEnum()] FEAR = 5,
		[ProtoBuf.ProtoEnum()] FREEZE = 6,
		[ProtoBuf.ProtoEnum()] SLEEP = 7,
		[ProtoBuf.ProtoEnum()] FAINTING = 8,
		[ProtoBuf.ProtoEnum()] CHARM = 9,
		[ProtoBuf.ProtoEnum()] RAGE = 10,
		[ProtoBuf.ProtoEnum()] SLOW = 11,
		[ProtoBuf.ProtoEnum()] BLIND = 12,
		[ProtoBuf.ProtoEnum()] CONFUSION = 13,
		[ProtoBuf.ProtoEnum()] STONE = 14,
		[ProtoBuf.ProtoEnum()] SILENCE = 15,
		[ProtoBuf.ProtoEnum()] PHYSICS_ATTACK = 16,
		[ProtoBuf.ProtoEnum()] PHYSICS_ATTACK_INVALID_BUILDING = 17,
		[ProtoBuf.ProtoEnum()] PHYSICS_ATTACK_TO_MOB = 18,
		[ProtoBuf.ProtoEnum()] PHYSICS_ATTACK_TO_EXCEPT_MOB = 19,
		[ProtoBuf.ProtoEnum()] PHYSICS_DEFENCE = 20,
		[ProtoBuf.ProtoEnum()] PHYSICAL_ABSORPTION = 21,
		[ProtoBuf.ProtoEnum()] MAGICAL_ATTACK = 22,
		[ProtoBuf.ProtoEnum()] MAGICAL_ATTACK_INVALID_BUILDING = 23,
		[ProtoBuf.ProtoEnum()] MAGICAL_ATTACK_TO_MOB = 24,
		[ProtoBuf.ProtoEnum()] MAGICAL_ATTACK_TO_EXCEPT_MOB = 25,
		[ProtoBuf.ProtoEnum()] MAGICAL_DEFENCE = 26,
		[ProtoBuf.ProtoEnum()] MAGICAL_ABSORPTION = 27,
		[ProtoBuf.ProtoEnum()] ATTRIBUTE_ABSORPTION = 28,
		[ProtoBuf.ProtoEnum()] MOVE_SPEED = 29,
		[ProtoBuf.ProtoEnum()] PHYSICAL_INVALIDITY = 30,
		[ProtoBuf.ProtoEnum()] MAGICAL_INVALIDITY = 31,
		[ProtoBuf.ProtoEnum()] ATTRIBUTE_INVALIDITY = 32,
		[ProtoBuf.ProtoEnum()] POISON = 33,
		[ProtoBuf.ProtoEnum()] DEADLY_POISON = 34,
		[ProtoBuf.ProtoEnum()] HIDE = 35,
		[ProtoBuf.ProtoEnum()] INVINCIBLE = 36,
		[ProtoBuf.ProtoEnum()] BIND = 37,
		[ProtoBuf.ProtoEnum()] CANT_TOUCH = 38,
		[ProtoBuf.ProtoEnum()] SUPER_ARMOR = 39,
		[ProtoBuf.ProtoEnum()] GUARD = 40,
		[ProtoBuf.ProtoEnum()] CANT_HIT = 41,
		[ProtoBuf.ProtoEnum()] RECOVER = 42,
		[ProtoBuf.ProtoEnum()] FIRE_DEFENCE = 43,
		[ProtoBuf.ProtoEnum()] WATER_DEFENCE = 44,
		[ProtoBuf.ProtoEnum()] WIND_DEFENCE = 45,
		[ProtoBuf.ProtoEnum()] EARTH_DEFENCE = 46,
		[ProtoBuf.ProtoEnum()] LIGHT_DEFENCE = 47,
		[ProtoBuf.ProtoEnum()] DARK_DEFENCE = 48,
		[ProtoBuf.ProtoEnum()] MAGIC_INVALID = 49,
		[ProtoBuf.ProtoEnum()] RATE_HIT = 50,
		[ProtoBuf.ProtoEnum()] RATE_HIT_INVALID_BUILDING = 51,
		[ProtoBuf.ProtoEnum()] RATE_EVASION = 52,
		[ProtoBuf.ProtoEnum()] FIRE_ATTACK = 53,
		[ProtoBuf.ProtoEnum()] WATER_ATTACK = 54,
		[ProtoBuf.ProtoEnum()] WIND_ATTACK = 55,
		[ProtoBuf.ProtoEnum()] EARTH_ATTACK = 56,
		[ProtoBuf.ProtoEnum()] LIGHT_ATTACK = 57,
		[ProtoBuf.ProtoEnum()] DARK_ATTACK = 58,
		[ProtoBuf.ProtoEnum()] KNOCKBACK = 59,
		[ProtoBuf.ProtoEnum()] BLOW_OFF_0 = 60,
		[ProtoBuf.ProtoEnum()] BLOW_OFF_30 = 61,
		[ProtoBuf.ProtoEnum()] BLOW_OFF_60 = 62,
		[ProtoBuf.ProtoEnum()] BLOW_OFF_90 = 63,
		[ProtoBuf.ProtoEnum()] BLOW_OFF_BACK = 64,
		[ProtoBuf.ProtoEnum()] BLOW_OFF_WEAK_0 = 65,
		[ProtoBuf.ProtoEnum()] BLOW_OFF_WEAK_30 = 66,
		[ProtoBuf.ProtoEnum()] BLOW_OFF_WEAK_60 = 67,
		[ProtoBuf.ProtoEnum()] BLOW_OFF_WEAK_90 = 68,
		[ProtoBuf.ProtoEnum()] KNOCKBACK_FAINT_LV1 = 69,
		[ProtoBuf.ProtoEnum()] KNOCKBACK_FAINT_LV2 = 70,
		[ProtoBuf.ProtoEnum()] KNOCKBACK_FAINT_LV3 = 71,
		[ProtoBuf.ProtoEnum()] ACTIVE_SUPER_ARMOR = 72,
		[ProtoBuf.ProtoEnum()] RECOVERY_HP = 73,
		[ProtoBuf.ProtoEnum()] RECOVERY_CONDITION = 74,
		[ProtoBuf.ProtoEnum()] RECOVERY_COOL_TIME = 75,
		[ProtoBuf.ProtoEnum()] PULL_IN = 76,
		[ProtoBuf.ProtoEnum()] FORTRESS = 77,
		[ProtoBuf.ProtoEnum()] GRAVITATE = 78,
		[ProtoBuf.ProtoEnum()] RATE_STRENGTH = 79,
		[ProtoBuf.ProtoEnum()] RATE_M_ATTACK = 80,
		[ProtoBuf.ProtoEnum()] RATE_VITALITY = 81,
		[ProtoBuf.ProtoEnum()] RATE_M_DEFENCE = 82,
		[ProtoBuf.ProtoEnum()] RATE_DEXTERITY = 83,
		[ProtoBuf.ProtoEnum()] RATE_AGILITY = 84,
		[ProtoBuf.ProtoEnum()] PHYSICAL_DAMAGE_REDUCE = 85,
		[ProtoBuf.ProtoEnum()] MAGICAL_DAMAGE_REDUCE = 86,
		[ProtoBuf.ProtoEnum()] BUILDING_DAMAGE_REDUCE = 87,
		[ProtoBuf.ProtoEnum()] ABLAZE = 88,
		[ProtoBuf.ProtoEnum()] WEAK_ATTRIBUTE_PROBABILITY_REDUCE = 89,
		[ProtoBuf.ProtoEnum()] DAMAGE_FIRE = 90,
		[ProtoBuf.ProtoEnum()] ENDURANCE = 91,
		[ProtoBuf.ProtoEnum()] BREAK_STACK = 92,
		[ProtoBuf.ProtoEnum()] RAGE_STACK = 93,
		[ProtoBuf.ProtoEnum()] SENTENCE_OF_DEATH = 94,
		[ProtoBuf.ProtoEnum()] SHORTENING_COOL_TIME = 95,
		[ProtoBuf.ProtoEnum()] REGENERATION_HP = 96,
		[ProtoBuf.ProtoEnum()] CHARACTER_THROUGH = 97,
		[ProtoBuf.ProtoEnum()] STANDBY_ENDURANCE = 98,
		[ProtoBuf.ProtoEnum()] INVINCIBLE_VANISHED = 99,
		[ProtoBuf.ProtoEnum()] CLUTCH_RELEASE = 100,
		[ProtoBuf.ProtoEnum()] SWALLOW_RELEASE = 101,
		[ProtoBuf.ProtoEnum()] EXTERNAL_VERTICAL_FORCE = 102,
		[ProtoBuf.ProtoEnum()] EXTERNAL_HORIZONTAL_FORCE = 103,
		[ProtoBuf.ProtoEnum()] FIRE_RESISTANCE = 104,
		[ProtoBuf.ProtoEnum()] EARTH_RESISTANCE = 105,
		[ProtoBuf.ProtoEnum()] WATER_RESISTANCE = 106,
		[ProtoBuf.ProtoEnum()] WIND_RESISTANCE = 107,
		[ProtoBuf.ProtoEnum()] LIGHT_RESISTANCE = 108,
		[ProtoBuf.ProtoEnum()] DARK_RESISTANCE = 109,
		/// <summary>
		/// MAX is one past the last real condition. It can size arrays indexed by condition, 110
		/// entries for values 0 to 109. New conditions go before it, and MAX is then raised to stay
		/// last.
		/// </summary>
		[ProtoBuf.ProtoEnum()] MAX = 110,
	}

namespace GriffonData
{
	/// <summary>
	/// LotteryBaseテーブル LotteryPosition
	/// 番号重要 ※追加時は末尾に追加
	/// </summary>
	[ProtoBuf.ProtoContract()]
	public enum LOTTERY_POSITION
	{
		[ProtoBuf.ProtoEnum()] EVENT_1 = 0,		// イベント①
		[ProtoBuf.ProtoEnum()] EVENT_2,			// イベント②
		[ProtoBuf.ProtoEnum()] REPRINTED,		// 再販

		[ProtoBuf.ProtoEnum()] EX_EVENT_1,
		[ProtoBuf.ProtoEnum()] EX_EVENT_2,
		[ProtoBuf.ProtoEnum()] EX_EVENT_3,
		[ProtoBuf.ProtoEnum()] EX_EVENT_4,
		[ProtoBuf.ProtoEnum()] EX_EVENT_5,
		[ProtoBuf.ProtoEnum()] EX_EVENT_6,
		[ProtoBuf.ProtoEnum()] EX_EVENT_7,
		[ProtoBuf.ProtoEnum()] EX_EVENT_8,
		[ProtoBuf.ProtoEnum()] EX_EVENT_9,
		[ProtoBuf.ProtoEnum()] EX_EVENT_10,
		[ProtoBuf.ProtoEnum()] EX_EVENT_11,
		[ProtoBuf.ProtoEnum()] EX_EVENT_12,
		[ProtoBuf.ProtoEnum()] EX_EVENT_13,
		[ProtoBuf.ProtoEnum()] EX_EVENT_14,
		[ProtoBuf.ProtoEnum()] EX_EVENT_15,
	}

	[ProtoBuf.ProtoContract()]
	public enum QuestItemType
	{
		[ProtoBuf.ProtoEnum()] MasterItem	= 0,
		[ProtoBuf.ProtoEnum()] MasterStackedItem = 1,
	};

	[ProtoBuf.ProtoContract()]
	public enum Alliance
	{
		[ProtoBuf.ProtoEnum()] SilverWolf = 1,
		[ProtoBuf.ProtoEnum()] BlackGanjira = 2,
		[ProtoBuf.ProtoEnum()] Devi = 3,
	}

	[ProtoBuf.ProtoContract()]
	public enum STORY_TYPE
	{
		[ProtoBuf.ProtoEnum()] NONE = 0,
		[ProtoBuf.ProtoEnum()] TUTORIAL_GRIFFON = 1,
		[ProtoBuf.ProtoEnum()] TUTORIAL_BATTLE = 2,
		[ProtoBuf.ProtoEnum()] TUTORIAL_MENU1 = 3,
		[ProtoBuf.ProtoEnum()] TUTORIAL_MENU2 = 4,
		[ProtoBuf.ProtoEnum()] TUTORIAL_BOSS_POP = 5,
		[ProtoBuf.ProtoEnum()] TUTORIAL_BOSS_BATTLE = 6,
		[ProtoBuf.ProtoEnum()] TUTORIAL_BOSS2_POP = 7,
		[ProtoBuf.ProtoEnum()] TUTORIAL_BOSS2_BATTLE = 8,
		[ProtoBuf.ProtoEnum()] TUTORIAL_AREA_OPEN = 9,
		[ProtoBuf.ProtoEnum()] TUTORIAL_MENU3 = 10,

		/// <summary>
		/// Story steps start at 10000 so the tutorial steps below them can grow without colliding.
		/// </summary>
		[ProtoBuf.ProtoEnum()] STORY_HOME = 10000,
		[ProtoBuf.ProtoEnum()] STORY_BATTLE = 10001,
		[ProtoBuf.ProtoEnum()] STORY_AREA_OPEN = 10002,
		[ProtoBuf.ProtoEnum()] STORY_JOB_CHANGE = 10003,
		[ProtoBuf.ProtoEnum()] STORY_JOB_SWITCH = 10004,
	}

	[ProtoBuf.ProtoContract()]
	public enum STACKED_ITEM_TYPE
	{
		[ProtoBuf.ProtoEnum()] GENERAL = 0,
		[ProtoBuf.ProtoEnum()] EVENT_TICKETS = 1,
		[ProtoBuf.ProtoEnum()] EVOLUTION_ITEM = 2,
		[ProtoBuf.ProtoEnum()] MEDAL = 3,
	}

	/// <summary>
	/// Numbering is implicit from None = 0, so Head is 1 and Accessory is 11. Reordering changes
	/// the values sent between client and server.
	/// </summary>
	[ProtoBuf.ProtoContract()]
	public enum EquipSocketIconType
	{
		[ProtoBuf.ProtoEnum()] None = 0,	// 何も表示しない
		[ProtoBuf.ProtoEnum()] Head,
		[ProtoBuf.ProtoEnum()] Necklace,
		[ProtoBuf.ProtoEnum()] Body,
		[ProtoBuf.ProtoEnum()] Inner,
		[ProtoBuf.ProtoEnum()] Gloves,
		[ProtoBuf.ProtoEnum()] Bottom,
		[ProtoBuf.ProtoEnum()] Belt,
		[ProtoBuf.ProtoEnum()] Shoes,
		[ProtoBuf.ProtoEnum()] LeftHand,
		[ProtoBuf.ProtoEnum()] RightHand,
		[ProtoBuf.ProtoEnum()] Accessory,
	}

	/// <summary>
	/// Bit flags that combine with bitwise OR. WeaponLeft | Head is 0x01 | 0x04 = 5. A new flag
	/// needs the next unused bit, 0x01 &lt;&lt; 6. None stays 0 so that "no slot" tests as equal to
	/// it.
	/// </summary>
	[System.Flags]
	[ProtoBuf.ProtoContract()]
	public enum PrefixEnableFlag
	{
		[ProtoBuf.ProtoEnum()] None = 0,
		[ProtoBuf.ProtoEnum()] WeaponLeft  = 0x01 << 0,
		[ProtoBuf.ProtoEnum()] WeaponRight = 0x01 << 1,
		[ProtoBuf.ProtoEnum()] Head        = 0x01 << 2,
		[ProtoBuf.ProtoEnum()] Body        = 0x01 << 3,
		[ProtoBuf.ProtoEnum()] Leg         = 0x01 << 4,
		[ProtoBuf.ProtoEnum()] Accessory   = 0x01 << 5,
	};

	/// <summary>
	/// Unlike the enums above, these drama enums carry no protobuf contract. They are meant for
	/// in-process use, and their implicit numbering is not a wire value.
	/// </summary>
	public enum CharacterDramaEvent
	{
		OutBack,	// 後ろに下がる
		OutFront,	// 前に出る
		hShake,		// 水平シェイク
		wShake,		// 垂直シェイク
	}

	public enum CharacterDramaPopType
	{
		Front,	// 前
		Back,	// 後
	}

	public enum CharacterDramaTarget
	{
		LeftChara,
		RightChara,
		Question,
		AnalysisOnly,
		WaitToTap,
		EventOnly,
	}

	public enum CharacterDramaDescriptionEvent
	{
		Open,	// 表示開始時
		Close,	// 非表示開始時
	}

	// Character作成時の部位情報
	[ProtoBuf.ProtoContract(SkipConstructor = true)]
	public class CharacterMakeBodyData
	{
		[ProtoBuf.ProtoMember(1)] public Solleren.Griffon.Network.GENDER Gender;
		/// <summary>
		/// Holds the selectable IDs, not a chosen one. CharacterMakeEquipmentData carries the
		/// single chosen Hairstyle, Haircolor and Face values.
		/// </summary>
		[ProtoBuf.ProtoMember(2)] public int[] HairStyle;	// ID配列
		[ProtoBuf.ProtoMember(3)] public int[] HairColor;	// ID配列
		[ProtoBuf.ProtoMember(4)] public int[] Face;		// ID配列
	}

	/// <summary>
	/// Also built with SkipConstructor, so an absent int field reads as 0 and an absent enum reads
	/// as its zero value. Field numbers 1 to 11 are the wire keys and must keep their meaning once
	/// data is exchanged.
	/// </summary>
	[ProtoBuf.ProtoContract(SkipConstructor = true)]
	public class CharacterMakeEquipmentData
	{
		[ProtoBuf.ProtoMember(1)] public Solleren.Griffon.Network.JOB Job;
		[ProtoBuf.ProtoMember(2)] public Solleren.Griffon.Network.GENDER Gender;
		[ProtoBuf.ProtoMember(3)] public int Face; 
		[ProtoBuf.ProtoMember(4)] public int Hairstyle;
		[ProtoBuf.ProtoMember(5)] public int Haircolor;
		[ProtoBuf.ProtoMember(6)] public int Head;
		[ProtoBuf.ProtoMember(7)] public int Body;
		[ProtoBuf.ProtoMember(8)] public int Leg;
		[ProtoBuf.ProtoMember(9)] public int WeaponRight;
		[ProtoBuf.ProtoMember(10)] public int WeaponLeft;
		[ProtoBuf.ProtoMember(11)] public int MotionID;
	}
}
