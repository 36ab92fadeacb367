using UnityEngine;
using Griffon;

namespace Game.NewResources
{
	/// <summary>
	/// Values are fixed integers grouped in numbered bands, so adding an entry means picking an
	/// unused number rather than inserting mid-list, and existing numbers should stay as they are
	/// in case they are stored or matched elsewhere.
	/// </summary>
	public enum ResourceID
	{
		/// <summary>
		/// Zero is the default of any unassigned ResourceID field, so None doubles as "nothing
		/// selected".
		/// </summary>
		None						= 0,
		
		// Sキャラ作成
		ItemIcon					= 1,	// アイテムアイコン
		
		// アイテム一覧
		DetailItemListItem			= 2,
		DetailStackItemListItem		= 3,
		DetailMoneyListItem			= 4,
		
		// キャラドラマ
		CharacterDramaQuestion		= 5,
		CharacterDramaDescription	= 6,
		
		// ログインボーナス
		LoginBonusListItem			= 7,
		
		// ルーキーボーナス
		RookieBonusListItem			= 8,

		// アイテム合成
		SynthesisBuildUp			= 9,	// 上級装備
		SynthesisPrefix				= 10,	// 接頭語
		SynthesisCrystal			= 11,	// 魔晶石
		SynthesisEvolution			= 12,	// 進化素材

		// 共通デザイン
		UINavigation				= 13,	// 右側に出てくるUI
		UISelectFrame				= 14,	// 選択枠
		UIPopupText					= 15,	// ポップアップ用テキストボーダー
		UIAlertPopup				= 16,	// アラートポップアップ

		// ギルド関連
		GuildInfo					= 17,	// ギルド情報のデザイン
		GuildBoard					= 18,	// ギルド掲示板のデザイン
		GuildBoardListItem			= 19,	// ギルド掲示板リストアイテム
		GuildBoardComment			= 20,	// ギルド掲示板コメント収納部分のデザイン
		GuildBoardCommentListItem	= 21,	// ギルド掲示板コメント一つ分のデザイン
		GuildBoardCreate			= 22,	// ギルド掲示板投稿時のデザイン
		GuildChat					= 23,	// ギルドチャットのデザイン
		GuildManagement				= 24,	// ギルド構成員管理メニューのデザイン
		GuildSetEntryCondition		= 25,	// ギルド加入条件設定のデザイン
		GuildSetName				= 26,	// ギルド名称設定のデザイン
		GuildSetDescription			= 27,	// ギルド説明設定のデザイン
		GuildRemoveMember			= 28,	// ギルド構成員脱退処理
		GuildSelectMemberListItem	= 29,	// ギルド構成員選択リストアイテムのデザイン
		GuildHandOverMasterToMember	= 30,	// ギルドマスター権限譲渡処理
		GuildSimpleMemberListItem	= 31,	// ギルド構成員窓口に表示されるリストアイテムのデザイン
		GuildMemberList				= 32,	// ギルド構成員リストのデザイン
		GuildMemberListItem			= 33,	// ギルド構成員表示用リストアイテムのデザイン
		GuildFindGuild				= 34,	// ギルド検索システム
		GuildFindGuildList			= 35,	// ギルド検索表示部分
		GuildFindGuildListItem		= 36,	// ギルド検索結果一覧
		GuildJoinRequestListItem	= 37,	// ギルド加入申請者一覧用リストアイテムデザイン
		GuildPickupGuild			= 38,	// おすすめのギルド表示ウィンドウのデザイン
		GuildInducementUserList		= 39,	// おすすめの参加者ウィンドウのデザイン
		GuildInducementUserListItem	= 40,	// おすすめの参加者リストアイテム
		GuildSetMainCharacterIcon	= 41,	// ギルド構成員リストで使用されるギルド代表のキャラクターアイコンのデザイン
		GuildSetRecruitMember		= 42,	// ギルド募集人数を変更するデザイン
		CreateGuildMenu				= 43,	// ギルド設立時の部分のデザイン
		InvitationGuildListItem		= 44,	// ギルド勧誘状のリストアイテム
		GuildSearchInducementUser	= 45,		// ギルド検索結果一覧からギルド情報を見るためのボタン
		WantedGuildListItem			= 46,	// ギルド勧誘状デザインのうち、勧誘状を入れる部分
		
		// ランキング
		RankingList					= 47,
		RankingListItem				= 48,
		UserCharacterListItem		= 49,

		// VS部屋一覧
		VsRoomList					= 50,
		VsRoomListItem				= 51,

		// VS模擬部屋リストアイテム
		VsMockRoomListItem			= 52,
		
		// VS部屋選択
		VsRoomMake					= 53,
		
		// VS戦績表示
		VsRecord					= 54,
		VsRecordGameDetail			= 55,
		VsRecordGameListItem		= 56,
		VsRecordMatchListItem		= 57,

		// VSモード選択
		VsModeSelect				= 58,

		// オプション - スペックプリセット
		OptionEditPreset			= 59,
		OptionEditPresetListItem	= 60,

		// オプション - サウンド設定
		OptionSound					= 61,

		// オプション - プッシュ通知設定
		OptionPushNotification		= 62,

		// オプション - 録画設定
		OptionRecordVideo			= 63,
		
		// ガチャメニュー
		FreeGachaMenu				= 64,		// 無料ガチャメニュー
		RareGachaMenu				= 65,		// レアガチャメニュー
		PremiumGachaMenu			= 66,		// プレミアムガチャメニュー
		Event1GachaMenu				= 67,		// イベント1ガチャメニュー
		Event2GachaMenu				= 68,		// イベント2ガチャメニュー
		SharedMonsterGachaMenu		= 69,		// 協力モンスター
		ReprintedGachaMenu			= 70,		// 復刻ガチャメニュー
		
		// EXガチャメニュー
		ExEvent1GachaMenu			= 71,		// EXイベント1ガチャメニュー
		ExEvent2GachaMenu			= 72,		// EXイベント2ガチャメニュー
		ExEvent3GachaMenu			= 73,		// EXイベント3ガチャメニュー
		ExEvent4GachaMenu			= 74,		// EXイベント4ガチャメニュー
		
		// ガチャラインナップリストアイテム
		GachaLineupListItem			= 75,		// ガチャのラインナップ一覧リストアイテム
		GachaLineupListItemWide		= 76,		// ガチャのラインナップ一覧リストアイテム（ワイド）

		// ガチャ購入履歴リストアイテム
		GachaBuyingHistoryListItem	= 77,		// ガチャ購入履歴リストアイテム

		// ガチャ結果リストアイテム
		GachaResultListItem			= 78,

		
		// 獲得アイテムリストアイテム
		AcquisitionItemListItem		= 79,
		
		// 汎用リストウィンドウ
		CommonSelectList			= 80,
		
		// 汎用リストウィンドウクロバナ
		CommonSelectListButton		= 81,
		
		// 探索店フレンド汎用リストウィンドウ
		CommonFrontSelectList		= 82,	// 外部表示用汎用リスト
		CommonFrontSelectListButton	= 83,	// 外部表示用汎用リスト クロバナ
		
		// ユーザーランク報酬リストアイテム
		UserRankRewardListItem		= 84,
		
		/// <summary>
		/// This entry sits alone without a group heading and still takes the next free number, 85.
		/// </summary>
		NotificationMenuItem			= 85,
		
		// 共通ユーザーリストアイテム
		CommonUserListItem					= 86,
		// 共通複数ユーザーリストアイテム
		CommonMultipleUsersListItem			= 87,
		CommonSimpleMultipleUsersListItem	= 88,
		
		// メール
		MailBox					= 89,	// 送受信ボックス
		MailBoxListItem			= 90,	// 送受信ボックス一覧
		CreateMail				= 91,	// メール作成
		CreateSystemMail		= 92,	// システムメール作成
		MailDetail				= 93,	// メール詳細
		
		// フィードアイテム
		FeedItem				= 94,
		GachaFeedItem			= 95,
		MovementFeedItem		= 96,
		
		// ショップ
		ShopGoodsList				= 97,	// 商品一覧
		ShopGoodsListItem			= 98,	// 商品一覧アイテム
		ShopCpList					= 99,	// CP一覧
		ShopCpListItem				= 100,	// CPアイテム
		ShopBuyingHistory			= 101,	// 購入履歴
		ShopBuyingHistoryListItem	= 102,	// 購入履歴リストアイテム
		ShopExchangeGoodsList		= 103,	// 探索 商品一覧
		ShopExchangeGoodsListItem	= 104,	// 探索 商品一覧アイテム
		ShopPremiumPointGoodsList	= 105,	// プレミアムポイント発行 商品一覧
		ShopPremiumPointGoodsListItem	= 106,	// プレミアムポイント発行 商品一覧アイテム
		ShopSelect					= 107,	// ショップコーナー選択

		// 共通アイテム部品
		StackItemIcon				= 108,	// アイテム・アイコン
		StackItemListItem			= 109,	// アイテム・一覧
		
		// 読み込み中
		IconLoading					= 110,	// アイコン読み込み中

		// 経験値獲得時間
		ExpBonusTime				= 111,

		DailyEventTime				= 112,
		
		// スタンバイ部屋
		StandbyRoomCharacterInfo	= 113,	// キャラ情報

		// バトルUI
		BattleMain					= 114,
		BattleResult				= 115,
		BattleQuestResult			= 116,
		BattleMatchResult			= 117,
		BattlePvPRoundResult		= 118,
		BattleActionPallet			= 119,
		BattleVirtualStick			= 120,
		BattleStatus				= 121,
		BattleContinue				= 122,
		BattleTotalChainCount		= 123,
		BattleTreasure				= 124,
		BattleQuestCounter			= 125,
		BattleUIEffectRoot			= 126,
		BattleSkillButtonShine		= 127,
		BattleSkillButtonShineEx	= 128,
		BattleUICountdown			= 129,
		
		// バトルUI PvP
		BattlePvPKillLog			= 130,	// キルログ
		BattlePvPPoint				= 131,	// ポイント表示
		BattlePvPPointLog			= 132,	// ポイントログ
		BattlePvPRespawn			= 133,	// リスポーンインターバル
		BattlePresetChatList		= 134,	// プリセットチャット
		
		// PvPミニマップ
		PvPMiniMap					= 135,
		
		VoteSurrender				= 136,
		
		// フレンドメンバー
		FriendMember				= 137,	// フレンド管理メニュー
		FriendMemberListItem		= 138,	// フレンド管理リストアイテム
		
		// フレンドメンバー申請中
		FriendPending				= 139,	// 申請中の管理メニュー
		
		// フレンド検索
		FriendSearch				= 140,	// フレンド検索メンバーリスト
		
		// フレンド申請(CP)
		FriendRequest				= 141,	// フレンド申請(CP)
		
		// フレンド最近交流のあるユーザー
		QuestUserHistory			= 142,
		
		// フレンド・コメント編集
		FriendCommentEdit			= 143,

		// チャットメンバー
		ChatRoomMemberListItem		= 144,	// チャットメンバー管理リストアイテム
		ChatRoomListItem			= 145,	// チャットルームリストアイテム

		// 装備品
		EquipmentSetListItem		= 146,	// 装備セット一覧リストアイテム

		// 応援履歴
		FriendSupportHistory		= 147,

		// スキルボタン発動演出
		BattleSkillButtonActivate	= 148,
		BattleSkillButtonActivateEx	= 149,
		
		// **** ここからホームバック ****
		HomeBackGround				=	800,	// 通常ホーム
		HomeBackGroundCamera		=	801,	// カメラ付きホーム
		HomeBackGroundMyRoom		=	802,	// マイルーム
		HomeBackGroundShop			=	803,	// 探索商店
		HomeBackGroundEventScene	=	804,	// 探索イベント


		// ** ここから演出関連 **
		
		// アイテム合成演出
		SynthesisProduction			= 	990,

		// ガチャ演出
		GachaProduction				= 	991,	// 無料ガチャ
		GachaProduction_Rare		= 	992,	// レアガチャ
		GachaProduction_Premium		= 	993,	// プレミアムガチャ
		
		// 監獄演出
		ViewTheTowerProduction		=	994,
		
		// アイテムアイコン
		ProductionItemIcon			=	995,	// 演出中のアイテム
		ProductionStackItemIcon		=	996,	// 演出中のスタックアイテム
		
		// ガチャ演出
		GachaProduction_Event		= 	997,	// イベントガチャ
		GuildBattleProduction		=	998,	// ギルドバトル演出
		EvolutionProduction			=	999,	// 進化演出
		
		// 探索
		GuildQuestProduction		=	1000,	// 探索
		
		// 週イベント演出
		EventQuestProduction		=	1001,	// 週・イベント演出
		EventMonsterProduction		=	1002,	// 週・イベントボス演出
		
		// 同盟演出
		Alliance1Production			=	1003,	// 連合演出その1
		Alliance2Production			=	1004,	// 連合演出その2
		Alliance3Production			=	1005,	// 連合演出その3
		AllianceBackGroundProduction=	1006,	// 連合演出
		
		// SPクエストクリア演出
		SPQuestProduction1			=	1007,
		SPQuestProduction2			=	1008,
		/// <summary>
		/// Last member has no trailing comma; adding an entry after it needs one here.
		/// </summary>
		UpdateProduction			=	1009,	// アプリアップデート演出（実際はチュートリアルオープンループ演出）

		UI_SKILL_ICON_OUT = 1010,
		UI_SKILL_ICON_IN = 1011,
		UI_SKILL_ICON_MUTATE_OUT_EXE = 1012,
		UI_SKILL_ICON_MUTATE_IN_EXE = 1013,

		// The effect on a stamp just got (UIStampSheet); the number is chosen here, the next unused one.
		StampGetEffect = 1014,
	}
}
