/*
 * Declares integer codes for weapon motions, character actions, condition effects, lottery
 * positions, item, story, socket-icon and prefix kinds and dialogue-scene events, plus two
 * character-creation records. Most types carry protobuf-net contract attributes, so serialized
 * data holds their numbers and member tags, not their names; the four CharacterDrama enums carry
 * none. The first three enums sit in the global namespace and the rest in the enclosing namespace.
 * There are no methods or shared state, so the rules to keep are numeric: explicit values stay
 * fixed, and each implicitly numbered run must end just below the explicit value that follows it.
 */
using System;

	/// <summary>
	/// BASE is 0 and the others come in groups by tens: 10–12, 20–21 and 30–32. MAX is 33, one
	/// above RIFLE's 32. A loop i &lt; MAX or an array of length MAX therefore reaches every named
	/// value, and also the unnamed numbers in the gaps, such as 1–9 and 13–19.
	/// </summary>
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
		/// <summary>
		/// If a member is added above 32, MAX no longer sits one past the highest value unless it
		/// is raised as well.
		/// </summary>
		RIFLE = 32,
		MAX = 33,
	}

	/// <summary>
	/// Values are sparse and grouped by band: idle-like 0–9, moves 10–49, dash 50–57, damage and
	/// hold 60–62, down 70–73, knock 80–82, death 90–91, attacks 200–212. Numbers in the gaps, such
	/// as 1, 3 or 4, name nothing, although C# still lets any int be cast to this type.
	/// </summary>
	[ProtoBuf.ProtoContract()]
	public enum ACTION_ID
	{
		[ProtoBuf.ProtoEnum()] IDLE = 0,
		[ProtoBuf.ProtoEnum()] FREE = 2,
		[ProtoBuf.ProtoEnum()] CHARGE = 5,
		[ProtoBuf.ProtoEnum()] FLY = 7,
		[ProtoBuf.ProtoEnum()] FLY2 = 8,
		[ProtoBuf.ProtoEnum()] CHAT_IDLE = 9,


		/// <summary>
		/// In this band the ones digit matches the lower member with the same prefix: CHARGE 5 and
		/// CHARGE_MOVE 15, FLY 7 and FLY_MOVE 17, CHAT_IDLE 9 and CHAT_MOVE 19. FLY_DASH at 57
		/// carries the same 7.
		/// </summary>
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
		[ProtoBuf.ProtoEnum()] DOWN_ST_LP = 73,			// パラライズ・フリーズ

		[ProtoBuf.ProtoEnum()] KNOCK_ST = 80,
		[ProtoBuf.ProtoEnum()] KNOCK_LP = 81,
		[ProtoBuf.ProtoEnum()] KNOCK_ED = 82,

		[ProtoBuf.ProtoEnum()] DEATH_ST = 90,
		[ProtoBuf.ProtoEnum()] DEATH_LP = 91,
		/// <summary>
		/// DEATH_SP is numbered 790, away from DEATH_ST and DEATH_LP at 90 and 91. A range test
		/// such as 90 &lt;= id &lt; 100 for the death group does not include it.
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
		/// <summary>
		/// The members without ProtoEnum run contiguously from 791 to 806, so 807 is the next free
		/// number. C# accepts a reused number silently and gives one value two names.
		/// </summary>
		DASH_END = 791,
		FROM_UNDERGROUND = 792,
		BLOWOFF_START = 793,
		BLOWOFF_END = 794,
		BLOWOFF_MID = 795,
		DOWN = 796,
		CLUTCHED_IN = 797,
		DASH_START = 798,
		DASH_SHORT_STEP = 799,
		RAPID_STAND = 800,
		SWALLOWED = 801,
		ACTION_IDLE = 802,
		ACTION_IDLE_1 = 803,
		ACTION_IDLE_2 = 804,
		SHUTTER_CLOSE = 805,
		SHUTTER_OPEN = 806,
}

	/// <summary>
	/// 状態変化アクションタイプ
	/// </summary>
	[ProtoBuf.ProtoContract()]
	public enum ConditionAction
	{
		/// <summary>
		/// Every member has an explicit value, and the list is gap-free from NONE at 0 to
		/// INCREASE_MAIN_AVOID at 416. Each member's position in the list therefore equals its
		/// number.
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
		/// MAX is 110, but members continue to 416 after it. A range or array bounded by MAX covers
		/// 0 through 109 and leaves out ABS and everything after it.
		/// </summary>
		[ProtoBuf.ProtoEnum()] MAX = 110,
		/// <summary>
		/// From ABS on, members carry no ProtoEnum attribute, and their numbers continue from 111
		/// without a gap.
		/// </summary>
		ABS = 111,
		RAPID = 112,
		HIT = 113,
		BLOCK = 114,
		HEAVY = 115,
		QUICK = 116,
		HIT_FLASH = 117,
		BLOCK_FLASH = 118,
		BURN = 119,
		NERVOUS = 120,
		CONC = 121,
		DECLINE = 122,
		IMPEDE = 123,
		INVITE = 124,
		FROST = 125,
		PROTECT = 126,
		CERT = 127,
		CONF = 128,
		DISORDER = 129,
		DEPRESS = 130,
		PROVOKE = 131,
		STEALTH = 132,
		FATIGUE = 133,
		DEINFORCE = 134,
		MAGIC_BAN = 135,
		MDEFEND = 136,
		RESILIENT = 137,
		CALL_JAILER = 138,
		INFORCE = 139,
		ATK_UP = 140,
		DEF_UP = 141,
		MDEF_UP = 142,
		DREAD = 143,
		FORBID = 144,
		ALWAYS_LAST_HIT = 145,
		ACTIVATE_LOCK = 146,
		BLACK_DRAGON_AWAKE = 147,
		JEWEL_VITAL = 148,
		JEWEL_CALM = 149,
		JEWEL_MERCY = 150,
		SYNERGY = 151,
		SEAL = 152,
		SWAMP = 153,
		ABS_ZERO = 154,
		ADJURE = 155,
		ATK_DOWN = 156,
		DEF_DOWN = 157,
		MDEF_DOWN = 158,
		SPD_UP = 159,
		SPD_DOWN = 160,
		REGEN = 161,
		REFLECT = 162,
		COUNTER = 163,
		BARRIER = 164,
		TAUNT = 165,
		DRAIN = 166,
		BLEED = 167,
		DOOM = 168,
		BERSERK = 169,
		SHOCK = 170,
		WEAKEN = 171,
		EVADE = 172,
		CRIT_UP = 173,
		CRIT_DOWN = 174,
		HASTE = 175,
		BLESS = 176,
		HEX = 177,
		REVIVE = 178,
		SHIELD = 179,
		PIERCE = 180,
		HEAL_UP = 181,
		HEAL_DOWN = 182,
		MARK = 183,
		LINK = 184,
		ENDURE = 185,
		AURA = 186,
		OMEN = 187,
		PETRIFY = 188,
		DARKNESS = 189,
		DISPEL_GUARD = 190,
		VAMPIRE = 191,
		CANNOT_STRIKE = 192,
		STUN = 193,
		CANNOT_MOVE = 194,
		PARALYSIS_ALL = 195,
		ROOTED = 196,
		TRUNCATE = 197,
		MAGIC_BOUND = 198,
		NOT_AROUND = 199,
		CANNOT_ACTIVATE = 200,
		FIXED_POSITION = 201,
		STRIKE_BACK_SKILL = 202,
		IMMUNE_BONUS = 203,
		PUTIN = 204,
		RESISTANCE_ATTRIBUTE_FIRE = 205,
		RESISTANCE_ATTRIBUTE_ICE = 206,
		RESISTANCE_ATTRIBUTE_LIGHT = 207,
		RESISTANCE_ATTRIBUTE_EARTH = 208,
		RESISTANCE_ATTRIBUTE_SHADOW = 209,
		RESISTANCE_ATTRIBUTE_DARKNESS = 210,
		CORE_EVENT_DAMAGE_FAINT = 211,
		CORE_EVENT_DAMAGE_ICE_FAINT = 212,
		CORE_EVENT_DAMAGE_ELEC_FAINT = 213,
		CORE_EVENT_DAMAGE_BLOWOFF = 214,
		CORE_EVENT_DAMAGE_BLOWOFF_FIRE = 215,
		CORE_EVENT_DAMAGE_BLOWOFF_ELEC = 216,
		CORE_EVENT_DAMAGE_BLOWOFF_THRUST = 217,
		CORE_EVENT_DAMAGE_BLOWOFF_ICE = 218,
		/// <summary>
		/// Vanish differs from VANISH (243) only in case. C# treats them as two members with
		/// different values, so a name lookup that ignores case cannot tell them apart.
		/// </summary>
		CORE_EVENT_DAMAGE_BLOWOFF_RUSH = 219,
		CORE_EVENT_DAMAGE_BLOWOFF_EXPLOSION = 220,
		CORE_EVENT_DAMAGE_BLOWOFF_SLASH = 221,
		CORE_EVENT_DAMAGE_BLOWOFF_DARK = 222,
		CORE_EVENT_DAMAGE_KNOCKBACK = 223,
		CORE_EVENT_DAMAGE_KNOCKBACK_FAINT = 224,
		CORE_EVENT_DAMAGE_ELEC_KNOCKBACK_FAINT = 225,
		CORE_EVENT_DAMAGE_ICE_KNOCKBACK_FAINT = 226,
		EXCEED_SUPERARMOR = 227,
		BODYTYPE_PASSIVE = 228,
		CORE_EVENT_MISS = 229,
		CONDITION_LOOP_INSTANCE = 230,
		GIGA_DRIVE_TELL = 231,
		EFF_ADVENT_ORACLE_ARMOR = 232,
		EFF_ADVENT_ORACLE_ARMOR_HIT_TELL = 233,
		SHADOW_ORACLE_COPY_EFFECT = 234,
		CORE_EVENT_DAMAGE_WEAKFAINT = 235,
		CORE_EVENT_DAMAGE_FAINT_ANIMATION = 236,
		CORE_EVENT_FAINT_TABLE_EDIT = 237,
		CORE_EVENT_DAMAGE_SLEEP = 238,
		CORE_EVENT_DAMAGE_FREEAZE = 239,
		CORE_EVENT_DAMAGE_FEAR = 240,
		BODYTYPE_ACTIVE = 241,
		CONDITION_CHARACTER_THROUGH = 242,
		VANISH = 243,
		BANND_USE_TEKE = 244,
		CORE_EVENT_CONFUSION = 245,
		CONDITION_GRAVITATION = 246,
		CORE_EVENT_DAMAGE_STONE = 247,
		GIGADRIVE_SENTENSE_ACCEPTED = 248,
		GIGADRIVE_COOLTIME_REDUCE = 249,
		EX_PLUSDRIVE_PUNCH_EXTERNALFORCE = 250,
		EX_PLUSDRIVE_SHOOT_EXTERNALFORCE = 251,
		POT_LIMIT = 252,
		POT_HPUP = 253,
		POT_DEFUP = 254,
		POT_DEF_2UP = 255,
		POT_HP_2UP = 256,
		POT_EX_1UP = 257,
		POT_DEF_UP = 258,
		POT_FAINT_UP = 259,
		POT_EVASI_UP = 260,
		POT_ELEMENTRES_UP = 261,
		POT_ELEMENTDAMAGE_UP = 262,
		POT_ELEMENTBUFF = 263,
		POT_ELEMENTDEBUFF = 264,
		POT_EXDROP_UP = 265,
		POT_ITEMDROP_UP = 266,
		POT_EX_CANCEL = 267,
		POT_DRIVEITEM_USE = 268,
		POT_SEALITEM_USE = 269,
		POT_CONSUME_CUT = 270,
		POT_TELEPO_UP = 271,
		POT_MANA_UP = 272,
		POT_MAGICELEMENT_UP = 273,
		POT_MAGICDAMAGE_UP = 274,
		POT_MAGICRESIST_UP = 275,
		POT_MAGIC_CANCEL = 276,
		POT_MAGIC_TIME = 277,
		POT_FEVER_UP = 278,
		POT_FEVER_BGM = 279,
		POT_FEVERBONUS_UP = 280,
		POT_ELEMENTRESIST_UP = 281,
		POT_ELEMENTRESIST_DOWN = 282,
		POT_ENDINGSTOP = 283,
		POT_ENDINGSLOW = 284,
		POT_DEATH_CANCEL = 285,
		BANND_SPATHA_SUPERARMOR_MASTER = 286,
		BANND_SUPER_GENERALCOMMAND = 287,
		BANND_WILD_CRITICALUP = 288,
		BANND_HAJIKU_WILD_REGEN = 289,
		BANND_ELUCIDARIUS_WINE = 290,
		BANND_ANILACE_FAIRUP_DAMAGE_UP = 291,
		BANND_ANILACE_USE_ITEM_DAMAGE_UP = 292,
		BANND_ANILACE_USEARTS_DAMAGE_UP = 293,
		BANND_ANILACE_FAIRY_MASTER = 294,
		BANND_BASHER_SUPERARMOR_COUNTAIATAC = 295,
		BANND_BASHER_SUPERARMOR_COUNTAIATAC_EFFECT = 296,
		BANND_CORE_INSTANT_EX_BLOCK = 297,
		BANND_WHIRLWIND_FLOATDAMAGE = 298,
		BANND_WHIRLWIND_FLOATUP = 299,
		BANND_AQUA_BLOCK = 300,
		BANND_ZONDE_ELEMENT_BLOCK = 301,
		BANND_ZONDE_CHARGE_RESIST = 302,
		BANND_AQUA_ASH = 303,
		BANND_BEAT_AQUA_LEADER_BUFF = 304,
		BANND_BEAT_AQUA = 305,
		BANND_SLIDE = 306,
		BANND_GLIDE = 307,
		BANND_TALISMAN = 308,
		InvincibleSuperArmor = 309,
		NoKnockBack_Weak = 310,
		NoKnockBack_Middle = 311,
		NoKnockBack_Strong = 312,
		NoKnockBack_Huge = 313,
		NoKnockBack_KO = 314,
		NoBlowOff_Weak = 315,
		NoBlowOff_Middle = 316,
		NoBlowOff_Strong = 317,
		NoFaint_Down = 318,
		NoKnockBack = 319,
		NoFaint_Grappled = 320,
		NoFaint_Bound = 321,
		NoFaint_FaceBurst = 322,
		AppearInvincible = 323,
		CanttouchByInvincible = 324,
		Extinction = 325,
		Vanish = 326,
		TectonicSufferedUp = 327,
		PoisonDamage = 328,
		TectonicShield = 329,
		TectonicShieldExtend = 330,
		TectonicShieldExtend_2 = 331,
		BurnDamage = 332,
		TectonicRetribution = 333,
		Fury = 334,
		Fury_Less = 335,
		Fury_Less2 = 336,
		Fury_DotDamage = 337,
		Fury_AttackUp = 338,
		Fury_AttackUp_Less = 339,
		Fury_Shield = 340,
		Fury_Shield_Less = 341,
		Fury_MoveSpeed = 342,
		Fury_MoveSpeed_Less = 343,
		Fury_MoveSpeed_Less2 = 344,
		Fury_Ex = 345,
		Fury_Ex_Less = 346,
		Fury_Ex_Less2 = 347,
		Fury_Ex_DotDamage = 348,
		Fury_Ex_AttackUp = 349,
		Fury_Ex_Shield = 350,
		Fury_Ex_MoveSpeed = 351,
		GUARD_BREAK = 352,
		CREEP_DAMAGE_REDUCE = 353,
		GUARD_BREAK_MAGICAL = 354,
		CREEP_DAMAGE_REDUCE_MAGICAL = 355,
		HP_RATE_DAMAGE_REDUCE = 356,
		DAMAGE_REDUCE = 357,
		ATTRIBUTE_BUFF_EARTH_04 = 358,
		ATTRIBUTE_BUFF_FIRE_04 = 359,
		ATTRIBUTE_BUFF_WATER_04 = 360,
		ATTRIBUTE_BUFF_WIND_04 = 361,
		ATTRIBUTE_BUFF_LIGHT_04 = 362,
		ATTRIBUTE_BUFF_DARK_04 = 363,
		ATTRIBUTE_REDUCE_EARTH_04 = 364,
		ATTRIBUTE_REDUCE_FIRE_04 = 365,
		ATTRIBUTE_REDUCE_WATER_04 = 366,
		ATTRIBUTE_REDUCE_WIND_04 = 367,
		ATTRIBUTE_REDUCE_LIGHT_04 = 368,
		ATTRIBUTE_REDUCE_DARK_04 = 369,
		MOB_ANYWAY_ATTRIBUTE_RESISTANCE = 370,
		DOWN_MOVE = 371,
		/// <summary>
		/// DOWN here is 372, while ACTION_ID.DOWN is 796. The enums are separate types, so casting
		/// one to the other by number does not map one DOWN onto the other.
		/// </summary>
		DOWN = 372,
		DOWN_PULL = 373,
		DOWN_REPULSION = 374,
		DOWN_BLOCKADE = 375,
		PUSHED_OUT = 376,
		FAR_PROJECTION = 377,
		STUN_MOVE = 378,
		EX_INSTANT_DEATH = 379,
		BREAK_INCREASE = 380,
		VIRTICAL_LIFT = 381,
		HORIZONTAL_PRESS = 382,
		GRAVITY = 383,
		FORCED_COMEBACK = 384,
		ACTION_SUPER_ARMOR_MINOR = 385,
		START_BY_TRAP = 386,
		INTERRUPT_CASTER = 387,
		Stop = 388,
		CONDITION_ACT_FOR_CANT_JUMP = 389,
		CONDITION_ACT_FOR_CANT_MOVE = 390,
		LOCKON = 391,
		CANT_GUARD = 392,
		CHARA_INVINCIBLE = 393,
		CHARA_NO_COLLISION = 394,
		PlayPutEffect = 395,
		PlayIdleEffect = 396,
		STATUS_STRENGTH = 397,
		STATUS_MAGIC_ATTACK = 398,
		STATUS_VITALITY = 399,
		STATUS_MAGIC_DEFENSE = 400,
		STATUS_DEXTERITY = 401,
		STATUS_AGILITY = 402,
		INSTANT_DEATH = 403,
		INCREASE_MAIN_ATK = 404,
		INCREASE_MAIN_ATK_VS_PLAYER = 405,
		INCREASE_MAIN_ATK_VS_MONSTER = 406,
		INCREASE_MAIN_ATK_VS_BOSS_MONSTER = 407,
		INCREASE_MAIN_HIT_RATE = 408,
		INCREASE_MAIN_HIT_RATE_VS_PLAYER = 409,
		INCREASE_MAIN_MAGIC_ATK = 410,
		INCREASE_MAIN_MAGIC_ATK_VS_PLAYER = 411,
		INCREASE_MAIN_MAGIC_ATK_VS_MONSTER = 412,
		INCREASE_MAIN_MAGIC_ATK_VS_BOSS_MONSTER = 413,
		INCREASE_MAIN_DEF = 414,
		INCREASE_MAIN_MAGIC_DEF = 415,
		INCREASE_MAIN_AVOID = 416,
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
		/// <summary>
		/// EVENT_1 is fixed at 0, and the next seventeen members take the implicit values 1 through
		/// 17. EX_EVENT_n therefore equals n + 2, which makes EX_EVENT_15 equal 17, and ANIMA's
		/// explicit 18 continues that run. Inserting a member anywhere before EX_EVENT_15 shifts
		/// every later implicit value by one. EX_EVENT_15 would then become 18, the same as ANIMA,
		/// and numbers already stored in data would change meaning.
		/// </summary>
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
		ANIMA = 18,
		SYNGEINA = 19,
		NACHTREIB = 20,
		XEVEL = 21,
		BOX_C = 22,
	}

	/// <summary>
	/// Both values are explicit, and default(QuestItemType) is MasterItem because it is 0.
	/// </summary>
	[ProtoBuf.ProtoContract()]
	public enum QuestItemType
	{
		[ProtoBuf.ProtoEnum()] MasterItem	= 0,
		[ProtoBuf.ProtoEnum()] MasterStackedItem = 1,
	};

	/// <summary>
	/// Numbering starts at 1 and no member is 0. default(Alliance), such as an unassigned field, is
	/// therefore 0 and matches no named member, so a switch over this type needs a default branch.
	/// </summary>
	[ProtoBuf.ProtoContract()]
	public enum Alliance
	{
		[ProtoBuf.ProtoEnum()] SilverWolf = 1,
		[ProtoBuf.ProtoEnum()] BlackGanjira = 2,
		[ProtoBuf.ProtoEnum()] Devi = 3,
	}

	/// <summary>
	/// TUTORIAL_* members use 0 through 10, and the STORY_* members and MAIN start at 10000. A test
	/// such as value &gt;= 10000 therefore separates the two bands, and new tutorial values can use
	/// 11 up to 9999 without reaching them.
	/// </summary>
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

		[ProtoBuf.ProtoEnum()] STORY_HOME = 10000,
		[ProtoBuf.ProtoEnum()] STORY_BATTLE = 10001,
		[ProtoBuf.ProtoEnum()] STORY_AREA_OPEN = 10002,
		[ProtoBuf.ProtoEnum()] STORY_JOB_CHANGE = 10003,
		[ProtoBuf.ProtoEnum()] STORY_JOB_SWITCH = 10004,
		MAIN = 10005,
	}

	[ProtoBuf.ProtoContract()]
	public enum STACKED_ITEM_TYPE
	{
		[ProtoBuf.ProtoEnum()] GENERAL = 0,
		[ProtoBuf.ProtoEnum()] EVENT_TICKETS = 1,
		[ProtoBuf.ProtoEnum()] EVOLUTION_ITEM = 2,
		[ProtoBuf.ProtoEnum()] MEDAL = 3,
	}

	[ProtoBuf.ProtoContract()]
	public enum EquipSocketIconType
	{
		/// <summary>
		/// None is 0, and Head through Accessory take the implicit values 1 through 11. RedThree's
		/// explicit 12 follows Accessory directly. Inserting a member before Accessory would push
		/// Accessory to 12 and give it the same value as RedThree.
		/// </summary>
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
		RedThree = 12,
		RedTwo = 13,
		WhiteFour = 14,
		WhiteFive = 15,
		WhiteThree = 16,
		BlackSeven = 17,
		BlackEight = 18,
		BlackSix = 19,
	}

	/// <summary>
	/// Each named slot is one bit: WeaponLeft 1, WeaponRight 2, Head 4, Body 8, Leg 16, Accessory
	/// 32. Flags combine with |, so both weapons give 3 and all six give 63. Test a flag with
	/// (value &amp; flag) != 0 or HasFlag. HasFlag(None) is true for every value because None is 0.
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
	/// This enum and the three after it have no protobuf attributes, and their values are implicit,
	/// here OutBack 0 through wShake 3. Reordering the lines changes the number behind each name.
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

	/// <summary>
	/// LeftChara through EventOnly take the implicit values 0 through 5, and Common is set to 6,
	/// the next value in that run. Inserting a member before EventOnly would make EventOnly 6 as
	/// well, so one number would have two names.
	/// </summary>
	public enum CharacterDramaTarget
	{
		LeftChara,
		RightChara,
		Question,
		AnalysisOnly,
		WaitToTap,
		EventOnly,
		Common = 6,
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
		/// <summary>
		/// With SkipConstructor, protobuf-net creates instances without running a constructor. Any
		/// field missing from the serialized data keeps its zero default, which is null for the
		/// three arrays, so check them before indexing or reading Length. The ProtoMember numbers
		/// are wire tags: renaming a field is harmless, but changing or reusing a tag breaks
		/// reading data written earlier.
		/// </summary>
		[ProtoBuf.ProtoMember(1)] public Solleren.Griffon.Network.GENDER Gender;
		[ProtoBuf.ProtoMember(2)] public int[] HairStyle;	// ID配列
		[ProtoBuf.ProtoMember(3)] public int[] HairColor;	// ID配列
		[ProtoBuf.ProtoMember(4)] public int[] Face;		// ID配列
	}

	/// <summary>
	/// SkipConstructor works the same here, so absent int fields read as 0 and the two enum fields
	/// as their zero value. Tags are numbered separately in each contract, which is why Gender is
	/// tag 2 here and tag 1 in CharacterMakeBodyData. Face, Hairstyle and Haircolor each hold a
	/// single int, where the body record holds arrays.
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
