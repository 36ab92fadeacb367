/*
 * Handles the versus side of the battle scene: PvP, guild battle, mock battle and team PvE. Stage
 * initializers store both teams and the own team id, reset per-match models, set the battle mode
 * and start the shared InitializeStage. Standby room initializers mirror the quest room entry with
 * the PvP room UI. Standby round handlers fill PvPStandbyRound and build the round window before
 * sending end_pvp_standbyround_initialize. Smaller handlers answer temporary leave, slot changes
 * and start failures with dialogs or a trip home.
 */
using Solleren.Griffon.Network;
using Griffon;
using Griffon.mission_protocol;
using Game.Action;
using Game.Blocks;
using Game.Stage;
using Game.NewResources;
using System;
using System.Collections;
using UnityEngine;
using Griffon.Models;
using GriffonData;

public partial class BattleScene : MonoInstance<BattleScene>
{
    #region 通常室ではない共通処理

    /// <summary>
    /// 左側のチーム情報.
    /// </summary>
    public teaminformation LeftTeamInfo { get; private set; }

    /// <summary>
    /// 右側のチーム情報.
    /// </summary>
    public teaminformation RightTeamInfo { get; private set; }

    /// <summary>
    /// 自分の所属チームID.
    /// </summary>
    public uint MyTeamID { get; set; }

    /// <summary>
    /// 自分と反対のチームID.
    /// </summary>
    public uint EnemyTeamID
    {
        // Whichever side does not hold MyTeamID. With left 3 and right 5, own 3 gives 5 and own 5
        // gives 3. If MyTeamID matches neither side, the left team id is returned.
        get { return (this.LeftTeamInfo.teamid == this.MyTeamID) ? this.RightTeamInfo.teamid : this.LeftTeamInfo.teamid; }
    }

    /// <summary>
    /// 自分のチーム.
    /// </summary>
    public teaminformation MyTeamInfo
    {
        // If MyTeamID matches neither side, the right team is returned.
        get { return (this.LeftTeamInfo.teamid == this.MyTeamID) ? this.LeftTeamInfo : this.RightTeamInfo; }
    }

    /// <summary>
    /// 自分と反対のチーム.
    /// </summary>
    public teaminformation EnemyTeamInfo
    {
        // If MyTeamID matches neither side, the left team is returned.
        get { return (this.LeftTeamInfo.teamid == this.MyTeamID) ? this.RightTeamInfo : this.LeftTeamInfo; }
    }
    #endregion

    #region 対人戦戦闘

    ///----------------------------------------------------------
    /// <summary>
    /// 討伐戦開始前状態にシーン入室時情報を通知されました。
    /// 
    /// 次の送信プロトコル終了はrequest_party_paramです。
    /// </summary>
    ///----------------------------------------------------------
    public void recv_pvp_stage_initialize(uint objectid, uint selfteamid, uint stageid, uint grade, teaminformation leftteam, teaminformation rightteam, eventlocation[] eventloc, stage_information[] stages, uint[] enemymodelid)
    {
        Logger.Debug(" <= pvp_stage_initialize(" + objectid + "," + selfteamid + "," + stageid + ")");
        // All three versus initializers funnel into recv_vsbattle_stage_initialize with their room
        // type.
        this.recv_vsbattle_stage_initialize(ROOM_TYPE.TEAM_SELECTED, objectid, selfteamid, stageid, grade, leftteam, rightteam, eventloc, stages, enemymodelid);
    }

    ///----------------------------------------------------------
    /// <summary>
    /// ギルド戦.
    /// </summary>
    ///----------------------------------------------------------
    public void recv_guildbattle_stage_initialize(uint objectid, uint selfteamid, uint stageid, uint grade, uint limitgradegrade, teaminformation leftteam, teaminformation rightteam, eventlocation[] eventloc, stage_information[] stages, uint[] enemymodelid)
    {
        Logger.Debug(" <= recv_guildbattle_stage_initialize(" + limitgradegrade + "," + grade + ")");
        // Guild battles pass limitgradegrade in the grade slot; the plain grade is only logged.
        this.recv_vsbattle_stage_initialize(ROOM_TYPE.GUILD_BATTLE, objectid, selfteamid, stageid, limitgradegrade, leftteam, rightteam, eventloc, stages, enemymodelid);
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 模擬戦.
    /// </summary>
    ///----------------------------------------------------------
    public void recv_mockbattle_stage_initialize(uint objectid, uint selfteamid, uint stageid, uint grade, teaminformation leftteam, teaminformation rightteam, eventlocation[] eventloc, stage_information[] stages, uint[] enemymodelid)
    {
        Logger.Debug(" <= mockbattle_stage_initialize(" + objectid + "," + selfteamid + "," + stageid + ")");
        this.recv_vsbattle_stage_initialize(ROOM_TYPE.MOCK_BATTLE, objectid, selfteamid, stageid, grade, leftteam, rightteam, eventloc, stages, enemymodelid);
    }

    /// <summary>
    /// 対人戦・ギルド戦の初期化処理
    /// </summary>
    /// <param name="nowBattleMode">対人戦表示モードのタイプ</param>
    /// <param name="selfobjectid">自分のオブジェクトID</param>
    /// <param name="selfteamid">自分の所属チームID</param>
    /// <param name="stageid">ステージID</param>
    /// <param name="grade">対人戦グレード</param>
    /// <param name="leftteam">左チーム情報</param>
    /// <param name="rightteam">右チーム情報</param>
    /// <param name="eventloc">対人戦ステージのイベントエリア情報配列</param>
    /// <param name="stages">ステージ状態情報配列</param>
    /// <param name="enemymodelid">敵モデルID配列</param>
    private void recv_vsbattle_stage_initialize(ROOM_TYPE nowBattleMode, uint selfobjectid, uint selfteamid, uint stageid
        , uint grade, teaminformation leftteam, teaminformation rightteam, eventlocation[] eventloc
        , stage_information[] stages, uint[] enemymodelid)
    {
        this.StopObserveTimeOut();

        // Only GUILD_BATTLE marks the standby round model as a guild battle.
        PvPStandbyRound.Myself.Setup(nowBattleMode == ROOM_TYPE.GUILD_BATTLE, selfobjectid, grade, leftteam, rightteam, selfteamid);
        this.LeftTeamInfo = leftteam;
        this.RightTeamInfo = rightteam;
        this.MyTeamID = selfteamid;

        // Team info, own team id and state are set before InitializeStage starts; the match result
        // reads them later.
        this.InternalState = InternalStateType.StageInitializing;
        GameMainObject.GetInstance().NowBattleMode = nowBattleMode;
        PausePlayerInput(true);

        // ターゲットを初期化する
        ObjectTargetModel.Myself.Clear();

        // 降参の投票情報を初期化
        SurrenderModel.Get().Reset();

        // ラウンドスコアもクリアする
        PvPRoundScoreModel.Get.Reset();

        // PVPのPVPポイントをクリアする
        var pvpPointModel = SingletonClass<Database>.GetInstance().GetModel<PvPPointModel>(PvPPointModel.ModelName);
        // Per-match targets, surrender votes, round scores and PvP points are reset so nothing
        // carries over from the last match.
        pvpPointModel.Reset();

        DamageCalculation.UpdateDamageRate();
        StartCoroutine(this.InitializeStage(selfobjectid, selfteamid, stageid, eventloc, stages, enemymodelid));
    }

    ///----------------------------------------------------------
    /// <summary>
    /// PvE戦初期化。
    /// </summary>
    ///----------------------------------------------------------
    public void recv_pve_stage_initialize(uint objectid,
                                          questid_struct questcode,
                                          uint selfteamid,
                                          uint stageid,
                                          uint grade,
                                          teaminformation leftteam,
                                          teaminformation rightteam,
                                          eventlocation[] eventloc,
                                          stage_information[] stages,
                                          uint[] enemymodelid)
    {
        Logger.Debug(" <= recv_pve_stage_initialize(" + objectid + "," + selfteamid + "," + stageid + ")");
        this.StopObserveTimeOut();

        // PvE stores the teams like PvP, but also the quest id, and chooses tutorial or team PvE
        // mode from it.
        PvPStandbyRound.Myself.Setup(false, grade);
        this.LeftTeamInfo = leftteam;
        this.RightTeamInfo = rightteam;
        this.MyTeamID = selfteamid;

        this.InternalState = InternalStateType.StageInitializing;
        this.CurrentQuestID = QuestTableHelper.Convert(questcode);

        // チュートリアルなら ROOM_TYPE.QUEST_TUTORIAL とする
        bool isTutorial = QuestTableHelper.IsTutorial( this.CurrentQuestID );
        GameMainObject.GetInstance().NowBattleMode = isTutorial ? ROOM_TYPE.QUEST_TUTORIAL : ROOM_TYPE.QUEST_TEAM_SELECTED_PVE;
        PausePlayerInput(true);

        // ターゲットを初期化する
        ObjectTargetModel.Myself.Clear();

        // 降参の投票情報を初期化
        SurrenderModel.Get().Reset();

        // ラウンドスコアもクリアする
        PvPRoundScoreModel.Get.Reset();

        // PVPのPVPポイントをクリアする
        var pvpPointModel = SingletonClass<Database>.GetInstance().GetModel<PvPPointModel>(PvPPointModel.ModelName);
        pvpPointModel.Reset();

        DamageCalculation.UpdateDamageRate();
        StartCoroutine(this.InitializeStage(objectid, selfteamid, stageid, eventloc, stages, enemymodelid));

    }

    /// <summary>
    /// PvE対戦待機ルームに入室しました。
    /// </summary>
    private void OnRecvStandbyPvERoomInitialize(uint selfobjectid, uint hostobjectid, questid_struct questcode, teaminformation team, uint roomstatus, roomslotdetail_struct[] slot, backgroundparam_struct background, uint startok, playerinformation[] players)
    {
        InternalState = InternalStateType.PvPStandby;
        Logger.Debug(" <= standbyroom_pve_initialize("
            + selfobjectid + "," + hostobjectid + "," + team + "," + roomstatus + "," + slot.Length + ","
            + background.modelid + "," + background.musicid + "," + startok + "," + players.Length + ")");
        this.StopObserveTimeOut();

        // The server's quest id only picks tutorial versus team PvE mode and feeds the room UI.
        // The scene's current quest id is reset to default.
        QuestIdentifier questId = QuestTableHelper.Convert(questcode);
        var isTutorial = QuestTableHelper.IsTutorial(questId);
        GameMainObject.GetInstance().NowBattleMode = isTutorial ? ROOM_TYPE.QUEST_TUTORIAL : ROOM_TYPE.QUEST_TEAM_SELECTED_PVE;
        this.CurrentQuestID = QuestIdentifier.Default;
        HostObjectID = hostobjectid;

        PausePlayerInput(false);
        CharaManager.GetInstance().SelfObjectID = selfobjectid;
        CharaManager.GetInstance().SelfTeamID = 0;
        CharaManager.GetInstance().PauseAllAI();
        ActionPartyManager.GetInstance().CurrentStageID = 0;
        ActionPartyManager.GetInstance().SetMembers(players);

        InitializeRoomCommonData();

        // The room UI shows the inventory's penalty point count in its coin slot.
        StackItemModelInfo continueCoin =
                   StackItemModel.Get().GetInfo(STACKED_ITEM_CODE.PENALTYPOINT);
        MonoInstance<BtlUIMain>.GetInstance().CreateStandbyPvPRoomUI(team.teamguildname, team.teamname, startok, players, (uint)continueCoin.Count, questId);

        ShopModel.Get().TalkType = ClerkTalkType.Pvp;

        this.ChangeRoomStatus((enum_roomstatus)roomstatus);
        this.StartCoroutine(StandbyRoomInitialize(background));
    }

    /// <summary>
    /// 模擬戦待機ルームの初期化処理。
    /// </summary>
    private void OnRecvMockBattleStandbyRoomInitialize(uint selfobjectid, uint hostobjectid, uint roomstatus, teaminformation team, mockbattle_information_struct mockbattleinformation, roomslotdetail_struct[] slot, backgroundparam_struct background, uint startok, playerinformation[] players)
    {
        InternalState = InternalStateType.PvPStandby;
        Logger.Debug(" <= standbyroom_mockbattle_initialize("
            + selfobjectid + "," + hostobjectid + "," + mockbattleinformation + "," + roomstatus + "," + slot.Length + ","
            + background.modelid + "," + background.musicid + "," + startok + "," + players.Length + ")");
        this.StopObserveTimeOut();

        // 模擬戦では不要
        PvPStandbyRound.DeleteModel();

        // Mock battles drop the standby round model and reset the quest id to default.
        GameMainObject.GetInstance().NowBattleMode = ROOM_TYPE.MOCK_BATTLE;
        this.CurrentQuestID = QuestIdentifier.Default;
        HostObjectID = hostobjectid;

        PausePlayerInput(false);
        CharaManager.GetInstance().SelfObjectID = selfobjectid;
        CharaManager.GetInstance().SelfTeamID = 0;
        CharaManager.GetInstance().PauseAllAI();
        ActionPartyManager.GetInstance().CurrentStageID = 0;
        ActionPartyManager.GetInstance().SetMembers(players);

        // Mock battle rooms keep their slot details in the quest room model.
        var roomModel = QuestRoomModel.Get();
        roomModel.IsHelpQuest = false;
        roomModel.OnRecvStandbyRoomUpdateSlotDetails(slot);

        InitializeRoomCommonData();

        StackItemModelInfo continueCoin =
                   StackItemModel.Get().GetInfo(STACKED_ITEM_CODE.PENALTYPOINT);

        MonoInstance<BtlUIMain>.GetInstance().CreateStandbyPvPRoomUI(team.teamguildname, team.teamname, startok, players, (uint)continueCoin.Count, null);

        ShopModel.Get().TalkType = ClerkTalkType.Pvp;

        this.ChangeRoomStatus((enum_roomstatus)roomstatus);
        this.StartCoroutine(StandbyRoomInitialize(background));
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 対人戦待機ルームに入室しました。
    /// </summary>
    ///<param name="roomstatus"></param>
    ///<param name="slot"></param>
    ///-----------------------------------------------------------
    private void OnRecvStandbyPvPRoomInitialize(uint selfobjectid, uint hostobjectid, teaminformation team, uint roomstatus, roomslotdetail_struct[] slot, backgroundparam_struct background, uint startok, playerinformation[] players)
    {
        InternalState = InternalStateType.PvPStandby;
        Logger.Debug(" <= standbyroom_pvp_initialize("
            + selfobjectid + "," + hostobjectid + "," + team + "," + roomstatus + "," + slot.Length + ","
            + background.modelid + "," + background.musicid + "," + startok + "," + players.Length + ")");
        this.StopObserveTimeOut();
        // The PvP room uses the TEAM_SELECTED mode, which QuestInitEnd checks for the respawn
        // rejoin path.
        GameMainObject.GetInstance().NowBattleMode = ROOM_TYPE.TEAM_SELECTED;
        this.CurrentQuestID = QuestIdentifier.Default;
        HostObjectID = hostobjectid;

        PausePlayerInput(false);
        CharaManager.GetInstance().SelfObjectID = selfobjectid;
        CharaManager.GetInstance().SelfTeamID = 0;
        CharaManager.GetInstance().PauseAllAI();
        ActionPartyManager.GetInstance().CurrentStageID = 0;
        ActionPartyManager.GetInstance().SetMembers(players);

        InitializeRoomCommonData();

        StackItemModelInfo continueCoin =
                   StackItemModel.Get().GetInfo(STACKED_ITEM_CODE.PENALTYPOINT);

        MonoInstance<BtlUIMain>.GetInstance().CreateStandbyPvPRoomUI(team.teamguildname, team.teamname, startok, players, (uint)continueCoin.Count, null);

        ShopModel.Get().TalkType = ClerkTalkType.Pvp;

        this.ChangeRoomStatus((enum_roomstatus)roomstatus);
        this.StartCoroutine(StandbyRoomInitialize(background));
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 最初の対戦待機部屋を通知されました。
    /// </summary>
    /// <returns></returns>
    ///----------------------------------------------------------
    private void OnRecvGuildBattleStandbyRoundInitialize(uint guildbattlecode, uint grade, uint guildbattlegrade, uint selfobjectid, teaminformation leftteam, roomslotdetail_struct[] leftslotdetail, teaminformation rightteam, roomslotdetail_struct[] rightslotdetail, playerinformation[] players)
    {
        Logger.Debug(" <= guildbattle_standbyround_initialize");
        // The first round passes the guild battle code and both grades through unchanged.
        OnRecvVSBattleStandbyRoundInitialize(guildbattlecode, grade, guildbattlegrade, selfobjectid, leftteam, leftslotdetail, rightteam, rightslotdetail, players);
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 2ラウンド目以降の対戦待機部屋を通知されました。
    /// </summary>
    /// <returns></returns>
    ///----------------------------------------------------------
    private void OnRecvPvPStandbyRoundInitialize(uint grade, uint selfobjectid, teaminformation leftteam, roomslotdetail_struct[] leftslotdetail, teaminformation rightteam, roomslotdetail_struct[] rightslotdetail, playerinformation[] players)
    {
        Logger.Debug(" <= pvp_standbyround_initialize");
        // Later rounds pass a code of 0, which makes the round non-guild, and the same grade
        // twice.
        OnRecvVSBattleStandbyRoundInitialize(0, grade, grade, selfobjectid, leftteam, leftslotdetail, rightteam, rightslotdetail, players);
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 対戦待機部屋を通知されました。
    /// </summary>
    /// <returns></returns>
    ///----------------------------------------------------------
    private void OnRecvVSBattleStandbyRoundInitialize(
        uint guildbattlecode,
        uint grade,
        uint guildbattlegrade,
        uint selfobjectid,
        teaminformation leftteam,
        roomslotdetail_struct[] leftslotdetail,
        teaminformation rightteam,
        roomslotdetail_struct[] rightslotdetail,
        playerinformation[] players)
    {
        // PvPRoundStandby keeps IsStandbyRoom true but blocks PopPartyMemberInStandby, since this
        // state uses the round window instead.
        InternalState = InternalStateType.PvPRoundStandby;
        Logger.Debug(string.Format("leftteam:TeamId[{0}] potential[{1}] name[{2}] guildname[{3}] allianceid[{4}]", leftteam.teamid, leftteam.team_potential, leftteam.teamname, leftteam.teamguildname, leftteam.guildallianceid));
        Logger.Debug(string.Format("rightteam:TeamId[{0}] potential[{1}] name[{2}] guildname[{3}] allianceid[{4}]", rightteam.teamid, rightteam.team_potential , rightteam.teamname, rightteam.teamguildname, rightteam.guildallianceid));
        for (var index = 0; index < leftslotdetail.Length; index++)
        {
            Logger.Debug("left:Slot[" + index + "](" + leftslotdetail[index].status + ")");
        }
        for (var index = 0; index < rightslotdetail.Length; index++)
        {
            Logger.Debug("right:Slot[" + index + "](" + rightslotdetail[index].status + ")");
        }

        this.StopObserveTimeOut();
        // A nonzero guild battle code marks the round as a guild battle.
        PvPStandbyRound.Myself.Setup(guildbattlecode != 0, selfobjectid, guildbattlegrade, grade, leftteam, leftslotdetail, rightteam, rightslotdetail, players);
        this.StartCoroutine(this.InitializePvPStandbyRound());
    }

    private void OnRecvPvPFailureStarting(uint machingResult)
    {
        Logger.Debug(" <= pvp_failure_starting(" + machingResult + ")");
        // After the player closes the dialog, the round window is closed and request_ready is sent
        // again.
        CommonDialog.Open_Ok(StringTableHelper.GetStringData(57, 4), (result, select_btn, dialog) =>
        {
            dialog.Close();
            StartCoroutine(this.InitializePvPFilure());
        });
    }

    /// <summary>
    /// ギルド戦の待機ルームに入室しました。
    /// </summary>
    private void OnRecvGuildButtleStandbyRoomInitialize(uint selfobjectid, uint hostobjectid, teaminformation team, uint roomstatus, guildbattle_user_information_struct userdata, roomslotdetail_struct[] slot, backgroundparam_struct background, uint startok, playerinformation[] players)
    {
        InternalState = InternalStateType.PvPStandby;
        Logger.Debug(" <= guildbattle_standbyroom_initialize("
            + selfobjectid + "," + hostobjectid + "," + team + "," + roomstatus + "," + slot.Length + ","
            + background.modelid + "," + background.musicid + "," + startok + "," + players.Length + ")");
        this.StopObserveTimeOut();
        GameMainObject.GetInstance().NowBattleMode = ROOM_TYPE.GUILD_BATTLE;
        this.CurrentQuestID = QuestIdentifier.Default;
        HostObjectID = hostobjectid;

        PausePlayerInput(false);
        CharaManager.GetInstance().SelfObjectID = selfobjectid;
        CharaManager.GetInstance().SelfTeamID = 0;
        CharaManager.GetInstance().PauseAllAI();
        ActionPartyManager.GetInstance().CurrentStageID = 0;
        ActionPartyManager.GetInstance().SetMembers(players);

        // Guild battle user info is updated before the room UI is built.
        GuildBattleUserInfoModel.Get().UpdateInfo(ref userdata);

        InitializeRoomCommonData();

        StackItemModelInfo continueCoin =
                   StackItemModel.Get().GetInfo(STACKED_ITEM_CODE.PENALTYPOINT);
        MonoInstance<BtlUIMain>.GetInstance().CreateStandbyPvPRoomUI(team.teamguildname, team.teamname, startok, players, (uint)continueCoin.Count, null);

        ShopModel.Get().TalkType = ClerkTalkType.Pvp;

        this.ChangeRoomStatus((enum_roomstatus)roomstatus);
        this.StartCoroutine(StandbyRoomInitialize(background));
    }

    /// <summary>
    /// 一時退室要求の結果を通知されました。
    /// </summary>
    ///----------------------------------------------------------
    private void OnRecvResponse_Temporary_Leaving(uint result)
    {
        Logger.Debug(" <= response_temporary_leaving(" + result + ")");

        // Success records the leave and goes home. Three known errors each show their own dialog,
        // and other results do nothing.
        enum_result_temporaryleaving ret = (enum_result_temporaryleaving)result;
        switch (ret)
        {
            case enum_result_temporaryleaving.success: // 成功
                TemporaryLeaveModel.Get().BeginTemporaryLeave(CharaManager.GetInstance().SelfObjectID);
                this.GoToHome();
                break;
            case enum_result_temporaryleaving.SLOT_MEMBERS_AVAILABLE:
                CommonDialog.Open_Ok(StringTableHelper.GetStringData(57, 8), null);
                break;
            case enum_result_temporaryleaving.NOT_ROOM_MEMBER: // 自分が部屋のメンバーではないエラー
                CommonDialog.Open_Ok(StringTableHelper.GetStringData(57, 9), null);
                break;
            case enum_result_temporaryleaving.NO_STANDBYROOM_STATUS: // 部屋が待機中でないエラー
                CommonDialog.Open_Ok(StringTableHelper.GetStringData(57, 10), null);
                break;
            default:
                break;
        }
    }

    private void OnRecvResponse_Return_Temporary_Leaving(uint result)
    {
        Logger.Debug(" <= response_return_temporary_leaving(" + result + ")");
        // 戻るのは失敗したらしかたがないので何もしない
    }
    /// <summary>
    /// 部屋のスロット状態が変更されました。
    /// </summary>
    /// <param name="rightslotdetail"></param>
    ///----------------------------------------------------------
    private void OnRecvStandbyroom_Slotdetailchange_Notify(roomslotdetail_struct[] rightslotdetail)
    {
        Logger.Debug(" <= standbyroom_slotdetailchange_notify(" + rightslotdetail.Length + ")");
        // Slot states are logged and then passed to the quest room model.
        for (var index = 0; index < rightslotdetail.Length; index++)
        {
            Logger.Debug("Slot[" + index + "](" + rightslotdetail[index].status + ")");
        }

        // クエスト待機画面へ通知する。
        QuestRoomModel.Get().OnRecvStandbyRoomUpdateSlotDetails(rightslotdetail);
    }

    ///----------------------------------------------------------
    /// <summary>
    /// サーバーから帰ってきたゲーム開始エラー
    /// </summary>
    ///----------------------------------------------------------
    private void OnRecvStandbyRoomResponseGameStartFailure(uint result)
    {
        Logger.Debug(" <= standbyroom_response_game_start_failuer(" + result + ")");
        // Only two failure codes are handled, both ending at home after the dialog; others are
        // only logged.
        enum_quest_start_result result_type = (enum_quest_start_result)result;
        switch (result_type)
        {
            case enum_quest_start_result.ERROR_NUMBER_OF_QUEST_COUNT:
                CommonDialog.Open_Ok(StringTableHelper.GetStringData(57, 13), (_result, select_btn, dialog) => { GoToHome(); });
                break;
            case enum_quest_start_result.GUILDLEADER_DISBAND:
                CommonDialog.Open_Ok(StringTableHelper.GetStringData(57, 19), (_result, select_btn, dialog) => { GoToHome(); });
                break;
        }
    }

    private IEnumerator InitializePvPFilure()
    {
        // Shows loading, closes the round window, sends request_ready again, then hides loading.
        yield return StartCoroutine(DispBattleLoading());

        WindowManager.Close(Window.WindowIndex.StandbyPvPRoundUI);
        SendRequestReady();

        yield return this.StartCoroutine(HideBattleLoading());
    }

    /// <summary>
    /// 対人戦待機ルーム初期化処理.
    /// </summary>
    /// <returns></returns>
    private IEnumerator InitializePvPStandbyRound()
    {
        // 必要なリソースがサーバーから通信されるので不要なリソース（攻撃エフェクトや死亡済みキャラクター）をすべて消します
        CharaManager.GetInstance().DeleteAllCharacter();
        // Characters, wrecks and block resources from the last round are removed first.
        CharaManager.GetInstance().DeleteAllWreck();
        BlockManager.GetInstance().DestroyAllResources();

        // 模擬戦から帰る際にもう一度対戦ルームに飛ぶが、
        // その際に模擬戦の待機画面を一度消す必要があるためここで削除する。
        if (GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.MOCK_BATTLE)
        {
            // Coming back from a mock battle, its room UI and stage are removed before the round
            // window is built.
            MonoInstance<BtlUIMain>.GetInstance().DestroyStandbyRoomUI();
            StageManager.GetInstance().DestroyStageData();
        }

        Game.NewResources.ResourcesManager.ReleaseAllResources();

        // 待機ルームデータ初期化.
        UIBtlStandbyRound ui = null;
        // The round model is refreshed once the window exists. The coroutine then waits for the
        // window, its background load (the guild variant for guild battles) and any remaining
        // loading.
        WindowManager.PerformedToCreateAndWindow<UIBtlStandbyRound>((UIBtlStandbyRound window) =>
        {
            window.Open();
            PvPStandbyRound.Myself.Refresh();
            ui = window;
        }, Window.WindowIndex.StandbyPvPRoundUI);

        // 作成完了待ち
        while (ui == null)
        {
            yield return null;
        }

        IEnumerator loadwait = ui.LoadBackGround(GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.GUILD_BATTLE);
        while (loadwait.MoveNext()) { yield return null; }

        // ロード待ち
        while (ui.IsLoadingNow())
        {
            yield return null;
        }

        // The first arrival finishes the scene transition; later ones hide loading and fade in.
        if (!SceneManager.IsSceneChangeFinished())
        {
            SceneManager.RequestLoadFinish();
        }
        else
        {
            yield return this.StartCoroutine(BattleScene.HideBattleLoading());
            yield return StartCoroutine(FadeManager.FadeInAndWait());
        }

        NetworkManager nwmgr = NetworkManager.GetInstance();
        // end_pvp_standbyround_initialize is sent only when a sender exists.
        if (nwmgr != null && nwmgr.GetSender() != null)
        {
            Logger.Debug(" => end_pvp_standbyround_initialize()");
            nwmgr.GetSender().Sendend_pvp_standbyround_initialize(0);
        }
    }
    #endregion
}
