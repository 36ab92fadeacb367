/// <summary>
/// Numeric IDs for button events, grouped in bands by screen: 100s for permanent screens, 500s for
/// synthesis, 600s for equipment, 700s for support slots, then guild, gacha, skill, mail and lobby.
/// Some names match NavigationEventID members but carry different numbers (Permanent_Mail is 111
/// here and 110 there), so convert between the two enums by name, not by casting the int.
/// </summary>
public enum ButtonEventID
{
	NoSetting = 0,

	// 共通
	ToAll = 1,			// 画面遷移系のボタンのほぼ全て

	// 恒久
	Permanent_Home = 100,
	Permanent_Quest = 101,
	Permanent_Synthesis = 102,
	Permanent_Warehouse = 103,
	Permanent_Equipment = 104,
	Permanent_Guild = 105,
	Permanent_Skill = 106,
	Permanent_Title = 107,
	Permanent_Vs = 108,
	Permanent_Gacha = 109,
	Permanent_UserRank = 110,
	Permanent_Mail = 111,
	Permanent_ChatRoom = 112,
    Permanent_Friend = 113,
	Permanent_Achievement = 114,

	// 合成
	Synthesis_TopBuildUp = 500,
	Synthesis_TopPrefix = 501,
	Synthesis_TopCrystal = 502,
    Synthesis_TopBack = 503,
    Synthesis_TopEvolution = 504,

	// 装備
	Equip_SubEquip = 600,
	Equip_CharaInfo_Back = 601,
	Equip_EquipItemList_Back = 602,
	Equip_EquipDecision = 603,
	Equip_MainEquip = 604,
	Equip_MainWeaponR = 605,
	Equip_Recommended = 606,
	Equip_MultiEquipment = 607,
	Equip_TopJobSwitch = 608,
	Equip_Support1 = 700,
	/// <summary>
	/// Equip_Support2 through Equip_Support12 have no explicit values, so they take 701 through 711
	/// in order; inserting a member here shifts every later one.
	/// </summary>
	Equip_Support2,
	Equip_Support3,
	Equip_Support4,
	Equip_Support5,
	Equip_Support6,
	Equip_Support7,
	Equip_Support8,
	Equip_Support9,
	Equip_Support10,
	Equip_Support11,
	Equip_Support12,

	// ギルド
	Guild_BackButton = 800,

	// ガチャ
	Gacha_TopFree = 1100,
	Gacha_TopRare = 1101,
	Gacha_TopPremium = 1102,
	Gacha_PremiumLineupOK = 1103,

	// スキル
	Skill_BackButton = 1200,
	Skill_Learning = 1201,
	Skill_Set = 1202,

	// メール
	Mail_Delete = 1300,

	// ロビー
	RoomStandby_Start = 1301,
	RoomStandby_Quest = 1302,

	// コンテンツIDを含むボタン用
	GuildContents = 10000,
	/// <summary>
	/// Invalid sits directly after GuildContents, at 10001.
	/// </summary>
	Invalid = 10001,
}
