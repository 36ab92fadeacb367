/*
 * Fixed refresh intervals for cached models, each built as a new TimeSpan on every read. A model
 * adds one to the current time to get the earliest moment it may ask the server again, and until
 * then serves what it holds. Polling entries set how often a background loop fires instead. Every
 * value uses the hours, minutes, seconds constructor.
 */
using System;

public static class ModelConstants
{
	// アカウント情報の更新
	public static TimeSpan UT_AccountToken			{ get { return new TimeSpan (01, 00, 00); } }
	public static TimeSpan UT_UserFeed				{ get { return new TimeSpan (00, 05, 00); } }

	/// <summary>
	/// Fifteen seconds, as is the new feed below.
	/// </summary>
	public static TimeSpan UT_GachaFeed				{ get { return new TimeSpan(00, 00, 15); } }
	public static TimeSpan UT_NewFeed				{ get { return new TimeSpan(00, 00, 15); } }
	/// <summary>
	/// Fifteen minutes.
	/// </summary>
	public static TimeSpan UT_Banner				{ get { return new TimeSpan(00, 15, 00); } }
	public static TimeSpan UT_SharedMonsterCampaignTime { get { return new TimeSpan(00, 15, 00); } }

	/********************************************************************/
	// フレンド || チャットに使用
	public static TimeSpan UT_ChatRoomList				{ get { return new TimeSpan(00, 00, 02); } }
	public static TimeSpan UT_FriendList				{ get { return new TimeSpan(00, 05, 00); } }
	public static TimeSpan UT_FriendPendingList			{ get { return new TimeSpan(00, 01, 00); } }
	/// <summary>
	/// Three minutes, three times the one-minute window of the pending list itself.
	/// </summary>
	public static TimeSpan UT_FriendPendingListPolling	{ get { return new TimeSpan(00, 03, 00); } }
	public static TimeSpan UT_FriendRequestList			{ get { return new TimeSpan(00, 02, 00); } }
	public static TimeSpan UT_FriendSearch				{ get { return new TimeSpan(00, 00, 30); } }
	public static TimeSpan UT_QuestUserHistoryList		{ get { return new TimeSpan(00, 03, 00); } }
	public static TimeSpan UT_FriendSupportHistory		{ get { return new TimeSpan(00, 03, 00); } }
	public static TimeSpan UT_GachaModel				{ get { return new TimeSpan(00, 00, 10); } }

	/// <summary>
	/// Twenty seconds for the guild board, the quickest of the guild entries.
	/// </summary>
	public static TimeSpan UT_GuildBoard				{ get { return new TimeSpan(00, 00, 20); } }
	public static TimeSpan UT_GuildInducementUser		{ get { return new TimeSpan(00, 00, 30); } }
	public static TimeSpan UT_GuildInfo					{ get { return new TimeSpan(00, 03, 00); } }
	public static TimeSpan UT_GuildMember				{ get { return new TimeSpan(00, 03, 00); } }
	public static TimeSpan UT_GuildMemberRecruitment	{ get { return new TimeSpan(00, 00, 10); } }
	public static TimeSpan UT_PickupGuild				{ get { return new TimeSpan(00, 00, 30); } }

	public static TimeSpan UT_HomeQuestHelpNotification		{ get { return new TimeSpan(00, 05, 00); } }
	public static TimeSpan UT_SentMailInfos					{ get { return new TimeSpan(00, 00, 30); } }
	public static TimeSpan UT_ReceivedMailInfos				{ get { return new TimeSpan(00, 02, 00); } }
	public static TimeSpan UT_UncheckedMailCount			{ get { return new TimeSpan(00, 02, 00); } }
	public static TimeSpan UT_MemberInfo					{ get { return new TimeSpan(00, 03, 00); } }
	/// <summary>
	/// Both 20 seconds: NotificationModel uses the first as its request window and the next as its
	/// Polling timer.
	/// </summary>
	public static TimeSpan UT_Notification					{ get { return new TimeSpan(00, 00, 20); } }
	public static TimeSpan UT_NotificationPolling			{ get { return new TimeSpan(00, 00, 20); } }
	/// <summary>
	/// Two minutes, used by ChatRoomNotificationModel.Request.
	/// </summary>
	public static TimeSpan UT_ChatRoomNotification			{ get { return new TimeSpan(00, 02, 00); } }
	public static TimeSpan UT_PassiveSkillList				{ get { return new TimeSpan(00, 02, 00); } }
	public static TimeSpan UT_CampaignRanking				{ get { return new TimeSpan(00, 01, 00); } }
	public static TimeSpan UT_EventQuestStatus				{ get { return new TimeSpan(00, 01, 00); } }
	public static TimeSpan UT_GuildBattleStatus				{ get { return new TimeSpan(00, 01, 00); } }
	/// <summary>
	/// Three minutes.
	/// </summary>
	public static TimeSpan UT_GuildRanking					{ get { return new TimeSpan(00, 03, 00); } }

	/// <summary>
	/// Five minutes.
	/// </summary>
	public static TimeSpan UT_CharacterInfos				{ get { return new TimeSpan(00, 05, 00); } }
	public static TimeSpan UT_SharedMonsterQuestListInfo	{ get { return new TimeSpan(00, 01, 00); } }

	public static TimeSpan UT_UserRanking				{ get { return new TimeSpan(00, 03, 00); } }

	public static TimeSpan UT_PvpGuildTermRecordInfos	{ get { return new TimeSpan(00, 05, 00); } }

	public static TimeSpan UT_PvPRoomInfos				{ get { return new TimeSpan(00, 00, 10); } }
	public static TimeSpan UT_PvPRoomCount				{ get { return new TimeSpan(00, 00, 10); } }
	/// <summary>
	/// Five seconds, half the ten-second window of the PvP room lists above.
	/// </summary>
	public static TimeSpan UT_PvPRoomInfosPolling		{ get { return new TimeSpan(00, 00, 05); } }

	public static TimeSpan UT_Quests					{ get { return new TimeSpan(00, 03, 00); } }
	/// <summary>
	/// Thirty seconds.
	/// </summary>
	public static TimeSpan UT_Schedules					{ get { return new TimeSpan(00, 00, 30); } }


	/// <summary>
	/// The shop and exchange entries here all refresh once a minute.
	/// </summary>
	public static TimeSpan UT_CPShop					{ get { return new TimeSpan(00, 01, 00); } }
	public static TimeSpan UT_ExchangeStockInfos		{ get { return new TimeSpan(00, 01, 00); } }
	public static TimeSpan UT_ShopHistory				{ get { return new TimeSpan(00, 01, 00); } }
	public static TimeSpan UT_ExchangeHistory			{ get { return new TimeSpan(00, 01, 00); } }
	public static TimeSpan UT_ShopStockInfos			{ get { return new TimeSpan(00, 01, 00); } }
	/// <summary>
	/// Five minutes.
	/// </summary>
	public static TimeSpan UT_InvitationStatus			{ get { return new TimeSpan(00, 05, 00); } }
	public static TimeSpan UT_OtherUserInfo				{ get { return new TimeSpan(00, 05, 00); } }
	public static TimeSpan UT_UserGuildInfo				{ get { return new TimeSpan(00, 01, 00); } }
	/// <summary>
	/// Three seconds, the second shortest after the chat room list.
	/// </summary>
	public static TimeSpan UT_UserInfo					{ get { return new TimeSpan(00, 00, 03); } }
	/********************************************************************/

	// イベントクエスト取得
	public static TimeSpan UT_EventMonser				{ get { return new TimeSpan(00, 01, 00); } }

	// フレンドサポート情報取得
	public static TimeSpan UT_FriendSupportInfo			{ get { return new TimeSpan(01, 00, 00); } }

	// 編成メンバー情報
	public static TimeSpan UT_SupportMemberList			{ get { return new TimeSpan(00, 05, 00); } }

	/// <summary>
	/// One hour; unlike the entries above, these two carry no UT_ prefix.
	/// </summary>
	public static TimeSpan MemberModelOrganizedTime		{ get { return new TimeSpan(01, 00, 00); } }
	/// <summary>
	/// Two hours, twice the value above.
	/// </summary>
	public static TimeSpan MemberModelRemoveTime		{ get { return new TimeSpan(02, 00, 00); } }
}
