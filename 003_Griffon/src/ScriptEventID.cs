/// <summary>
/// Ids are grouped by screen in hundreds; Enter and Exit ids are paired as an even value and the
/// odd value after it.
/// </summary>
public enum ScriptEventID
{
	Scene_Enter_Title = 0,					// タイトル表示前
	Scene_Exit_Title = 1,					// タイトル表示後
	/// <summary>
	/// Numbered 2 so it stays inside the title block of 0 to 9.
	/// </summary>
	Scene_Home_Jomp = 2, //ホーム遷移前の画面

	Scene_Enter_Home = 10,					// ホーム表示前
	Scene_Exit_Home = 11,					// ホーム表示後
	Scene_GoToHome = 12,					// ホーム更新
	Scene_HomeUpdateDescription = 13,		// ホームお知らせ表示
	Scene_HomeGuildQuest = 14,				// ギルドクエスト症示
	Scene_HomeEventQuest = 15,				// イベントクエスト表示
	Scene_HomeGuildBattle = 16,				// ギルドバトル表示
	Scene_HomeSubEvent = 17,				// サブイベント表示
	Scene_HomeEventMonster = 18,				// 出現モンスター表示
	Scene_HomeAssetDownload = 19,				// アセットバンドルのダウンロード
	Scene_Enter_ChatLobby = 20,				// チャットロビー表示前
	Scene_Exit_ChatLobby = 21,				// チャットロビー表示後
	Scene_GoToChatLobby = 22,				// チャットロビー遷移呼び出し前
	Scene_HomeEnterSpot = 23,				// ホームスポットエリア
	Scene_HomeGuild = 24,					// ギルドエリア
	Scene_HomeGuildRoom = 25,				// ギルド部屋
	Scene_HomeSP1Quest = 26,                // シーズンイベント１エリア
	Scene_HomeSP2Quest = 27,                // シーズンイベント２エリア

	Scene_Enter_Battle = 50,					// オンラインロビー表示前
	Scene_Exit_Battle = 51,					// オンラインロビー表示後

	/// <summary>
	/// Fired on every scene change regardless of the screen, so handlers for these ids run on every
	/// transition.
	/// </summary>
	Permanent_Enter = 100,					// 各シーン共通　遷移して最初に表示
	Permanent_Exit = 101,					// 各シーン共通　遷移元のシーン表示直前（前のシーンのExitより若干後）
	/// <summary>
	/// Uses 102 rather than the next even number because it is an extra stage after
	/// Permanent_Enter, not an Enter and Exit pair.
	/// </summary>
	Permanent_Enter_Delay = 102,					// 各シーン共通　遷移して最初に表示完了後
	
	Title_GoToCharacterSelect = 200,		// キャラクター選択へ
	Title_GoToCharacterMake = 201,			// キャラクター新規作成へ
		
	CharacterSelect_Enter = 300,				// キャラクター選択表示前
	CharacterSelect_Exit = 301,				// キャラクター選択表示後
	CharacterSelect_ToSelect = 302,					// キャラが確定ボタンが押されたか

	CharacterMake_Enter = 350,				// キャラクターメイク表示前
	CharacterMake_Exit = 351,				// キャラクターメイク表示後
	CharacterMake_NameInput = 352,					// キャラの名前が変更された。
	CharacterMake_Complete = 353,					// キャラが作成された。名前変更決定ボタン
	

	// クエスト
	Quest_Enter = 400,						// クエスト表示前
	Quest_Exit = 401,						// クエスト表示後
	Quest_Enter_WorldMap = 402,					// ワールドマップ表示
	Quest_Exit_WorldMap = 403,					// ワールドマップ表示リセット
	Quest_Enter_QuestList = 404,				// クエストリスト表示
	Quest_Exit_QuestList = 405,				// クエストリスト終了（次のステップに移る前）
	Quest_Enter_QuestInfo = 406,				// クエスト情報表示
	Quest_Exit_QuestInfo = 407,				// クエスト情報表示
	Quest_Enter_RoomSetting = 408,				// ルーム立て表示
	Quest_Exit_RoomSetting = 409,				// ルーム立て表示
	Quest_Enter_DayOfTheWeekQuest = 410,		// 曜日クエスト一覧
	Quest_Exit_DayOfTheWeekQuest = 411,		// 曜日クエスト一覧
	Quest_Order = 412,
	/// <summary>
	/// The only quest id that is not an Enter and Exit pair, apart from Quest_Order.
	/// </summary>
	Quest_HomeQuestStart = 413,             // ログイン、クエスト終了時のクエストシーン反映待ち開始

	// 合成
	Synthesis_Enter_Top = 500,				// 合成トップ
	Synthesis_Exit_Top = 501,				// 合成トップ
	Synthesis_Enter_BuildUp = 502,			// ビルドアップ
	Synthesis_Exit_BuildUp = 503,			// ビルドアップ
	Synthesis_BuildUp_SetBaseItem = 504,	// ビルドアップベースアイテム設定
	Synthesis_BuildUp_SetMaterialItem = 505,// ビルドアップマテリアルアイテム設定
	Synthesis_BuildUp_Exe = 506,			// ビルドアップ実行
	Synthesis_BuildUp_Result = 507,			// ビルドアップ結果
	Synthesis_Enter_Prefix = 508,			// 接頭辞開始
	Synthesis_Exit_Prefix = 509,			// 接頭辞開始
	Synthesis_Prefix_SetBaseItem = 510,		// 接頭辞ベースアイテム
	Synthesis_Prefix_SetMaterialItem = 511,	// 接頭辞マテリアルアイテム
	Synthesis_Prefix_Enter_SelectPrefix = 512,	// 接頭辞選択表示
	Synthesis_Prefix_Exit_SelectPrefix = 513,	// 接頭辞選択終了
	Synthesis_Prefix_Exe = 514,				// 接頭辞実行
	Synthesis_Prefix_Result = 515,			// 接頭辞結果
	Synthesis_Enter_Crystal = 516,			// クリスタル開始
	Synthesis_Exit_Crystal = 517,			// クリスタル開始
	Synthesis_Crystal_SetBaseItem = 518,	// クリスタルベースアイテム
	Synthesis_Cyrstal_SetCrystal = 519,		// クリスタルを入れる
	Synthesis_Crystal_Exe = 520,			// クリスタル実行
	Synthesis_Crystal_Result=521,			// クリスタル結果
    Synthesis_Enter_Evolution = 522,		// 進化開始
    Synthesis_Exit_Evolution = 523,			// 進化開始
    Synthesis_Evolution_SetBaseItem = 524,	// 進化ベースアイテム
    Synthesis_Evolution_SetMaterialItem = 525,	// 進化マテリアルアイテム
    Synthesis_Evolution_Enter_Confirm = 526,	// 進化確認開始
    Synthesis_Evolution_Exit_Confirm = 527,	// 進化確認開始
    Synthesis_Evolution_Exe = 528,			// 進化実行
    Synthesis_Evolution_Result=529,			// 進化結果
    Synthesis_Evolution_Close = 530,		// 進化完了後の確認を消す
    
    // 装備
	Equip_Enter_Top = 600,					// トップ開始
	Equip_Exit_Top = 601,					// トップ終了
	Equip_Enter_CharacterInfo = 602,		// 装備リストキャラクターステータス表示
	Equip_Exit_CharacterInfo = 603		,		// 装備リストキャラクターステータス非表示
	Equip_Position_SelectWeapon = 604,		// 武器選択表示位置
	Equip_Enter_ItemList = 605,				// 装備アイテムリスト表示
	Equip_Exit_ItemList = 606,				// 装備アイテムリスト非表示
	Equip_ItemSelect = 607,					// 装備アイテムリストで選択された
	Equip_ItemEquip = 608,					// 装備する
	Equip_Recommended = 609,				// 装備ラインアップ
    Equip_Enter_JobSwitch = 610,            // ジョブ切り替え
    Equip_Exit_JobSwitch = 611,             // ジョブ切り替え

    // 倉庫
	Warehouse_Enter = 700,
	Warehouse_Exit = 701,
	
	//ギルド
	Guild_Enter = 800,						// ギルド開始
	Guild_Exit = 801,						// ギルド終了
	Guild_Enter_Top = 802,					// ギルドトップ開始
	Guild_Exit_Top = 803,					// ギルドトップ終了
	Guild_Enter_BulletinBoard = 804,		// ギルド掲示板開始
	Guild_Exit_BulletinBoard = 805,			// ギルド掲示板終了
	Guild_Enter_BoardCommentList = 806,		// 掲示板コメントリスト
	Guild_Exit_BoardCommentList = 807,		// 掲示板コメントリスト終了

	// VS
	Vs_Enter = 900,							// VS 開始
	Vs_Exit = 901,							// VS 終了
	Vs_Enter_RoomList = 902,				// ルームリスト表示
	Vs_Exit_RoomList = 903,					// ルームリスト非表示
    Vs_Enter_CreateRoom = 904,              // ルーム作成
    Vs_Exit_CreateRoom = 905,               // ルーム作成&& ルーム一覧選択肢
    Vs_Enter_ModeSelect = 906,              // ルーム作成Mode
    Vs_Exit_ModeSelect = 907,               // ルーム作成Mode   
    Vs_Enter_NpcRoomList = 908,				// NPCバトル選択肢
    Vs_Exit_NpcRoomList = 909,				// NPCバトル選択肢
    Vs_StartNpcTutorial = 910,				// NPCチュートリアル開始
    Vs_FinishNpcTutorial = 911,				// NPCチュートリアル終了
	Vs_Enter_GuildBattleRoomList = 912,		// ギルドバトル選択肢
	Vs_Exit_GuildBattleRoomList = 913,		// ギルドバトル選択肢
	Vs_Enter_NpcBattle = 914,				// NPCバトル（一対一）
	Vs_Exit_NpcBattle = 915,				// NPCバトル（一対一）
    
    // 商店
	Shop_Enter_Top = 1000,					// 商店トップ
	Shop_Exit_Top = 1001,					// 商店トップ
	Shop_Enter_ShopDiamond = 1002,			// ダイヤモンドショップ表示
	Shop_Exit_ShopDiamond = 1003,			// ダイヤモンドショップ表示
	Shop_Enter_ShopGriffonCoin = 1004,		// グリフコインショップ表示
	Shop_Exit_ShopGriffonCoin = 1005,		// グリフコインショップ表示

    // ガチャ
	Gacha_Enter = 1100,						// ガチャ
	Gacha_Exit = 1101,						// ガチャ 
	Gacha_Enter_Top = 1102,					// ガチャトップ
	Gacha_Exit_Top = 1103,					// ガチャトップ
	Gacha_Enter_FreeGacha = 1104,			// ガチャトップ無料画面
	Gacha_Exit_FreeGacha = 1105,			// ガチャトップ無料画面
	Gacha_Enter_RareGacha = 1106,			// ガチャトップレア画面
	Gacha_Exit_RareGacha = 1107,			// ガチャトップレア画面
	Gacha_Enter_PremiumGacha = 1108,		// ガチャトッププレミアム画面
	Gacha_Exit_PremiumGacha = 1109,			// ガチャトッププレミアム画面
	Gacha_Enter_PremiumLineupSelect = 1110,	// プレミアム画  面選択肢
	Gacha_Exit_PremiumLineupSelect = 1111,	// プレミアム画で選案ず選択肢
	Gacha_Change_PremiumLineupSelect = 1112,// プレミアム画で選案ず選択肢
	Gacha_DrawPremiumGachaAtTicket = 1113,	// プレミアムガチャチケットでのガチャ
	Gacha_DrawPremiumGacha = 1114,			// プレミアムガチャでのガチャ
	Gacha_Enter_Gacha_Result = 1115,		// ガチャ結果表示
	Gacha_Exit_Gacha_Result = 1116,			// ガチャ結果表示

    // スキル
	Skill_Enter = 1200,				// スキル開始
	Skill_Exit = 1201,				// スキル終了
	Skill_Enter_Learning = 1202,	// 習得する開始
	Skill_Exit_Learning = 1203,		// 習得する終了
	Skill_Enter_ButtonSet = 1204,	// ボタン設定開始
	Skill_Exit_ButtonSet = 1205,	// ボタン設定終了
	Skill_Enter_Detail = 1206,		// 詳細表示開始
	Skill_Exit_Detail = 1207,		// 詳細表示開始
	
	Skill_SelectSkill = 1208,		// 習得するスキルを選ぶ
	Skill_Learned = 1209,			// スキル習得する
	Skill_SelectPallet = 1210,		// パレットを選ぶ
	Skill_CancelSkillSet = 1211,	// スキルのセット を解除する
	Skill_SetSkill = 1212,			// スキルをセットする
	
    // メール
	Mail_Enter = 1300,				// メール
	Mail_Exit = 1301,				// メール
	Mail_Enter_ReceivedBox = 1302,	// メール受取ボックス
	Mail_Exit_ReceivedBox = 1303,	// メール受取ボックス
	Mail_Enter_SendBox = 1304,		// メール送信ボックス
	Mail_Exit_SendBox = 1305,		// メール送信ボックス
	Mail_Enter_CreateMail = 1306,	// メール作成
	Mail_Exit_CreateMail = 1307,	// メール作成
	Mail_Enter_Detail = 1308,		// メール詳細
	Mail_Exit_Detail = 1309,		// メール詳細
	Mail_ReceivePresent = 1310,		// プレゼントを受け取る
    /// <summary>
    /// The season event uses the 1400 band, which no other group uses.
    /// </summary>
    SeasonEvent_Enter_Room = 1400, // シーズンイベント選択画面

	// 実績
	Achievement_Enter = 1500,			// 実績遷移時
	Achievement_Exit = 1501,			// 実績終了時
	Achievement_Enter_Detail = 1502,	// 実績詳細を開いたとき
	Achievement_Exit_Detail = 1503,		// 実績詳細を閉じたとき
	Achievement_Received = 1504,		// 実績を受け取ったとき
	
//	Timeline
	Battle_QuestStart = 2000,	// クエスト開始
	Battle_Result = 2001,	// リザルト
	Battle_QuestResultAfter = 2002,	// クエスト終了後のホーム突入まで
	Battle_Finish = 2003,	// 戻る誘導
	Battle_Standby_QuestChange = 2004,	// 次のクエストに変更
	Battle_Standby_Enter_LeaveRoomMenu = 2005,	// ルームを出る選択肢呼出
	Battle_Standby_Exit_LeaveRoomMenu = 2006,	// ルームを出る選択肢解除
	Battle_Standby_CharacterChange = 2007,	// キャラ選択変更
	Battle_Standby_LeaveRoom = 2008,	// ルームを出る
	
	Battle_Enter_StandbyFromHome = 2100,	// ホームからバトル待機画面に遷移
	Battle_Enter_StandbyFromBattle = 2101,	// バトルからバトル待機画面に遷移
	
	// アイテム画面
	SortOutItem_Enter_Top = 2200,					// 装備アイテムソート　トップ
	SortOutItem_Exit_Top = 2201,					// 装備アイテムソート　トップ終了
	SortOutItem_Enter_Sell = 2202,					// 装備アイテムソート　売却
	SortOutItem_Exit_Sell = 2203,					// 装備アイテムソート　売却終了
    
	/// <summary>
	/// Ids from 10000 report state changes rather than screen transitions.
	/// </summary>
	Tutorial_Update = 10000,		// チュートリアールフェーズ更新
	User_Update = 10001,           // ユーザー情報更新
	Character_Update = 10002,		// キャラクター情報更新

	Story_Start = 10003,            // ストーリー開始時

    Tutorial_State_Start = 10004,	//	チュートリアールフェーズの開始
    Update_FunctionLock = 10005,    // 機能開放の更新

    // エラー
    Error_RoomMake = 100000,     // ルーム立て中にエラーが発生
    Scene_Back = 100001,
}
