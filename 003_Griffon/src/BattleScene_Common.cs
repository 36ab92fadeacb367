/*
 * Holds the stage loading path shared by quest and versus battles. recv_quest_stage_initialize and
 * the versus initializers start InitializeStage. InitializeStage tears down the room, fetches
 * party, NPC and object parameters one at a time through the IsWaitRecvProtocol flag, loads stage,
 * block and mob assets, creates the party with CreatePlayers, and sends end_initialize. The game,
 * round or join start notices then enter the matching start coroutine, which sets the playing
 * state and hands off to QuestInitEnd. OnLoadError is the error callback given to each loader.
 */
using GriffonData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

using Solleren.Griffon.Network;
using Griffon;
using Griffon.mission_protocol;
using Game.Action;
using Game.Blocks;
using Game.Stage;
using Game.NewResources;
using Griffon.Models;


/// <summary>
/// バトルの共通
/// </summary>
public partial class BattleScene : MonoInstance<BattleScene>
{
    ///--------------------------------------------------------
    /// <summary>
    /// ロードエラー時の処理.
    /// </summary>
    ///--------------------------------------------------------
    private void OnLoadError(string msg)
    {
        // Hands the message to NetworkManager when it exists; without one the scene goes home.
        Logger.Error("OnLoadError:" + msg);
        NetworkManager nm = NetworkManager.GetInstance();
        if (nm != null)
        {
            nm.OnLoadError(msg);
        }
        else
        {
            this.GoToHome();
        }
    }

    ///-----------------------------------------------------------
    /// <summary>
    /// ステージ・クエストのキャラクターを生成します
    /// </summary>
    /// <param name="onError"></param>
    /// <returns></returns>
    private IEnumerator CreatePlayers(System.Action<string> onError)
    {
        Logger.Debug("CreatePlayers()");

        // Object ids are copied first, so member list changes during the yields below cannot break
        // the loops. Members gone by then are skipped.
        int len = ActionPartyManager.GetInstance().Members.Count;
        uint[] ids = new uint[ActionPartyManager.GetInstance().Members.Count];
        for (int i = 0; i < len; ++i)
        {
            ids[i] = ActionPartyManager.GetInstance().Members[i].PlayerInfo.objectid;
        }
        foreach (uint id in ids)
        {
            ActionPartyManager.MemberInfo member = ActionPartyManager.GetInstance().GetMember(id);
            if (member == null)
            {
                continue;
            }
            // Characters that already exist are not loaded again.
            if (CharaManager.GetInstance().IsExistCharacter(member.PlayerInfo.objectid)) continue;

            bool isloadwait = true;
            bool isLoadFailed = false;
            // A failed bundle load calls onError with an empty message and ends the whole
            // coroutine, leaving later members uncreated.
            IEnumerator waitLoading = SingletonClass<ResourcesManager>.GetInstance().characterDataloader.LoadCharacterAssetBundle(member.PlayerInfo, (bool result) =>
              {
                  if (!result)
                  {
                      onError(string.Empty);
                      isLoadFailed = true;
                  }

                  isloadwait = false;
              });
            while (waitLoading.MoveNext())
            {
                yield return null;
            }
            if (isLoadFailed)
            {
                yield break;
            }
        }

        // キャラクターのロードが終わったらアニメが不自然にならないように待つ
        while (!SingletonClass<ResourcesManager>.GetInstance().IsDoneLoadAllAssetBundle())
        {
            yield return null;
        }
        // Characters are created only after every bundle has finished. Each is placed at its
        // server position and kept hidden until QuestInitEnd or PopChara shows it.
        foreach (uint id in ids)
        {
            ActionPartyManager.MemberInfo member = ActionPartyManager.GetInstance().GetMember(id);
            if (member == null)
            {
                continue;
            }
            OBJECT_CONTROL_TYPE ctrltype;
            if (CharaManager.IsSelfObjectID(member.PlayerInfo.objectid))
            {
                ctrltype = OBJECT_CONTROL_TYPE.MANUAL;
            }
            else
            {
                ctrltype = OBJECT_CONTROL_TYPE.REMOTE;
            }
            BattleData objData = CharaManager.GetInstance().CreateBattlePlayer(member.PlayerInfo.objectid, member.PlayerInfo, ctrltype, isWaitingRoom: false, isJoin: false);

            CharaManager.GetInstance().ResetTransform(objData.gameObject, ref member.PlayerInfo.baseinfo.position);

            Griffon.Utility.AppearCharachter(objData.gameObject, isAppear: false);

            // Unused assets are unloaded after each character and a frame is yielded, spreading
            // creation over several frames.
            Resources.UnloadUnusedAssets();
            yield return null;
        }

		yield break;
    }

    /// <summary>
    /// UI用のターゲットコアを通知
    /// </summary>
    /// <param name="stageId"></param>
    private void NotifyCreateCore(uint stageId)
    {
        // Registers NPCs whose target marker is the safety spot type as cores in CharaManager and
        // the UI. Stage data must exist for stageId.
        BlockManager.StageData stagedata = BlockManager.GetInstance().GetStageData(stageId);
        // Skips NPCs without a character, so cores listed after them are still registered.
        foreach (npcinformation npc2 in stagedata.npc)
        {
            BattleData npc = CharaManager.GetInstance().GetCharacterData(npc2.objectid);
            if (npc == null)
            {
                continue;
            }
            if (npc.TargetMarker == enum_objecttype.OBJECTTYPE_SAFETYSPOT)
            {
                CharaManager.GetInstance().coreList.Add(npc);
                BtlUIMain.NotifyCreateCore(npc);
            }
        }
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 討伐戦開始前状態にゲームスタートを通知されました。
    /// </summary>
    ///----------------------------------------------------------
    private IEnumerator StandbyRoomGameStart(ulong gamestart_time)
    {
        // Quest start: sets QuestPlaying, tells the party the game started, and runs QuestInitEnd
        // as a normal start at the converted server time.
        this.InternalState = InternalStateType.QuestPlaying;
        ActionPartyManager.GetInstance().OnStandbyRoomGameStart();

        yield return this.StartCoroutine(this.QuestInitEnd(GameTime.ConvertFromServer(gamestart_time), false));
    }
    /// <summary>
    /// 対戦部屋でゲームスタートを通知されました。
    /// </summary>
    /// <param name="roundstart_time"></param>
    /// <returns></returns>
    private IEnumerator StandbyRoomRoundStart(ulong roundstart_time, ulong roundend_time)
    {
        // Round start does the same as the quest start, but with PvPPlaying.
        this.InternalState = InternalStateType.PvPPlaying;
        ActionPartyManager.GetInstance().OnStandbyRoomGameStart();

        yield return this.StartCoroutine(this.QuestInitEnd(GameTime.ConvertFromServer(roundstart_time), false));
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 途中参加の場合は、討伐戦開始時間を通知されると狩猟開始前状態へ遷移します。
    /// </summary>
    ///----------------------------------------------------------
    private IEnumerator JoinActionGameStart(ulong gamestart_time)
    {
        // The playing state follows the quest style flag; QuestInitEnd then runs in
        // join-in-progress mode.
        if (GameMainObject.GetInstance().IsQuestStyleMode)
        {
            this.InternalState = InternalStateType.QuestPlaying;
        }
        else
        {
            this.InternalState = InternalStateType.PvPPlaying;
        }
        ActionPartyManager.GetInstance().OnStandbyRoomGameStart();

        yield return this.StartCoroutine(this.QuestInitEnd(GameTime.ConvertFromServer(gamestart_time), true));
    }

    ///----------------------------------------------------------
    /// <summary>
    /// クエスト開始時におこなう初期化処理.
    /// </summary>
    ///----------------------------------------------------------
    public void recv_quest_stage_initialize(uint objectid, uint selfteamid, questid_struct quest, uint stageid, eventlocation[] eventloc, stage_information[] stages, uint[] enemymodelid)
    {
        Logger.Debug(" <= quest_stage_initialize("
            + objectid + "," + selfteamid + "," + quest.master_quest_code + "," + stageid + "," + eventloc.Length + "," + stages.Length + "," + enemymodelid.Length + ")");
        // The server has answered, so the loading watchdog stops.
        this.StopObserveTimeOut();
        this.CurrentQuestID = QuestTableHelper.Convert(quest);

        // StageInitializing makes IsStandbyRoom false, so members popped from now on go through
        // PopPartyMemberInStage.
        this.InternalState = InternalStateType.StageInitializing;
        GameMainObject.GetInstance().NowBattleMode = ROOM_TYPE.QUEST;
        PausePlayerInput(true);

        // The damage rate is refreshed before the stage loads.
        DamageCalculation.UpdateDamageRate();
        StartCoroutine(this.InitializeStage(objectid, selfteamid, stageid, eventloc, stages, enemymodelid));
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 討伐戦開始前状態にシーン入室時情報を通知されました。
    /// 
    /// 次の送信プロトコル終了はrequest_party_paramです。
    /// </summary>
    ///----------------------------------------------------------
    private IEnumerator InitializeStage(
        uint objectid,
        uint selfteamid,
        uint stageid,
        eventlocation[] eventloc,
        stage_information[] stages,
        uint[] enemymodelid)
    {
        Logger.Debug("InitializeStage(" + objectid + "," + selfteamid + "," + stageid + "," + eventloc.Length + "," + stages.Length + "," + enemymodelid.Length + ")");
        UIBtlStandbyRoundLoading pvpStandbyLoading = null;

        // With the PvP round loading screen, the fade-out starts only after the window exists and
        // has had a frame. Otherwise there is a plain fade-out followed by the battle loading
        // window.
        if (BtlUIMain.IsShowPvPStandbyLoading)
        {
            WindowManager.PerformedToCreateAndWindow<UIBtlStandbyRoundLoading>((UIBtlStandbyRoundLoading window) =>
            {
                pvpStandbyLoading = window;
                pvpStandbyLoading.Setup();
            }, Window.WindowIndex.StandbyPvPRoundLoadingUI);

            while (pvpStandbyLoading == null)
            {
                yield return null;
            }
            yield return null;

            yield return StartCoroutine(FadeManager.FadeOutAndWait());
            pvpStandbyLoading.Open();
        }
        else
        {
            yield return StartCoroutine(FadeManager.FadeOutAndWait());
        }

        // A created PvP window is opened and faded in. The battle loading window is added only if
        // the PvP flag was turned off in the meantime.
        if (pvpStandbyLoading != null)
        {
            pvpStandbyLoading.Open();
            if (!BtlUIMain.IsShowPvPStandbyLoading)
            {
                yield return StartCoroutine(DispBattleLoading());
            }

            yield return StartCoroutine(FadeManager.FadeInAndWait());
        }
        else
        {
            yield return StartCoroutine(DispBattleLoading());
        }

        // Everything from the previous room is removed: characters, wrecks, room UIs, time
        // counters and drop item effects.
        CharaManager.GetInstance().DeleteAllCharacter();
        CharaManager.GetInstance().DeleteAllWreck();
        MonoInstance<BtlUIMain>.GetInstance().DestroyStandbyRoomUI();
        WindowManager.Delete(Window.WindowIndex.StandbyPvPRoundUI);
        BattleTimeLimit.ClearQuestTimeCounter();

        this.effectRoot.DestroyDropItemEffects();

        ResourcesManager.GetInstance().OnInitializeStage();
        QuestRoomModel.Get().OnInitializeStage();

        // A half-second wait precedes the resource release and the creation of the battle UI.
        yield return new UnityEngine.WaitForSeconds(0.5f);

        Game.NewResources.ResourcesManager.ReleaseAllResources();
        MonoInstance<BtlUIMain>.GetInstance().CreateBattleUI();

        // Self and team ids are set before stage information and character creation, so the local
        // player can be told apart later.
        CharaManager.GetInstance().SelfObjectID = objectid;
        CharaManager.GetInstance().SelfTeamID = (int)selfteamid;

        StageManager.GetInstance().SetStageInformation(stages);
        BlockManager.GetInstance().SetStageInformation(stages);
        BlockManager.GetInstance().InitEventLocation(eventloc);

        // リソースをロードする前にStage情報を取得する.
        Logger.Debug(" => send_request_party_param");
        // Sends request_party_param and polls until recv_response_party_param clears the flag.
        this.IsWaitRecvProtocol = true;
        // Debug時本番鯖なしではエラーとなるので、SenderCLは使わない
        NetworkManager nm = NetworkManager.GetInstance();
        if (nm != null && nm.GetSender() != null)
        {
            nm.GetSender().Sendrequest_party_param(0);
        }
        while (this.IsWaitRecvProtocol)
        {
            yield return null;
        }

        // 開始ステージのStageDataを取得する.
        BlockManager.StageData sd = BlockManager.GetInstance().StageDatas.Find(
            (obj) => obj.stage.stage_noid == stageid
        );
        // The start stage's NPC and object parameters are fetched the same way, one request at a
        // time. A missing start stage is logged and both requests are skipped.
        if (sd != null)
        {
            // リソースをロードする前にStage情報を取得する.
            Logger.Debug(" => request_npc_param(" + sd.stage.stage_noid + ")");
            this.IsWaitRecvProtocol = true;

            // Debug時本番鯖なしではエラーとなるので、SenderCLは使わない
            if (nm != null && nm.GetSender() != null)
            {
                nm.GetSender().Sendrequest_npc_param(sd.stage.stage_noid);
            }

            while (this.IsWaitRecvProtocol) { yield return null; }

            // リソースをロードする前にStage情報を取得する.
            Logger.Debug(" => request_object_param(" + sd.stage.stage_noid + ")");
            this.IsWaitRecvProtocol = true;

            // Debug時本番鯖なしではエラーとなるので、SenderCLは使わない
            if (nm != null && nm.GetSender() != null)
            {
                nm.GetSender().Sendrequest_object_param(sd.stage.stage_noid);
            }

            while (this.IsWaitRecvProtocol) { yield return null; }

        }
        else
        {
            Logger.Error("Start StageData " + stageid + " nof found!");
        }

        // AI stays paused throughout loading.
        CharaManager.GetInstance().PauseAllAI();

        // Stage data, blocks and mob bundles load in that order, each followed by one frame.
        yield return StartCoroutine(StageManager.GetInstance().ReloadStagetData((int)stageid, this.OnLoadError));
        yield return null;

        yield return StartCoroutine(BlockManager.GetInstance().InitStage(stageid, this.OnLoadError));
        yield return null;

        yield return StartCoroutine(SingletonClass<ResourcesManager>.GetInstance().characterDataloader.LoadBattleEntryMobAssetBundle(enemymodelid, this.OnLoadError));
        yield return null;

        // The party is told the start stage before characters are created.
        ActionPartyManager.GetInstance().OnInitializeStage(stageid);
        yield return StartCoroutine(this.CreatePlayers(this.OnLoadError));

        CharaManager.GetInstance().SetPlayerLayer();
        CharaManager.GetInstance().SetMobLayer();

        // Cores, markers and equip effects need the created characters, so they follow
        // CreatePlayers.
        this.NotifyCreateCore(stageid);
        CharaManager.GetInstance().AddSelfMarker();
        CharaManager.GetInstance().AddPvpEnemyMarker();

        CharaManager.GetInstance().AddEquipEffect();

        PathFindingManager.GetInstance().InitializeManager();
        // Only the quest tutorial mode loads the tutorial event control, stepped by hand.
        if (GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.QUEST_TUTORIAL)
        {
            IEnumerator waitLoad = BattleTutorialEventController.CreateControl();
            while (waitLoad.MoveNext()) { yield return null; }
        }

        // 読み込み終了通知.
        Logger.Debug(" => send_end_initialize");
        // Debug時本番鯖なしではエラーとなるので、SenderCLは使わない
        nm = NetworkManager.GetInstance();
        // Sends end_initialize once everything is loaded. The server's game or round start notice
        // then leads into QuestInitEnd.
        if (nm != null && nm.GetSender() != null)
        {
            nm.GetSender().end_initialize(0);
        }
        SoundManager.PlayStateBGM((int)stageid);
        yield return null;
        // シーンロード中にロードしたリソースを破棄する
        Game.NewResources.ResourcesManager.ReleaseAllResources();

        // イベント演出をコール.
        EventTriggerExtensions.Event_Battle_QuestStart(new EventTrigger());

        yield break;
    }
}
