/*
 * Sends each listed call either to a replaceable handler or to the wrapped _api object. Each
 * method first checks its matching ...Logic delegate. If one is set, the method packs the
 * arguments, the success callback and the error callback into a request object and returns
 * whatever enumerator that delegate gives back. If none is set, the same arguments go to the
 * same-named method on _api. In both branches a null error callback is replaced by the shared
 * ErrorHandler. Only the _api branch receives throwIfCancelRequested and reportProgress, because
 * no request object carries them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace Solleren.Griffon.Network
{
	public partial class GWAPIDummyServer : GWAPIInterface
	{
	
		/// <summary>
		/// This is a plain method, not an iterator, since it never yields. The choice between the
		/// delegate and _api is therefore made at call time. Setting GetSharedMonsterBossHpLogic
		/// after this call, even before the returned enumerator is started, does not change which
		/// path that enumerator came from.
		/// </summary>
		public IEnumerator GetSharedMonsterBossHp(int questCode, int difficulty, Action<GetSharedMonsterBossHpResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GetSharedMonsterBossHpLogic != null)
            {
                // The request holds questCode, difficulty and the two callbacks only. A handler
                // installed here cannot see cancellation requests and cannot report progress.
                return GetSharedMonsterBossHpLogic(new GetSharedMonsterBossHpRequest(){QuestCode = questCode, Difficulty = difficulty, Success = success, Error = error ?? ErrorHandler});
            }

			// Arguments go through by position. With questCode 3, difficulty 2 and a null error,
			// _api receives 3, 2 and ErrorHandler, plus the caller's cancel and progress callbacks
			// untouched.
			return _api.GetSharedMonsterBossHp(questCode, difficulty, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// This call has no inputs of its own, so the request built for the handler holds nothing
		/// but Success and the resolved Error.
		/// </summary>
		public IEnumerator GetSharedMonsterCampaignTime(Action<GetSharedMonsterCampaignTimeResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GetSharedMonsterCampaignTimeLogic != null)
            {
                return GetSharedMonsterCampaignTimeLogic(new GetSharedMonsterCampaignTimeRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetSharedMonsterCampaignTime(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// The method never iterates the enumerator it returns. Any work inside it happens only
		/// when the caller drives it, for example as a coroutine.
		/// </summary>
		public IEnumerator GetSharedMonsterQuestListInfo(Action<GetSharedMonsterQuestListInfoResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GetSharedMonsterQuestListInfoLogic != null)
            {
                return GetSharedMonsterQuestListInfoLogic(new GetSharedMonsterQuestListInfoRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetSharedMonsterQuestListInfo(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// Whatever the handler returns is passed back unchanged. If GetShopHistoryLogic yields
		/// nothing or returns null, the caller gets exactly that.
		/// </summary>
		public IEnumerator GetShopHistory(Action<GetShopHistoryResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GetShopHistoryLogic != null)
            {
                return GetShopHistoryLogic(new GetShopHistoryRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetShopHistory(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// Both ids are nullable and pass through as given in either branch. For example,
		/// characterId null with jobCode 5 reaches the request, or _api, as null and 5, with no
		/// defaulting here.
		/// </summary>
		public IEnumerator GetSkillsInfo(int? characterId, int? jobCode, Action<GetSkillsInfoResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GetSkillsInfoLogic != null)
            {
                return GetSkillsInfoLogic(new GetSkillsInfoRequest(){CharacterId = characterId, JobCode = jobCode, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetSkillsInfo(characterId, jobCode, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

        /// <summary>
        /// Same routing with no extra inputs. The error fallback is evaluated separately in each
        /// branch, but both use the same expression and so give the same handler.
        /// </summary>
        public IEnumerator GetStockInfos(Action<GetStockInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            if(GetStockInfosLogic != null)
            {
                return GetStockInfosLogic(new GetStockInfosRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetStockInfos(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		

		/// <summary>
		/// Only the two callbacks are forwarded to a handler. The cancel and progress delegates are
		/// dropped on that path.
		/// </summary>
		public IEnumerator GetStoneDetail(Action<GetStoneDetailResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GetStoneDetailLogic != null)
            {
                return GetStoneDetailLogic(new GetStoneDetailRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetStoneDetail(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
        /// <summary>
        /// Unlike most methods here, this one has no blank line before its declaration. The routing
        /// is the same: handler if set, otherwise _api.
        /// </summary>
        public IEnumerator GetSwitchableCharacterInfos(Action<GetSwitchableCharacterInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GetSwitchableCharacterInfosLogic != null)
            {
                return GetSwitchableCharacterInfosLogic(new GetSwitchableCharacterInfosRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetSwitchableCharacterInfos(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}


		/// <summary>
		/// Takes no ranking parameters. Any term or page selection for this call is decided by the
		/// handler or by _api, not by arguments passed here.
		/// </summary>
		public IEnumerator GetTodayPvpRanking(Action<GetTodayPvpRankingResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GetTodayPvpRankingLogic != null)
            {
                return GetTodayPvpRankingLogic(new GetTodayPvpRankingRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetTodayPvpRanking(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		/// <summary>
		/// The four strings and the nullable platform are passed by position to _api but by
		/// property name into the request. Swapping deviceSystem and deviceModel in the _api call
		/// would still compile, and the two branches would then disagree.
		/// </summary>
		public IEnumerator GetToken(string accountToken, string deviceSystem, string deviceModel, string contractHash, int? platform, Action<GetTokenResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GetTokenLogic != null)
            {
                return GetTokenLogic(new GetTokenRequest(){AccountToken = accountToken, DeviceSystem = deviceSystem, DeviceModel = deviceModel, ContractHash = contractHash, Platform = platform, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetToken(accountToken, deviceSystem, deviceModel, contractHash, platform, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		/// <summary>
		/// Parameterless apart from callbacks. A handler that never invokes Success or Error leaves
		/// the caller without any callback for this call.
		/// </summary>
		public IEnumerator GetUncheckedMailCount(Action<GetUncheckedMailCountResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GetUncheckedMailCountLogic != null)
            {
                return GetUncheckedMailCountLogic(new GetUncheckedMailCountRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetUncheckedMailCount(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		/// <summary>
		/// The routing check is repeated per method, so installing GetUserInfoLogic affects only
		/// this call and no other member.
		/// </summary>
		public IEnumerator GetUserInfo(Action<GetUserInfoResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GetUserInfoLogic != null)
            {
                return GetUserInfoLogic(new GetUserInfoRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetUserInfo(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		/// <summary>
		/// rankingTerm and focus are plain ints, so both are always supplied. Zero is forwarded
		/// like any other value.
		/// </summary>
		public IEnumerator GetUserPvpRanking(int rankingTerm, int focus, Action<GetUserPvpRankingResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GetUserPvpRankingLogic != null)
            {
                return GetUserPvpRankingLogic(new GetUserPvpRankingRequest(){RankingTerm = rankingTerm, Focus = focus, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetUserPvpRanking(rankingTerm, focus, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		/// <summary>
		/// Five int parameters of the same type go to _api in declaration order: type, term,
		/// target, page, focus. A reordering mistake on the _api line would not be caught by the
		/// compiler, while the request's named initialiser would stay correct.
		/// </summary>
		public IEnumerator GetUserRanking(int rankingType, int rankingTerm, int target, int page, int focus, Action<GetUserRankingResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GetUserRankingLogic != null)
            {
                return GetUserRankingLogic(new GetUserRankingRequest(){RankingType = rankingType, RankingTerm = rankingTerm, Target = target, Page = page, Focus = focus, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetUserRanking(rankingType, rankingTerm, target, page, focus, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// Both lists and both nullable ids are handed over as received, null included. Nothing
		/// here checks that questCodes and difficulties have matching lengths.
		/// </summary>
		public IEnumerator GetWaitingRoomQuests(int? areaId, int? kind, List<int?> questCodes, List<int?> difficulties, Action<GetWaitingRoomQuestsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            if(GetWaitingRoomQuestsLogic != null)
            {
                return GetWaitingRoomQuestsLogic(new GetWaitingRoomQuestsRequest(){AreaId = areaId, Kind = kind, QuestCodes = questCodes, Difficulties = difficulties, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GetWaitingRoomQuests(areaId, kind, questCodes, difficulties, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// Three required item and slot numbers plus an optional auxiliaryItemCode. With a null
		/// auxiliary code, both branches receive null rather than zero.
		/// </summary>
		public IEnumerator GrantPrefix(int baseItemId, int materialItemId, int prefixSlot, int? auxiliaryItemCode, Action<GrantPrefixResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(GrantPrefixLogic != null)
            {
                return GrantPrefixLogic(new GrantPrefixRequest(){BaseItemId = baseItemId, MaterialItemId = materialItemId, PrefixSlot = prefixSlot, AuxiliaryItemCode = auxiliaryItemCode, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.GrantPrefix(baseItemId, materialItemId, prefixSlot, auxiliaryItemCode, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// roomId and slotType are required ints. The list of invitee ids is nullable per entry and
		/// is passed on without inspection.
		/// </summary>
		public IEnumerator InviteCharactersToRoom(int roomId, int slotType, List<int?> inviteCharacterIds, Action<InviteCharactersToRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(InviteCharactersToRoomLogic != null)
            {
                return InviteCharactersToRoomLogic(new InviteCharactersToRoomRequest(){RoomId = roomId, SlotType = slotType, InviteCharacterIds = inviteCharacterIds, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.InviteCharactersToRoom(roomId, slotType, inviteCharacterIds, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// A single room id plus callbacks. The same shape repeats for the mock, NPC and PvP join
		/// calls that follow, each with its own override delegate.
		/// </summary>
		public IEnumerator JoinGuildBattleRoom(int roomId, Action<JoinGuildBattleRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(JoinGuildBattleRoomLogic != null)
            {
                return JoinGuildBattleRoomLogic(new JoinGuildBattleRoomRequest(){RoomId = roomId, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.JoinGuildBattleRoom(roomId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
        /// <summary>
        /// Here the fallback return sits directly after the if block with no blank line. The
        /// behaviour matches the other join calls.
        /// </summary>
        public IEnumerator JoinMockBattleRoom(int roomId, Action<JoinMockBattleRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            if(JoinMockBattleRoomLogic != null)
            {
                return JoinMockBattleRoomLogic(new JoinMockBattleRoomRequest(){RoomId = roomId, Success = success, Error = error ?? ErrorHandler});
            }
            return _api.JoinMockBattleRoom(roomId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
        }
        /// <summary>
        /// Routing for the NPC variant is independent of the other join variants. Setting
        /// JoinNpcBattleRoomLogic does not redirect JoinMockBattleRoom or JoinPvPRoom.
        /// </summary>
        public IEnumerator JoinNpcBattleRoom(int roomId, Action<JoinNpcBattleRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            if(JoinNpcBattleRoomLogic != null)
            {
                return JoinNpcBattleRoomLogic(new JoinNpcBattleRoomRequest(){RoomId = roomId, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.JoinNpcBattleRoom(roomId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
        }
		/// <summary>
		/// The PvP join has the same single-int shape. The caller's cancel and progress callbacks
		/// reach _api only.
		/// </summary>
		public IEnumerator JoinPvPRoom(int roomId, Action<JoinPvPRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(JoinPvPRoomLogic != null)
            {
                return JoinPvPRoomLogic(new JoinPvPRoomRequest(){RoomId = roomId, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.JoinPvPRoom(roomId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

        /// <summary>
        /// Unlike the other join calls, this one is keyed by notificationId rather than a room id,
        /// and that id is what both branches receive.
        /// </summary>
        public IEnumerator JoinRoom(int notificationId, Action<JoinRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
			if(JoinRoomLogic != null)
            {
                return JoinRoomLogic(new JoinRoomRequest(){NotificationId = notificationId, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.JoinRoom(notificationId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// kind and number together pick the channel. Both are forwarded unchanged in order, so
		/// kind 1 with number 4 reaches _api as 1 and 4.
		/// </summary>
		public IEnumerator JoinToChannel(int kind, int number, Action<JoinToChannelResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(JoinToChannelLogic != null)
            {
                return JoinToChannelLogic(new JoinToChannelRequest(){Kind = kind, Number = number, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.JoinToChannel(kind, number, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

        /// <summary>
        /// No channel arguments are taken. The target channel is left to the handler or to _api.
        /// </summary>
        public IEnumerator JoinToGuildChannel(Action<JoinToGuildChannelResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            if(JoinToGuildChannelLogic != null)
            {
                return JoinToGuildChannelLogic(new JoinToGuildChannelRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.JoinToGuildChannel(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// Same parameterless pattern as the guild channel call, routed through its own
		/// JoinToLobbyChannelLogic delegate.
		/// </summary>
		public IEnumerator JoinToLobbyChannel(Action<JoinToLobbyChannelResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            if(JoinToLobbyChannelLogic != null)
            {
                return JoinToLobbyChannelLogic(new JoinToLobbyChannelRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.JoinToLobbyChannel(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// skillCode and skillLevel are forwarded as given. No range check on the level is made
		/// before the handler or _api sees it.
		/// </summary>
		public IEnumerator LearnSkill(int skillCode, int skillLevel, Action<LearnSkillResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(LearnSkillLogic != null)
            {
                return LearnSkillLogic(new LearnSkillRequest(){SkillCode = skillCode, SkillLevel = skillLevel, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.LearnSkill(skillCode, skillLevel, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// Only callbacks are passed. A failure reaches the caller through the resolved error
		/// handler, which is ErrorHandler if error was null.
		/// </summary>
		public IEnumerator LeaveGuild(Action<LeaveGuildResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(LeaveGuildLogic != null)
            {
                return LeaveGuildLogic(new LeaveGuildRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.LeaveGuild(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// The bool is forwarded as is, so locked false goes through the same path as true. Which
		/// branch runs depends only on LockInventoryLogic.
		/// </summary>
		public IEnumerator LockInventory(int itemId, bool locked, Action<LockInventoryResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(LockInventoryLogic != null)
            {
                return LockInventoryLogic(new LockInventoryRequest(){ItemId = itemId, Locked = locked, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.LockInventory(itemId, locked, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// The id list goes out as given, null or empty included. Handling of those cases belongs
		/// to the handler or to _api.
		/// </summary>
		public IEnumerator LockReceivedMails(List<int> receivedMailIds, Action<LockReceivedMailsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(LockReceivedMailsLogic != null)
            {
                return LockReceivedMailsLogic(new LockReceivedMailsRequest(){ReceivedMailIds = receivedMailIds, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.LockReceivedMails(receivedMailIds, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// This is the sent-mail counterpart of the received-mail lock. It takes a separate list
		/// parameter and has its own override delegate.
		/// </summary>
		public IEnumerator LockSentMails(List<int> sentMailIds, Action<LockSentMailsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(LockSentMailsLogic != null)
            {
                return LockSentMailsLogic(new LockSentMailsRequest(){SentMailIds = sentMailIds, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.LockSentMails(sentMailIds, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

        /// <summary>
        /// Parameterless login call. As with every method here, the decision between override and
        /// _api happens once, when this method runs.
        /// </summary>
        public IEnumerator LoginUser(Action<LoginUserResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(LoginUserLogic != null)
            {
                return LoginUserLogic(new LoginUserRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.LoginUser(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

        /// <summary>
        /// notificationId is the only input. It is copied into the request's NotificationId or
        /// passed first to _api.
        /// </summary>
        public IEnumerator MarkAsRead(int notificationId, Action<MarkAsReadResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(MarkAsReadLogic != null)
            {
                return MarkAsReadLogic(new MarkAsReadRequest(){NotificationId = notificationId, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.MarkAsRead(notificationId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// A single announcement id plus callbacks, using the usual two-branch routing.
		/// </summary>
		public IEnumerator MarkLoginAnnouncementAsRead(int loginAnnouncementId, Action<MarkLoginAnnouncementAsReadResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(MarkLoginAnnouncementAsReadLogic != null)
            {
                return MarkLoginAnnouncementAsReadLogic(new MarkLoginAnnouncementAsReadRequest(){LoginAnnouncementId = loginAnnouncementId, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.MarkLoginAnnouncementAsRead(loginAnnouncementId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// Both ids are nullable, so a caller may supply either, both or neither. Nulls are
		/// forwarded without substitution.
		/// </summary>
		public IEnumerator MatchGuild(int? masterAllianceCode, int? guildId, Action<MatchGuildResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(MatchGuildLogic != null)
            {
                return MatchGuildLogic(new MatchGuildRequest(){MasterAllianceCode = masterAllianceCode, GuildId = guildId, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.MatchGuild(masterAllianceCode, guildId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// No parameters beyond callbacks. Any matching criteria come from state outside this
		/// method.
		/// </summary>
		public IEnumerator MatchMake(Action<MatchMakeResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(MatchMakeLogic != null)
            {
                return MatchMakeLogic(new MatchMakeRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.MatchMake(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// Separate from MatchMake, with its own delegate, so overriding one matchmaking call
		/// leaves the other going to _api.
		/// </summary>
		public IEnumerator MatchMakeGuildBattle(Action<MatchMakeGuildBattleResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(MatchMakeGuildBattleLogic != null)
            {
                return MatchMakeGuildBattleLogic(new MatchMakeGuildBattleRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.MatchMakeGuildBattle(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// A history read with no filters. The override request holds only Success and Error.
		/// </summary>
		public IEnumerator MatchingHistory(Action<MatchingHistoryResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(MatchingHistoryLogic != null)
            {
                return MatchingHistoryLogic(new MatchingHistoryRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.MatchingHistory(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// Takes 34 nullable slot ids: four right weapon, four left weapon, four head, four body
		/// and four leg slots, then two accessory and twelve support slots. Each maps one to one
		/// onto a request property or an _api argument, and a null slot is forwarded as null.
		/// </summary>
		public IEnumerator MultiEquipItem(int? weaponRight, int? weaponRight1, int? weaponRight2, int? weaponRight3, int? weaponLeft, int? weaponLeft1, int? weaponLeft2, int? weaponLeft3, int? head, int? head1, int? head2, int? head3, int? body, int? body1, int? body2, int? body3, int? leg, int? leg1, int? leg2, int? leg3, int? accessory1, int? accessory2, int? support1, int? support2, int? support3, int? support4, int? support5, int? support6, int? support7, int? support8, int? support9, int? support10, int? support11, int? support12, Action<MultiEquipItemResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(MultiEquipItemLogic != null)
            {
                return MultiEquipItemLogic(new MultiEquipItemRequest(){WeaponRight = weaponRight, WeaponRight1 = weaponRight1, WeaponRight2 = weaponRight2, WeaponRight3 = weaponRight3, WeaponLeft = weaponLeft, WeaponLeft1 = weaponLeft1, WeaponLeft2 = weaponLeft2, WeaponLeft3 = weaponLeft3, Head = head, Head1 = head1, Head2 = head2, Head3 = head3, Body = body, Body1 = body1, Body2 = body2, Body3 = body3, Leg = leg, Leg1 = leg1, Leg2 = leg2, Leg3 = leg3, Accessory1 = accessory1, Accessory2 = accessory2, Support1 = support1, Support2 = support2, Support3 = support3, Support4 = support4, Support5 = support5, Support6 = support6, Support7 = support7, Support8 = support8, Support9 = support9, Support10 = support10, Support11 = support11, Support12 = support12, Success = success, Error = error ?? ErrorHandler});
            }

			// All 34 slot values share the int? type and are passed by position. Shifting any one
			// of them would compile and silently move items between slots in this branch only.
			return _api.MultiEquipItem(weaponRight, weaponRight1, weaponRight2, weaponRight3, weaponLeft, weaponLeft1, weaponLeft2, weaponLeft3, head, head1, head2, head3, body, body1, body2, body3, leg, leg1, leg2, leg3, accessory1, accessory2, support1, support2, support3, support4, support5, support6, support7, support8, support9, support10, support11, support12, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// Parameterless request. The enumerator from either branch is returned without being
		/// started here.
		/// </summary>
		public IEnumerator ParticipateAsAHelp(Action<ParticipateAsAHelpResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(ParticipateAsAHelpLogic != null)
            {
                return ParticipateAsAHelpLogic(new ParticipateAsAHelpRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.ParticipateAsAHelp(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// boardId and the comment string pass through untouched. An empty or null comment goes on
		/// to the handler or _api as it is.
		/// </summary>
		public IEnumerator PostComment(int boardId, string comment, Action<PostCommentResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(PostCommentLogic != null)
            {
                return PostCommentLogic(new PostCommentRequest(){BoardId = boardId, Comment = comment, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.PostComment(boardId, comment, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// stampType is the only argument. It is stored in the request or passed first to _api.
		/// </summary>
		public IEnumerator PressStamp(int stampType, Action<PressStampResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(PressStampLogic != null)
            {
                return PressStampLogic(new PressStampRequest(){StampType = stampType, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.PressStamp(stampType, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// Takes the same quest code and difficulty pair as the boss HP call, but with its own
		/// QuickMatchLogic override and its own response type.
		/// </summary>
		public IEnumerator QuickMatch(int questCode, int difficulty, Action<QuickMatchResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(QuickMatchLogic != null)
            {
                return QuickMatchLogic(new QuickMatchRequest(){QuestCode = questCode, Difficulty = difficulty, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.QuickMatch(questCode, difficulty, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// Takes a list of received-mail ids, like ReceivePresents and LockReceivedMails. Each of
		/// the three can be overridden on its own.
		/// </summary>
		public IEnumerator ReadMails(List<int> receivedMailIds, Action<ReadMailsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(ReadMailsLogic != null)
            {
                return ReadMailsLogic(new ReadMailsRequest(){ReceivedMailIds = receivedMailIds, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.ReadMails(receivedMailIds, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// The same received-mail id list shape as ReadMails. The two calls differ in the override
		/// delegate and the response callback type.
		/// </summary>
		public IEnumerator ReceivePresents(List<int> receivedMailIds, Action<ReceivePresentsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(ReceivePresentsLogic != null)
            {
                return ReceivePresentsLogic(new ReceivePresentsRequest(){ReceivedMailIds = receivedMailIds, Success = success, Error = error ?? ErrorHandler});
            }

			return _api.ReceivePresents(receivedMailIds, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// No inputs apart from callbacks. Recommendation logic, if any, lives in the handler or
		/// behind _api.
		/// </summary>
		public IEnumerator RecommendedGuilds(Action<RecommendedGuildsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(RecommendedGuildsLogic != null)
            {
                return RecommendedGuildsLogic(new RecommendedGuildsRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.RecommendedGuilds(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

		/// <summary>
		/// The last of the routed calls, with the same parameterless shape as RecommendedGuilds.
		/// Routing goes through RecommendedUsersLogic.
		/// </summary>
		public IEnumerator RecommendedUsers(Action<RecommendedUsersResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
            if(RecommendedUsersLogic != null)
            {
                return RecommendedUsersLogic(new RecommendedUsersRequest(){Success = success, Error = error ?? ErrorHandler});
            }

			return _api.RecommendedUsers(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}

	}
}
