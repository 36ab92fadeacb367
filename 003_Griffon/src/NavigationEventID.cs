/// <summary>
/// Uses different numbers from ButtonEventID for screens with the same name, so the two enums
/// cannot be cast into each other.
/// </summary>
public enum NavigationEventID
{
	NoSetting = 0,

	// 恒久
	Permanent_Home = 100,			// ホーム
	Permanent_Quest = 101,			// クエスト
	Permanent_Synthesis = 102,		// 合成
	Permanent_Warehouse = 103,		// 倉庫
	Permanent_Equipment = 104,		// 装備
	Permanent_Guild = 105,			// ギルド
	Permanent_Skill = 106,		// スキル
	Permanent_Title = 107,		// 称号
	Permanent_Vs = 108,		// VS
	Permanent_Gacha = 109,		// ガチャ
	/// <summary>
	/// Mail is 110 here while ButtonEventID uses 110 for UserRank.
	/// </summary>
	Permanent_Mail = 110,		// メール
	Permanent_ChatRoom = 111,	// チャットルーム
	Permanent_Achievement = 112,	// 実績	

	// クエスト
	Quest_QuestListItem = 400,		// クエスト一覧のクエストアイテム
	Quest_QuestAreaItem = 401,		// クエスト一覧のクエストエリアアイテム
	Quest_PickUp = 402,				// クエスト一覧ピックアップ用ボタン
	Quest_InfoOK = 403,				// クエスト情報OK
	Quest_InfoCancel = 404,			// クエスト情報キャンセル
	Quest_InfoStamina = 405,		// クエスト情報スタミナ時ボタン
	Quest_RoomSettingOK = 406,		// ルーム情報OK
        
	// 合成
	Synthesis_TopBuildUp = 500,			// 合成トップのビルドアップ
	Synthesis_TopPrefix = 501,			// 合成トップの接頭辞
	Synthesis_TopCrystal = 502,			// 合成トップのクリスタル
	Synthesis_BuildUpBaseItemArea = 503,// ビルドアップベースアイテム設定エリア
	Synthesis_BuildUpListItem = 504,	// ビルドアップリストアイテム
	Synthesis_BuildUpMaterialItemArea = 505,// ビルドアップマテリアルアイテム設定エリア
	Synthesis_BuildUpOK = 506,			// ビルドアップOK
	Synthesis_PrefixBaseItemArea = 507,	// 接頭辞ベースアイテム
	Synthesis_PrefixListItem = 508,		// 接頭辞リストアイテム
	Synthesis_PrefixMaterialItemArea = 509,// 接頭辞マテリアルアイテム
	Synthesis_PrefixPrefixSelect = 510,	// 接頭辞選択
	Synthesis_CrystalBaseItemArea = 511,// クリスタルベースアイテム
	Synhtesis_CrystalListItem = 512,	// クリスタルリストアイテム
	Synthesis_CrystalPlus = 513,		// クリスタルプラス
	Synthesis_CrystalOK = 514,			// クリスタルOK
	Synthesis_BackToTopButton = 515,	// トップへ戻る
	Synhtesis_TopHomeButton = 516,		// 戻る
    Synthesis_TopEvolution = 517,       // 合成トップの進化
    Synthesis_EvolutionItemListButton = 518,    // リスト選択ボタン
    Synthesis_EvolutionBaseItemArea = 519,      // 進化ベースアイテム
    Synthesis_EvolutionMaterialItemArea = 520,  // 進化マテリアルアイテム
    Synthesis_EvolutionOK = 521,                // 進化OK

	// 装備
	Equip_Recommend = 600,			// 装備ラインアップ
	Equip_VisibleWeapon = 601,
	Equip_SubEquip = 602,				// サブ装備
	Equip_DispChange = 603,
	Equip_PowerDisp = 604,
	Equip_ListItem = 605,
	Equip_EquipHomeButton = 606,
	Equip_ItemListEquipButton = 607,
	Equip_ItemListBackButton = 608,
	Equip_TopEquipment = 609,
    
    // アイテムリスト
	Item_DetailListItem = 700,
	
	Guild_TopBoard = 800,				// ギルドトップのメッセージボード
	Guild_BoardCommentSend = 801,		// 掲示板閲覧部分の返信ボタン
	Guild_BackButton = 802,				// トップに戻るボタン

    // VS
	Vs_BackButton = 900,

	// スキル
	Skill_BackButton = 1200,
	Skill_LearningButton = 1201,
	Skill_SetButton = 1202,
	Skill_SkillIcon = 1203,
	Skill_PalletButton = 1204,
	Skill_SkillTree = 1205,
	Skill_TreeSkillDetail = 1206,

	Skill_SkillPoint = 1207,
	Skill_SetMenuLearning = 1208,

	// ガチャ
	Gacha_TopPremium = 1100,		// ガチャトップのプレミアムガチャ

	Gacha_PremiumLineupWeaponR = 1101,
	Gacha_PremiumLineupOK = 1102,
	Gacha_PremiumOnceTicket = 1103,
	Gacha_PremiumJobButtons = 1104,
    Gacha_BackButton = 1105,
    
	// メール
	Mail_ReceivedBox = 1300,
	Mail_ItemPresentReceive = 1301,
	Mail_BackButton = 1302,

	// 実績
	Achievement_ListItem = 1500,
	Achievement_DetailReceive = 1501,
	
	// ロビー
	RoomStandby_HomeButton = 5000,
	RoomStandby_StartButton = 5001,
	RoomStandby_QuestButton = 5002,
}
