using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
    /// <summary>API 呼び出し用のインターフェース</summary>
    public interface GWAPIInterface
    {
        /// <summary>ベース URL</summary>
        string BaseUrl { get; set; }
        
        /// <summary>ロガー</summary>
        RpcLogger Logger { get; set; }
        
        /// <summary>エラーハンドラー</summary>
        RpcErrorHandler ErrorHandler { get; }
        
        /// <summary>
        /// バナー画像と遷移先を取得
        /// </summary>
        IEnumerator Banners(
            int source,
            System.Action<BannersResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// プッシュ通知ステータスを変更
        /// </summary>
        IEnumerator ChangePushNotificationStatus(
            int pushNotificationType,
            bool enabled,
            System.Action<ChangePushNotificationStatusResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// GREE プラットフォームの引き継ぎ情報を更新
        /// </summary>
        IEnumerator ChangeTrains(
            string ticket,
            string token,
            System.Action<ChangeTrainsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ataru id を利用して遷移
        /// </summary>
        IEnumerator EnterAtom(
            string campaignId,
            string serialCode,
            System.Action<EnterAtomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// フラッシュニュースを取得
        /// </summary>
        IEnumerator Flashnews(
            System.Action<FlashnewsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 利用可能な課金アイテムコードを取得(Android版)
        /// </summary>
        IEnumerator GetAvailableBillingsForAndroid(
            System.Action<GetAvailableBillingsForAndroidResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルド募集中の情報を取得
        /// </summary>
        IEnumerator GetGuildRecruitments(
            int sortKey,
            System.Action<GetGuildRecruitmentsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// プッシュ通知ステータスを取得
        /// </summary>
        IEnumerator GetPushNotificationStatuses(
            System.Action<GetPushNotificationStatusesResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// スケジュール一覧を取得
        /// </summary>
        IEnumerator GetSchedules(
            System.Action<GetSchedulesResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// GREE プラットフォームの引き継ぎチケットを発行
        /// </summary>
        IEnumerator GetTicket(
            System.Action<GetTicketResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 告知情報を取得
        /// </summary>
        IEnumerator Information(
            System.Action<InformationResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 購入時情報を検証(Android版)
        /// </summary>
        IEnumerator ProvisionForAndroid(
            System.Collections.Generic.List<string> purchaseData,
            System.Collections.Generic.List<string> signatures,
            System.Action<ProvisionForAndroidResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドメンバーを募集
        /// </summary>
        IEnumerator RecruitMember(
            string comment,
            System.Action<RecruitMemberResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// レビューバナー情報取得
        /// </summary>
        IEnumerator Review(
            System.Action<ReviewResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ネイティブ側で必要な設定情報を取得
        /// </summary>
        IEnumerator Settings(
            System.Action<SettingsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドメンバー募集を中止する
        /// </summary>
        IEnumerator StopRecruitingMember(
            System.Action<StopRecruitingMemberResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// GCM の registrationId を更新(Android版)
        /// </summary>
        IEnumerator UpdateAndroidRegistrationId(
            string registrationId,
            System.Action<UpdateAndroidRegistrationIdResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ASトークンを更新
        /// </summary>
        IEnumerator UpdateCaRewardUUID(
            string uuid,
            System.Action<UpdateCaRewardUUIDResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// GREE プラットフォームの引き継ぎチケットを更新
        /// </summary>
        IEnumerator UpdateTicketToken(
            string token,
            System.Action<UpdateTicketTokenResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 最低動作要求バージョン情報を取得
        /// </summary>
        IEnumerator Version(
            int major,
            int minor,
            int revision,
            System.Action<VersionResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルド合併の了承を行う
        /// </summary>
        IEnumerator AcceptGuildMerger(
            int notificationId,
            System.Action<AcceptGuildMergerResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// フレンドリクエストを承認し、フレンドになる
        /// </summary>
        IEnumerator AcceptIncomingFriendRequest(
            int friendId,
            System.Action<AcceptIncomingFriendRequestResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドのスカウトに応じる
        /// </summary>
        IEnumerator AcceptInvitation(
            int guildId,
            System.Action<AcceptInvitationResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// Offer を承認する
        /// </summary>
        IEnumerator AcceptOffer(
            System.Action<AcceptOfferResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// クエストを受諾
        /// </summary>
        IEnumerator AcceptQuest(
            System.Nullable<int> questCode,
            int difficulty,
            System.Action<AcceptQuestResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドマスター委譲の登録済み申請を承認
        /// </summary>
        IEnumerator AcceptTransfer(
            int userId,
            System.Action<AcceptTransferResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// アンケートに回答
        /// </summary>
        IEnumerator AnswerEnquete(
            System.Nullable<int> enqueteAge,
            System.Nullable<int> enqueteStyle,
            System.Nullable<int> enqueteTime,
            System.Action<AnswerEnqueteResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルド合併の申請を行う
        /// </summary>
        IEnumerator ApplyGuildMerger(
            int guildId,
            int notificationId,
            System.Action<ApplyGuildMergerResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドマスターの委譲に申請
        /// </summary>
        IEnumerator ApplyTransfer(
            int guildId,
            System.Action<ApplyTransferResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 後継者に任命
        /// </summary>
        IEnumerator AppointSuccessor(
            int userId,
            System.Action<AppointSuccessorResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドメンバーを追放する
        /// </summary>
        IEnumerator BanishMember(
            int userId,
            System.Action<BanishMemberResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// アイテムを購入する
        /// </summary>
        IEnumerator BuyItem(
            int code,
            int count,
            System.Action<BuyItemResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルド合併申請を保留する
        /// </summary>
        IEnumerator CancelApplicationGuildMerger(
            int notificationId,
            System.Action<CancelApplicationGuildMergerResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルド合併の登録済み申請を保留
        /// </summary>
        IEnumerator CancelGuildMerger(
            int notificationId,
            System.Action<CancelGuildMergerResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// マッチメイク状況検索を中断
        /// </summary>
        IEnumerator CancelMatchMake(
            System.Action<CancelMatchMakeResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドマスター委譲の登録済み申請を保留
        /// </summary>
        IEnumerator CancelTransfer(
            System.Action<CancelTransferResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// プレイヤーキャラクター名変更
        /// </summary>
        IEnumerator ChangeCharacterName(
            string name,
            System.Action<ChangeCharacterNameResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 転職を行う
        /// </summary>
        IEnumerator ChangeJob(
            int jobCode,
            System.Action<ChangeJobResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// クエスト企画キャンペーン クリア
        /// </summary>
        IEnumerator ClearStoryQuest(
            int questCode,
            System.Action<ClearStoryQuestResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// カムバック処理
        /// </summary>
        IEnumerator Comeback(
            System.Action<ComebackResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 掲示板作成
        /// </summary>
        IEnumerator CreateBoard(
            string title,
            string body,
            System.Action<CreateBoardResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// キャラクター新規作成
        /// </summary>
        IEnumerator CreateCharacter(
            string name,
            int jobCode,
            int gender,
            int slot,
            System.Nullable<int> stateId,
            System.Action<CreateCharacterResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルド作成
        /// </summary>
        IEnumerator CreateGuild(
            string name,
            int enqueteAge,
            int enqueteStyle,
            int enqueteTime,
            bool canAutoJoin,
            System.Action<CreateGuildResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドバトルのルームを作成
        /// </summary>
        IEnumerator CreateGuildBattleRoom(
            string name,
            bool feed,
            bool allowGuildMembers,
            bool allowFriends,
            System.Action<CreateGuildBattleRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 模擬バトルのルームを作成
        /// </summary>
        IEnumerator CreateMockBattleRoom(
            string name,
            bool feed,
            bool allowGuildMembers,
            bool allowFriends,
            int rank,
            System.Action<CreateMockBattleRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// NPCバトルのルームを作成
        /// </summary>
        IEnumerator CreateNpcBattleRoom(
            string name,
            bool feed,
            bool allowGuildMembers,
            bool allowFriends,
            System.Action<CreateNpcBattleRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// NPCバトルのチュートリアル用のルームを作成
        /// </summary>
        IEnumerator CreateNpcBattleTutorialRoom(
            System.Action<CreateNpcBattleTutorialRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ＰＶＰルーム作成
        /// </summary>
        IEnumerator CreatePvPRoom(
            string name,
            bool feed,
            bool allowGuildMembers,
            bool allowFriends,
            int rank,
            System.Action<CreatePvPRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ルーム作成
        /// </summary>
        IEnumerator CreateRoom(
            int questCode,
            int difficulty,
            int slotType,
            System.Collections.Generic.List<int?> inviteCharacterIds,
            bool helpquest,
            System.Action<CreateRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ルーム作成(チャンネルから)
        /// </summary>
        IEnumerator CreateRoomFromChannel(
            int questCode,
            int difficulty,
            System.Collections.Generic.List<int?> partyCharacterIds,
            int slotType,
            System.Collections.Generic.List<int?> inviteCharacterIds,
            bool helpquest,
            System.Action<CreateRoomFromChannelResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// (デバッグ用)アイテムと引き換えに指定のスタック可能アイテムを配布
        /// </summary>
        IEnumerator DebugDistributeStackedItem(
            int stackedItemCode,
            int count,
            System.Action<DebugDistributeStackedItemResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// (デバッグ用)適当なギルドバトルルームに入る
        /// </summary>
        IEnumerator DebugJoinGuildBattleRoom(
            System.Action<DebugJoinGuildBattleRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// (デバッグ用)適当なPVPルームに入る
        /// </summary>
        IEnumerator DebugJoinPvPRoom(
            System.Action<DebugJoinPvPRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// (デバッグ用)ログイン
        /// </summary>
        IEnumerator DebugLogin(
            string loginId,
            string deviceSystem,
            string deviceModel,
            System.Nullable<int> platform,
            System.Action<DebugLoginResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// (webmock側敵パラメータチューニング用)アカウント情報を固定値に更新する
        /// </summary>
        IEnumerator DebugUpdateUser(
            string name,
            System.Action<DebugUpdateUserResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 掲示板削除
        /// </summary>
        IEnumerator DeleteBoard(
            string boardId,
            System.Action<DeleteBoardResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// フレンドリクエストを削除する
        /// </summary>
        IEnumerator DeleteOutgoingFriendRequest(
            int friendId,
            System.Action<DeleteOutgoingFriendRequestResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ベースアイテムから接頭辞を削除
        /// </summary>
        IEnumerator DeletePrefix(
            int baseItemId,
            int prefixSlot,
            System.Action<DeletePrefixResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 抽選を行う
        /// </summary>
        IEnumerator DrawLot(
            int code,
            int count,
            System.Action<DrawLotResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ベースアイテムに素材アイテムを重ね合わせて強化
        /// </summary>
        IEnumerator Enhance(
            int baseItemId,
            System.Collections.Generic.List<int> materialItemIds,
            System.Action<EnhanceResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// コスチュームアイテムを装備する
        /// </summary>
        IEnumerator EquipCostumeItem(
            int itemId,
            int equipSlot,
            System.Action<EquipCostumeItemResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// アイテムを装備する
        /// </summary>
        IEnumerator EquipItem(
            int itemId,
            int equipSlot,
            System.Action<EquipItemResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// イベント
        /// </summary>
        IEnumerator Event(
            string param,
            System.Action<EventResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 上位化
        /// </summary>
        IEnumerator Evolution(
            int baseItemId,
            int materialItemId,
            System.Action<EvolutionResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 交換を行う
        /// </summary>
        IEnumerator ExchangeItem(
            int code,
            System.Action<ExchangeItemResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ベースアイテムのクリスタルを強化素材に替えて強化する
        /// </summary>
        IEnumerator ExecuteCrystal(
            int baseItemId,
            int crystalCount,
            System.Action<ExecuteCrystalResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ルームを抜ける
        /// </summary>
        IEnumerator ExitRoom(
            System.Action<ExitRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 受諾可能なクエスト一覧を取得
        /// </summary>
        IEnumerator GetAcceptableQuests(
            int areaCode,
            int difficulty,
            System.Collections.Generic.List<int> characterIds,
            System.Action<GetAcceptableQuestsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 実績情報取得
        /// </summary>
        IEnumerator GetAchievements(
            System.Action<GetAchievementsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// アバター用アイテム情報取得
        /// </summary>
        IEnumerator GetAvatarItems(
            System.Action<GetAvatarItemsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 掲示板リストを取得
        /// </summary>
        IEnumerator GetBoardList(
            System.Action<GetBoardListResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// キャンペーンランキング情報取得
        /// </summary>
        IEnumerator GetCampaignRanking(
            System.Nullable<int> campaignCode,
            System.Action<GetCampaignRankingResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// チャンネル一覧取得
        /// </summary>
        IEnumerator GetChannelList(
            System.Nullable<int> kind,
            System.Action<GetChannelListResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// キャラクタ情報取得
        /// </summary>
        IEnumerator GetCharacterInfos(
            System.Nullable<int> characterId,
            System.Nullable<int> userId,
            System.Action<GetCharacterInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// コメントリストを取得
        /// </summary>
        IEnumerator GetCommentList(
            int boardId,
            System.Action<GetCommentListResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// イベントモンスター情報取得
        /// </summary>
        IEnumerator GetEventMonsterInfo(
            System.Action<GetEventMonsterInfoResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// クエスト企画キャンペーン状況を取得
        /// </summary>
        IEnumerator GetEventQuestStatus(
            System.Nullable<int> campaignCode,
            System.Action<GetEventQuestStatusResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 交換アイテムの交換履歴を取得
        /// </summary>
        IEnumerator GetExchangeHistory(
            int exchangeCode,
            System.Action<GetExchangeHistoryResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 交換アイテムの交換在庫情報を取得
        /// </summary>
        IEnumerator GetExchangeStockInfos(
            int exchangeCode,
            System.Action<GetExchangeStockInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// フィード一覧取得
        /// </summary>
        IEnumerator GetFeedInfos(
            System.Collections.Generic.List<int?> feedKind,
            System.Action<GetFeedInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// フレンド一覧を取得(自分の直フレのみ)
        /// </summary>
        IEnumerator GetFriendList(
            System.Action<GetFriendListResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドバトルルーム一覧取得
        /// </summary>
        IEnumerator GetGuildBattleRoomInfos(
            System.Action<GetGuildBattleRoomInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドバトルの状態を取得
        /// </summary>
        IEnumerator GetGuildBattleStatus(
            System.Nullable<int> guildBattleCode,
            System.Action<GetGuildBattleStatusResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 指定ギルドの情報を取得
        /// </summary>
        IEnumerator GetGuildInfo(
            System.Nullable<int> guildId,
            System.Action<GetGuildInfoResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 合併するギルド情報取得API
        /// </summary>
        IEnumerator GetGuildInfoToMerge(
            System.Action<GetGuildInfoToMergeResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドメンバー一覧取得
        /// </summary>
        IEnumerator GetGuildMembers(
            System.Nullable<int> questCode,
            int difficulty,
            System.Action<GetGuildMembersResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドランキング取得
        /// </summary>
        IEnumerator GetGuildRanking(
            int rankingType,
            int rankingTerm,
            int target,
            int page,
            int focus,
            System.Action<GetGuildRankingResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 戦闘が発生しているルームがあるかどうか
        /// </summary>
        IEnumerator GetHelpableRoomExistence(
            System.Action<GetHelpableRoomExistenceResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// フレンド申請中一覧(相手->自分)を取得
        /// </summary>
        IEnumerator GetIncomingFriendRequests(
            System.Action<GetIncomingFriendRequestsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// インベントリ情報を取得
        /// </summary>
        IEnumerator GetInventory(
            System.Action<GetInventoryResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// スカウト状態を確認
        /// </summary>
        IEnumerator GetInvitationStatus(
            System.Action<GetInvitationStatusResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ログインアナウンス情報を取得
        /// </summary>
        IEnumerator GetLoginAnnouncementInfos(
            System.Action<GetLoginAnnouncementInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// くじ引き履歴を取得
        /// </summary>
        IEnumerator GetLotHistory(
            System.Action<GetLotHistoryResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// くじ情報取得
        /// </summary>
        IEnumerator GetLotteryInfo(
            int lotteryCode1,
            int lotteryCode2,
            System.Action<GetLotteryInfoResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ユーザー情報一覧を取得する
        /// </summary>
        IEnumerator GetMemberInfos(
            System.Collections.Generic.List<int> userIds,
            System.Action<GetMemberInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 模擬バトル状況（10分間隔）
        /// </summary>
        IEnumerator GetMockBattleInfos(
            System.Action<GetMockBattleInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 模擬バトルルーム一覧取得
        /// </summary>
        IEnumerator GetMockBattleRoomInfos(
            System.Action<GetMockBattleRoomInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 前回取得してから新しいギルドフィード一覧を取得
        /// </summary>
        IEnumerator GetNewGuildFeedInfos(
            System.Nullable<int> lastGotAt,
            System.Action<GetNewGuildFeedInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 前回取得してから新しいロビーフィード一覧を取得
        /// </summary>
        IEnumerator GetNewLobbyFeedInfos(
            System.Nullable<int> lastGotAt,
            System.Action<GetNewLobbyFeedInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 現在所属中のサークルのメンバーで、
        /// サブアカ持ちのメインアカ or メインアカ持ちのサブアカ
        /// かつ、フレンドになっていない他ユーザー一覧
        /// </summary>
        IEnumerator GetNotFriendList(
            System.Collections.Generic.List<int> userIds,
            System.Action<GetNotFriendListResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ユーザー通知一覧取得
        /// </summary>
        IEnumerator GetNotificationInfos(
            System.Action<GetNotificationInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ＮＰＣバトルルーム一覧取得
        /// </summary>
        IEnumerator GetNpcBattleRoomInfos(
            System.Action<GetNpcBattleRoomInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ユーザー情報取得
        /// </summary>
        IEnumerator GetOtherUserInfo(
            int userId,
            System.Action<GetOtherUserInfoResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 送信済みフレンド申請中一覧(自分->相手)を取得
        /// </summary>
        IEnumerator GetOutgoingFriendRequests(
            System.Action<GetOutgoingFriendRequestsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 習得済みパッシブスキル一覧を取得
        /// </summary>
        IEnumerator GetPassiveSkillList(
            System.Action<GetPassiveSkillListResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// (本日最初の夜に23:59:30にバッチで更新したPVPルームの数)
        /// </summary>
        IEnumerator GetPvPRoomCountByRank(
            System.Action<GetPvPRoomCountByRankResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// (本日最初の夜に23:59:30にバッチで更新したデータ)
        /// ランク指定無しの場合はrankに-1を指定する
        /// 名前・最終ログイン日時はgetUserInfoから取得
        /// </summary>
        IEnumerator GetPvPRoomInfos(
            int rank,
            System.Action<GetPvPRoomInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドデュエル「今期のレコード」を表示するためのAPI(wait2妥協版)
        /// </summary>
        IEnumerator GetPvpGuildTermRecordInfos(
            System.Action<GetPvpGuildTermRecordInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドデュエル参加レコードAPI(過去分)(wait2妥協版)
        /// </summary>
        IEnumerator GetPvpRoomRecordInfos(
            int sessionHour,
            System.Action<GetPvpRoomRecordInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// クエスト情報取得
        /// </summary>
        IEnumerator GetQuests(
            System.Nullable<int> areaId,
            System.Nullable<int> kind,
            System.Collections.Generic.List<int?> questCodes,
            System.Collections.Generic.List<int?> difficulties,
            System.Action<GetQuestsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 受信済みメール取得
        /// </summary>
        IEnumerator GetReceivedMailInfos(
            int mailCategory,
            System.Action<GetReceivedMailInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 送信済みメール一覧取得
        /// </summary>
        IEnumerator GetSentMailInfos(
            System.Action<GetSentMailInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// シェアードガチャ履歴を取得
        /// </summary>
        IEnumerator GetSharedLotHistory(
            System.Action<GetSharedLotHistoryResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ボスのＨＰを取得
        /// </summary>
        IEnumerator GetSharedMonsterBossHp(
            int questCode,
            int difficulty,
            System.Action<GetSharedMonsterBossHpResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 奪還睡蓮杯共闘情報一覧APIの開始・終了日時を取得するAPI
        /// </summary>
        IEnumerator GetSharedMonsterCampaignTime(
            System.Action<GetSharedMonsterCampaignTimeResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 共通クエストリストに表示される情報を取得
        /// </summary>
        IEnumerator GetSharedMonsterQuestListInfo(
            System.Action<GetSharedMonsterQuestListInfoResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ショップ購入履歴を取得
        /// </summary>
        IEnumerator GetShopHistory(
            System.Action<GetShopHistoryResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 習得済みスキル一覧を取得
        /// キャラクターの場合はスキル習得枠に装着しているアクティブスキル一覧を取得
        /// </summary>
        IEnumerator GetSkillsInfo(
            System.Nullable<int> characterId,
            System.Nullable<int> jobCode,
            System.Action<GetSkillsInfoResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 在庫情報を取得
        /// </summary>
        IEnumerator GetStockInfos(
            System.Action<GetStockInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// クリスタル詳細情報取得
        /// </summary>
        IEnumerator GetStoneDetail(
            System.Action<GetStoneDetailResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// スイッチ可能なキャラクター一覧取得
        /// </summary>
        IEnumerator GetSwitchableCharacterInfos(
            System.Action<GetSwitchableCharacterInfosResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 今日(日付変更毎)のPVPランキングを取得する
        /// </summary>
        IEnumerator GetTodayPvpRanking(
            System.Action<GetTodayPvpRankingResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ThirdPartyToken を利用して本APPGameToken を取得する
        /// </summary>
        IEnumerator GetToken(
            string accountToken,
            string deviceSystem,
            string deviceModel,
            string contractHash,
            System.Nullable<int> platform,
            System.Action<GetTokenResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 未読メール数取得
        /// </summary>
        IEnumerator GetUncheckedMailCount(
            System.Action<GetUncheckedMailCountResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// アカウント情報取得
        /// </summary>
        IEnumerator GetUserInfo(
            System.Action<GetUserInfoResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ユーザー別PVPランキングを取得する
        /// </summary>
        IEnumerator GetUserPvpRanking(
            int rankingTerm,
            int focus,
            System.Action<GetUserPvpRankingResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ユーザーランキング取得
        /// </summary>
        IEnumerator GetUserRanking(
            int rankingType,
            int rankingTerm,
            int target,
            int page,
            int focus,
            System.Action<GetUserRankingResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ウェイティングルームクエスト一覧取得
        /// </summary>
        IEnumerator GetWaitingRoomQuests(
            System.Nullable<int> areaId,
            System.Nullable<int> kind,
            System.Collections.Generic.List<int?> questCodes,
            System.Collections.Generic.List<int?> difficulties,
            System.Action<GetWaitingRoomQuestsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ベースアイテムに素材アイテムを接頭辞を付ける
        /// </summary>
        IEnumerator GrantPrefix(
            int baseItemId,
            int materialItemId,
            int prefixSlot,
            System.Nullable<int> auxiliaryItemCode,
            System.Action<GrantPrefixResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ルームにキャラクターを招待する
        /// </summary>
        IEnumerator InviteCharactersToRoom(
            int roomId,
            int slotType,
            System.Collections.Generic.List<int?> inviteCharacterIds,
            System.Action<InviteCharactersToRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドバトルルーム入室
        /// </summary>
        IEnumerator JoinGuildBattleRoom(
            int roomId,
            System.Action<JoinGuildBattleRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 模擬バトルルーム入室
        /// </summary>
        IEnumerator JoinMockBattleRoom(
            int roomId,
            System.Action<JoinMockBattleRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ＮＰＣバトルルーム入室
        /// </summary>
        IEnumerator JoinNpcBattleRoom(
            int roomId,
            System.Action<JoinNpcBattleRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ＰＶＰルーム入室
        /// </summary>
        IEnumerator JoinPvPRoom(
            int roomId,
            System.Action<JoinPvPRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ルーム入室
        /// </summary>
        IEnumerator JoinRoom(
            int notificationId,
            System.Action<JoinRoomResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// チャンネル入室
        /// </summary>
        IEnumerator JoinToChannel(
            int kind,
            int number,
            System.Action<JoinToChannelResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドチャンネル入室
        /// </summary>
        IEnumerator JoinToGuildChannel(
            System.Action<JoinToGuildChannelResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ロビーチャンネル入室
        /// </summary>
        IEnumerator JoinToLobbyChannel(
            System.Action<JoinToLobbyChannelResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// スキルを習得する
        /// </summary>
        IEnumerator LearnSkill(
            int skillCode,
            int skillLevel,
            System.Action<LearnSkillResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドを脱退する
        /// </summary>
        IEnumerator LeaveGuild(
            System.Action<LeaveGuildResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// インベントリにあるアイテムのロック状態を変更
        /// </summary>
        IEnumerator LockInventory(
            int itemId,
            bool locked,
            System.Action<LockInventoryResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 指定した受信済みメールのロック
        /// </summary>
        IEnumerator LockReceivedMails(
            System.Collections.Generic.List<int> receivedMailIds,
            System.Action<LockReceivedMailsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 指定した送信済みメールのロック
        /// </summary>
        IEnumerator LockSentMails(
            System.Collections.Generic.List<int> sentMailIds,
            System.Action<LockSentMailsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// APP起動時のログイン処理
        /// </summary>
        IEnumerator LoginUser(
            System.Action<LoginUserResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 指定した通知を既読にする
        /// </summary>
        IEnumerator MarkAsRead(
            int notificationId,
            System.Action<MarkAsReadResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ログインアナウンスを既読にする
        /// </summary>
        IEnumerator MarkLoginAnnouncementAsRead(
            int loginAnnouncementId,
            System.Action<MarkLoginAnnouncementAsReadResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドマッチング
        /// </summary>
        IEnumerator MatchGuild(
            System.Nullable<int> masterAllianceCode,
            System.Nullable<int> guildId,
            System.Action<MatchGuildResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// フリークエストマッチングを行う
        /// </summary>
        IEnumerator MatchMake(
            System.Action<MatchMakeResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドバトルマッチング
        /// </summary>
        IEnumerator MatchMakeGuildBattle(
            System.Action<MatchMakeGuildBattleResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// マッチング履歴一覧取得
        /// </summary>
        IEnumerator MatchingHistory(
            System.Action<MatchingHistoryResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 複数部位への装備
        /// </summary>
        IEnumerator MultiEquipItem(
            System.Nullable<int> weaponRight,
            System.Nullable<int> weaponRight1,
            System.Nullable<int> weaponRight2,
            System.Nullable<int> weaponRight3,
            System.Nullable<int> weaponLeft,
            System.Nullable<int> weaponLeft1,
            System.Nullable<int> weaponLeft2,
            System.Nullable<int> weaponLeft3,
            System.Nullable<int> head,
            System.Nullable<int> head1,
            System.Nullable<int> head2,
            System.Nullable<int> head3,
            System.Nullable<int> body,
            System.Nullable<int> body1,
            System.Nullable<int> body2,
            System.Nullable<int> body3,
            System.Nullable<int> leg,
            System.Nullable<int> leg1,
            System.Nullable<int> leg2,
            System.Nullable<int> leg3,
            System.Nullable<int> accessory1,
            System.Nullable<int> accessory2,
            System.Nullable<int> support1,
            System.Nullable<int> support2,
            System.Nullable<int> support3,
            System.Nullable<int> support4,
            System.Nullable<int> support5,
            System.Nullable<int> support6,
            System.Nullable<int> support7,
            System.Nullable<int> support8,
            System.Nullable<int> support9,
            System.Nullable<int> support10,
            System.Nullable<int> support11,
            System.Nullable<int> support12,
            System.Action<MultiEquipItemResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 救助参加パーティ決定
        /// </summary>
        IEnumerator ParticipateAsAHelp(
            System.Action<ParticipateAsAHelpResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// コメント投稿
        /// </summary>
        IEnumerator PostComment(
            int boardId,
            string comment,
            System.Action<PostCommentResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// (cpと引き換えに)スタンプ押下
        /// </summary>
        IEnumerator PressStamp(
            int stampType,
            System.Action<PressStampResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 指定クエストのクイックマッチを行う
        /// </summary>
        IEnumerator QuickMatch(
            int questCode,
            int difficulty,
            System.Action<QuickMatchResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 指定した受信済みメールを受信済みにする
        /// </summary>
        IEnumerator ReadMails(
            System.Collections.Generic.List<int> receivedMailIds,
            System.Action<ReadMailsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 指定した受信済みメールのプレゼントを受け取る
        /// </summary>
        IEnumerator ReceivePresents(
            System.Collections.Generic.List<int> receivedMailIds,
            System.Action<ReceivePresentsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// おすすめギルド
        /// </summary>
        IEnumerator RecommendedGuilds(
            System.Action<RecommendedGuildsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ユーザー検索
        /// </summary>
        IEnumerator RecommendedUsers(
            System.Action<RecommendedUsersResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// フレンドリクエストを拒否する
        /// </summary>
        IEnumerator RefuseIncomingFriendRequest(
            int friendId,
            System.Action<RefuseIncomingFriendRequestResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// スイッチ可能なキャラクターのジョブ登録・解除
        /// </summary>
        IEnumerator RegisterAsSwitchableJob(
            int jobCode,
            System.Action<RegisterAsSwitchableJobResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ユーザー登録
        /// </summary>
        IEnumerator RegisterUser(
            System.Action<RegisterUserResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルド合併の申請を受諾せず断る
        /// </summary>
        IEnumerator RejectGuildMerger(
            int notificationId,
            System.Action<RejectGuildMergerResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドのスカウトを拒否する
        /// </summary>
        IEnumerator RejectInvitation(
            int guildId,
            System.Action<RejectInvitationResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// Offer を拒否する
        /// </summary>
        IEnumerator RejectOffer(
            System.Action<RejectOfferResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドマスター委譲の登録済み申請を却下
        /// </summary>
        IEnumerator RejectTransfer(
            int userId,
            System.Action<RejectTransferResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// プレイヤーキャラクター削除
        /// </summary>
        IEnumerator RemoveCharacter(
            int characterId,
            System.Action<RemoveCharacterResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 指定した受信済みメールを削除
        /// </summary>
        IEnumerator RemoveReceivedMails(
            int mailCategory,
            System.Collections.Generic.List<int> receivedMailIds,
            System.Action<RemoveReceivedMailsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 指定した送信済みメールを削除
        /// </summary>
        IEnumerator RemoveSentMails(
            System.Collections.Generic.List<int> sentMailIds,
            System.Action<RemoveSentMailsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// レンタル可能な助っ人一覧
        /// </summary>
        IEnumerator RentableFriends(
            System.Action<RentableFriendsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 助っ人レンタルステータスを取得する
        /// </summary>
        IEnumerator RentedStatus(
            System.Action<RentedStatusResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// スキルのリセットを行う
        /// </summary>
        IEnumerator ResetSkill(
            System.Action<ResetSkillResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 実績報酬受け取り処理
        /// </summary>
        IEnumerator RewardAchievement(
            int masterAchievementCode,
            System.Action<RewardAchievementResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// アプリインストールのご褒美を受け取る
        /// </summary>
        IEnumerator RewardForAppInstall(
            System.Action<RewardForAppInstallResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// フレンドマッチ
        /// </summary>
        IEnumerator SearchForFriends(
            string invitationCode,
            System.Action<SearchForFriendsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルド検索
        /// </summary>
        IEnumerator SearchGuilds(
            int enqueteAge,
            int enqueteStyle,
            int enqueteTime,
            System.Nullable<int> rank,
            string name,
            System.Action<SearchGuildsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ルーム検索
        /// </summary>
        IEnumerator SearchRooms(
            System.Collections.Generic.List<int> questCodes,
            System.Collections.Generic.List<int> roomStates,
            System.Collections.Generic.List<int?> difficulties,
            System.Action<SearchRoomsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// トークンからルームを探す
        /// </summary>
        IEnumerator SearchRoomsByToken(
            string roomToken,
            System.Action<SearchRoomsByTokenResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ユーザ検索
        /// </summary>
        IEnumerator SearchUsers(
            string name,
            System.Action<SearchUsersResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// プレイヤーキャラクター選択
        /// </summary>
        IEnumerator SelectCharacter(
            int characterId,
            System.Action<SelectCharacterResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 指定ガチャで引いたアイテムを売却する
        /// </summary>
        IEnumerator SellDrewItems(
            int drewAt,
            int rarity,
            System.Action<SellDrewItemsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// アイテムを売却
        /// </summary>
        IEnumerator SellInventory(
            System.Collections.Generic.List<int> itemIds,
            System.Action<SellInventoryResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// フレンド申請を送信する
        /// </summary>
        IEnumerator SendFriendRequest(
            int friendId,
            System.Action<SendFriendRequestResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドのスカウトを送る
        /// </summary>
        IEnumerator SendInvitation(
            int userId,
            System.Action<SendInvitationResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// メール送信
        /// </summary>
        IEnumerator SendMail(
            System.Collections.Generic.List<int> receiverUserIds,
            string subject,
            string content,
            System.Nullable<int> presentItemId,
            System.Nullable<int> presentStackedItemCode,
            System.Nullable<int> presentStackedItemCount,
            System.Nullable<int> presentCp,
            System.Nullable<int> presentGold,
            System.Nullable<int> replyTo,
            System.Action<SendMailResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 管理者へのメール送信
        /// </summary>
        IEnumerator SendMailToAdministration(
            string subject,
            string content,
            int replyTo,
            System.Action<SendMailToAdministrationResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// アバター用アイテム情報更新
        /// </summary>
        IEnumerator SetAvatarItems(
            int hairstyle,
            int haircolor,
            int face,
            System.Action<SetAvatarItemsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// パッシブスキルの装着を行う
        /// </summary>
        IEnumerator SetPassiveSkills(
            System.Collections.Generic.List<int?> passiveSkills,
            System.Action<SetPassiveSkillsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// フレンドスマートマッチ
        /// </summary>
        IEnumerator SmartBefriend(
            int friendId,
            System.Action<SmartBefriendResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 削除を中断
        /// </summary>
        IEnumerator StopRemoveCharacter(
            int characterId,
            System.Action<StopRemoveCharacterResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// スイッチ可能なジョブに切り替える
        /// </summary>
        IEnumerator SwitchJob(
            int jobCode,
            System.Action<SwitchJobResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// プレイヤーのアイテム表示非表示設定更新
        /// </summary>
        IEnumerator ToggleEquipment(
            int showToggleableEquipment,
            System.Action<ToggleEquipmentResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 現在所属中のギルドへのマスター委譲申請者一覧
        /// </summary>
        IEnumerator TransferApplicants(
            System.Action<TransferApplicantsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// コスチュームアイテムの装備を解除する
        /// </summary>
        IEnumerator UnequipCostumeItem(
            int equipSlot,
            System.Action<UnequipCostumeItemResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// アイテムの装備を解除する
        /// </summary>
        IEnumerator UnequipItem(
            int equipSlot,
            System.Action<UnequipItemResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// フレンド解除
        /// </summary>
        IEnumerator Unfriend(
            int friendId,
            System.Action<UnfriendResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 指定した受信済みメールのアンロック
        /// </summary>
        IEnumerator UnlockReceivedMails(
            System.Collections.Generic.List<int> receivedMailIds,
            System.Action<UnlockReceivedMailsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 指定した送信済みメールのアンロック
        /// </summary>
        IEnumerator UnlockSentMails(
            System.Collections.Generic.List<int> sentMailIds,
            System.Action<UnlockSentMailsResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// プレイヤーキャラクター状態変更
        /// </summary>
        IEnumerator UpdateCharacterState(
            int stateId,
            System.Action<UpdateCharacterStateResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ギルドの情報を更新する
        /// </summary>
        IEnumerator UpdateGuildInfo(
            string name,
            string description,
            System.Nullable<int> enqueteAge,
            System.Nullable<int> enqueteStyle,
            System.Nullable<int> enqueteTime,
            System.Nullable<bool> canAutoJoin,
            System.Action<UpdateGuildInfoResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 招待コード変更
        /// </summary>
        IEnumerator UpdateInvitationCode(
            string invitationCode,
            System.Action<UpdateInvitationCodeResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// プレイヤーキャラクター選択中キャラ変更
        /// </summary>
        IEnumerator UpdateLeaderCharacter(
            int characterId,
            System.Action<UpdateLeaderCharacterResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// スクリーンショットのアイテム情報更新
        /// </summary>
        IEnumerator UpdateScreenShot(
            int angle,
            int equipHead,
            int equipBody,
            int equipAccessory1,
            int equipAccessory2,
            System.Action<UpdateScreenShotResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// プレイヤーのスロットのスキルを更新
        /// </summary>
        IEnumerator UpdateSkillSlot(
            System.Nullable<int> skillSlot1,
            System.Nullable<int> skillSlot2,
            System.Nullable<int> skillSlot3,
            System.Nullable<int> skillSlot4,
            System.Action<UpdateSkillSlotResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// チュートリアルは一度きりで自動的に表示されなくなるためプレイヤーデータとして管理する
        /// </summary>
        IEnumerator UpdateTutorialState(
            int onceId,
            System.Action<UpdateTutorialStateResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// 本人アカウント情報変更
        /// </summary>
        IEnumerator UpdateUserComment(
            string comment,
            System.Action<UpdateUserCommentResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ユーザーの名前変更
        /// </summary>
        IEnumerator UpdateUserName(
            string name,
            string invitationCode,
            System.Action<UpdateUserNameResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
        /// <summary>
        /// ワープ
        /// </summary>
        IEnumerator WarpToFriend(
            int friendId,
            System.Action<WarpToFriendResponse> success,
            RpcErrorHandler error,
            System.Action throwIfCancelRequested,
            System.Action<float> reportProgress);
        
    }
}
