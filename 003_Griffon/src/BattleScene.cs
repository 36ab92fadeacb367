/*
 * Runs the client battle scene from start to end. It connects server protocol events to handlers,
 * builds and tears down stages and waiting rooms, spawns characters, and sends results to the UI.
 * Most handlers log, update the party, block or character managers, and then start a coroutine.
 * That coroutine sequences fades, loading windows, asset loads and server handshakes over several
 * frames. A request/response wait uses the shared IsWaitRecvProtocol flag: a coroutine sets it,
 * sends, and polls until a response handler clears it. InternalState and m_switchStageStarted
 * decide which handlers act. Start begins BattleInitialization, which subscribes the receivers
 * that OnDestroy removes.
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
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using GriffonData;
using Griffon.Models;

public partial class BattleScene : MonoInstance<BattleScene>
{

    //-------------------------------------------------------------
    // 
    //  接続先変更用
    // 
    //-------------------------------------------------------------
    private string connectionChangeHost;		// 接続先ホスト
    /// <summary>
    /// Set by OnRecvResponseConnectionChange and read by ChangeConnection after the old connection
    /// has dropped. The server's uint port is truncated to ushort when stored.
    /// </summary>
    private ushort connectionChangePort;		// 接続先ポート番号

    // 待機ルームの状態
    private enum_roomstatus roomStatus;

    // キャラクター切り替え要求で送信したスロット番号
    private int sendSlotIndex = -1;

    /// <summary>
    /// Raised from recv_pop_npc after BlockManager has handled the same NPC array, so listeners see
    /// the state after the pop. The event is null when nobody subscribes, which is why the raise is
    /// guarded.
    /// </summary>
    public event Action<npcinformation[]> OnPopNPC;

    /// <summary>
    /// 待機ルームのホストのオブジェクトID
    /// </summary>
    public UInt32 HostObjectID { get; set; }

    /// <summary>
    /// 特殊演出スクリプト管理
    /// </summary>
    public BattleEventController battleEventController { get; private set; }

    /// <summary>
    /// クエストID
    /// </summary>
    private GriffonData.QuestIdentifier CurrentQuestID
    {
        // Not stored in the scene. It reads and writes the quest id held in the shared user web
        // room info, so a value set here is visible to every other reader of that model.
        get { return UserInfoModel.Get().WebRoomInfo.MasterQuestId; }
        set { UserInfoModel.Get().WebRoomInfo.MasterQuestId = value; }
    }

    /// <summary>
    /// Looked up on every access instead of cached. Subscriptions therefore go to whatever
    /// dispatcher NetworkManager holds at that moment, and the Setup and Remove calls must reach
    /// the same dispatcher for unsubscribing to work.
    /// </summary>
    private DispatcherClient Receiver { get { return NetworkManager.GetInstance().GetReceiver(); } }

    ///----------------------------------------------------------
    /// <summary>
    /// 戦闘に使う通信プロトコル一括処理クラスインスタンス.
    /// </summary>
    ///----------------------------------------------------------
    public BattleObjectProtocolBundle battleObjectProtocolBandle
    { get; private set; }

    ///----------------------------------------------------------
    /// <summary>
    /// 戦闘終了。報酬ウィンドウの表示準備です。
    /// </summary>
    ///----------------------------------------------------------
    public void OnResultFinish(bool requestGotoHome)
    {
        // Shares its body with OnBattleFinish, which passes false. Passing true here sends the
        // player home once the finish event completes, instead of preparing the waiting room.
        _OnBattleFinish(requestGotoHome);
    }

    /// <summary>
    /// Resets the cooldown of every listed skill id on the local character only. The whole message
    /// is ignored while no self character exists, for example during stage loading.
    /// </summary>
    private void recv_update_skill_cooltime(skill_cooltime_struct[] skills)
    {
        BattleData selfData = CharaManager.GetInstance().SelfObject;
        if (selfData != null)
        {
            foreach (skill_cooltime_struct skill in skills)
            {
                selfData.ResetCoolTime(skill.skillid);
            }
        }
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 戦闘開始待ち状態得、時間同期を通知されました。
    /// </summary>
    ///----------------------------------------------------------
    private void OnRecvStandbyRoomGameStart(ulong gamestart_time, ulong gameend_time, string eventScriptName, ulong eventstarttime, ulong eventendtime)
    {
        Logger.Debug(" <= standbyroom_game_start(" + gamestart_time + ":" + gameend_time + ":file=" + eventScriptName + ":starttime=" + eventstarttime + ":endtime=" + eventendtime + ")");
        SingletonClass<Analytics>.GetInstance().NotifyAcceptQuest(this.CurrentQuestID.code);

        // The quest mode is set before the UI is built, so later mode checks in join and init code
        // take the quest branch.
        GameMainObject.GetInstance().NowBattleMode = ROOM_TYPE.QUEST;

        MonoInstance<BtlUIMain>.GetInstance().CreateQuestBattleUI();

        // With a start event script, the battle clock and the stage start are delayed until the
        // event controller reports the event finished. Without a script, both start at once. In
        // both cases UpdateBattleTime gets an end time of 0.
        if (!string.IsNullOrEmpty(eventScriptName))
        {
            StartCoroutine(battleEventController.CreateAndWaitEndBattleStartEvent(eventScriptName, eventstarttime, eventendtime,
                () =>
                {
                    this.StartCoroutine(UpdateBattleTime(gamestart_time, 0));
                    this.StartCoroutine(this.StandbyRoomGameStart(gamestart_time));
                }));
        }
        else
        {
            this.StartCoroutine(UpdateBattleTime(gamestart_time, 0));
            this.StartCoroutine(this.StandbyRoomGameStart(gamestart_time));
        }
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 対戦ラウンドの開始を通知されました。
    /// </summary>
    ///----------------------------------------------------------
    private void OnRecvStandbyRoomRoundStart(ulong roundstart_time, ulong roundend_time)
    {
        Logger.Debug(" <= standbyroom_round_start(" + roundstart_time + "," + roundend_time + ")");
        // The previous round's accolade window is removed before the PvP battle UI for the new
        // round is built.
        WindowManager.Delete(Window.WindowIndex.PvPRoundAccolade);

        MonoInstance<BtlUIMain>.GetInstance().CreatePvPBattleUI();

        // Unlike the quest game start, the round end time is passed here, so the shared battle
        // clock knows when this round times out.
        this.StartCoroutine(UpdateBattleTime(roundstart_time, roundend_time));

        this.StartCoroutine(this.StandbyRoomRoundStart(roundstart_time, roundend_time));
    }

    /// <summary>
    /// 開始待ち前状態にパーティメンバ情報を通知されました。
    /// </summary>
    /// <param name="master"></param>
    /// <param name="partymembers"></param>
    public void recv_response_party_param(uint master, playerinformation[] partymembers)
    {
        Logger.Debug(" <= response_party_param(" + master + "," + partymembers.Length + ")");
        ActionPartyManager.GetInstance().SetMembers(partymembers);

        // Clearing the flag releases InitializeStage, which sent request_party_param and is
        // polling IsWaitRecvProtocol every frame.
        this.IsWaitRecvProtocol = false;
    }

    public void recv_response_npc_param(uint stageid, npcinformation[] npcmember)
    {
        Logger.Debug(" <= response_npc_param(" + stageid + "," + npcmember.Length + ")");
        BlockManager.GetInstance().InitNpcInformation(stageid, npcmember);

        // Releases InitializeStage after its request_npc_param, so it can go on to the object
        // parameter request.
        this.IsWaitRecvProtocol = false;
    }

    public void recv_response_object_param(uint stageid, objectinformation[] objects)
    {
        Logger.Debug(" <= response_object_param(" + stageid + "," + objects.Length + ")");
        BlockManager.GetInstance().InitObjectInformation(stageid, objects);

        // Releases InitializeStage after request_object_param, letting it start loading the stage
        // data.
        this.IsWaitRecvProtocol = false;
    }

    /// <summary>
    /// Unlike the other response handlers, this one leaves IsWaitRecvProtocol untouched, so no
    /// coroutine can wait on an event location reply.
    /// </summary>
    private void OnRecvResponseEventLocationParam(eventlocation[] eventloc)
    {
        Logger.Debug(" <= response_eventlocation_param(" + eventloc.Length + ")");
        BlockManager.GetInstance().UpdateEventLocation(eventloc);
    }


    /// <summary>
    /// 討伐戦開始前状態にシーン入室時情報を通知されました。
    /// </summary>
    /// <param name="requeststageid"></param>
    /// <param name="members"></param>
    /// <param name="npcmember"></param>
    /// <param name="objects"></param>
    /// <param name="locations"></param>
    public void recv_response_stage_param(uint requeststageid, playerinformation[] members, npcinformation[] npcmember, objectinformation[] objects, eventlocation[] locations)
    {
        Logger.Debug(" <= response_stage_param(" + requeststageid + "," + members.Length + "," + npcmember.Length + "," + objects.Length + "," + locations.Length + ")");

        foreach (npcinformation npcinfo in npcmember)
        {
            Logger.Debug(" - id(" + npcinfo.objectid + ")hp(" + npcinfo.baseinfo.hp + ")");
        }

        // Answers the request_stage_param sent from StageChangeBegin. Party members are updated
        // rather than replaced, while NPCs, objects and event locations are initialized for the
        // requested stage.
        ActionPartyManager.GetInstance().UpdateMembers(requeststageid, members);
        BlockManager.GetInstance().InitNpcInformation(requeststageid, npcmember);
        BlockManager.GetInstance().InitObjectInformation(requeststageid, objects);
        BlockManager.GetInstance().InitEventLocation(locations);

        // Releases StageChangeBegin, which waits on this flag before it builds the stage blocks.
        this.IsWaitRecvProtocol = false;
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 狩猟中で新キャラが参加しました.
    /// </summary>
    /// <param name="invitetime"></param>
    /// <param name="joinstageid"></param>
    /// <param name="newmember"></param>
    ///----------------------------------------------------------
    private void OnRecvInviteNewMember(ulong invitetime, uint joinstageid, playerinformation newmember)
    {
        Logger.Debug(" <= invite_newmember(" + invitetime + "," + joinstageid + "," + newmember + ")");
        // The member is added inside a coroutine so it can wait until the server's invite time is
        // reached on the local game clock.
        this.StartCoroutine(this.InviteNewMember(invitetime, joinstageid, newmember));
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 狩猟中で新キャラが参加しました.
    /// </summary>
    /// <param name="inviteTime"></param>
    /// <param name="joinStageID"></param>
    /// <param name="newmember"></param>
    /// <returns></returns>
    ///----------------------------------------------------------
    private IEnumerator InviteNewMember(ulong inviteTime, uint joinStageID, playerinformation newmember)
    {
        // Converts the server time to a GameTime and polls once per frame. If the time has already
        // passed, the loop exits at once and the member is added in the same frame as the message.
        GameTime time = GameTime.ConvertFromServer(inviteTime);
        while (GameTime.Now < time)
        {
            yield return null;
        }

        // The member is registered even when it joins a different stage, so party lists stay
        // complete. Only a join into the current stage goes on to spawn and pop a character.
        ActionPartyManager.GetInstance().AddMember(ref newmember, joinStageID);

        if (ActionPartyManager.GetInstance().CurrentStageID != joinStageID)
        {
            yield break;
        }

        // Starts the member in the current stage at its server position, then looks up the created
        // character and runs the appearance effect for it.
        ActionPartyManager.GetInstance().OnCallGameStart(newmember.objectid, joinStageID, newmember.baseinfo.position);

        BattleData chara = CharaManager.GetInstance().GetCharacterData(newmember.objectid);
        this.StartCoroutine(this.PopChara(chara));
    }

    /// <summary>
    /// 狩猟受付前でクエスト受付者キャラ以外の入室情報を通知されました。
    /// </summary>
    /// <param name="invitetime"></param>
    /// <param name="queststart_time"></param>
    /// <param name="questend_time"></param>
    /// <param name="targetstageid"></param>
    /// <param name="equivalence_stage_partymembers"></param>
    /// <param name="different_stage_partymembers"></param>
    /// <param name="npcmember"></param>
    /// <param name="objects"></param>
    /// <param name="locations"></param>
    private void OnRecvJoinActionGameStart(ulong invitetime, ulong queststart_time, ulong questend_time, uint targetstageid, playerinformation[] equivalence_stage_partymembers, playerinformation[] different_stage_partymembers, npcinformation[] npcmember, objectinformation[] objects, eventlocation[] locations)
    {
        Logger.Debug(" <= join_action_game_start(" + invitetime + "," + queststart_time + "," + questend_time + "," + targetstageid + "," + equivalence_stage_partymembers.Length + "," + different_stage_partymembers.Length + "," + npcmember.Length + "," + objects.Length + "," + locations.Length + ")");

        // Uses the battle mode set by the earlier stage initialize handler to choose between the
        // quest and the PvP battle UI.
        if (GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.QUEST)
        {
            MonoInstance<BtlUIMain>.GetInstance().CreateQuestBattleUI();
        }
        else
        {
            MonoInstance<BtlUIMain>.GetInstance().CreatePvPBattleUI();
        }

        // Members in the joined stage are recorded under targetstageid. Members elsewhere are all
        // recorded, and moved, under uint.MaxValue rather than their real stage.
        ActionPartyManager.GetInstance().CurrentStageID = targetstageid;
        ActionPartyManager.GetInstance().UpdateMembers(targetstageid, equivalence_stage_partymembers);
        ActionPartyManager.GetInstance().UpdateMembers(uint.MaxValue, different_stage_partymembers);
        BlockManager.GetInstance().UpdateNpcInformation(targetstageid, npcmember);
        BlockManager.GetInstance().UpdateObjectInformation(targetstageid, objects);
        BlockManager.GetInstance().UpdateEventLocation(locations);

        foreach (playerinformation player in equivalence_stage_partymembers)
        {
            ActionPartyManager.GetInstance().OnStageMove(player.objectid, targetstageid, player.baseinfo.position);
        }

        foreach (playerinformation player in different_stage_partymembers)
        {
            ActionPartyManager.GetInstance().OnStageMove(player.objectid, uint.MaxValue, player.baseinfo.position);
        }

        // Starts the clock from the quest start time, then runs JoinActionGameStart, which enters
        // QuestInitEnd in join-in-progress mode.
        this.StartCoroutine(this.UpdateBattleTime(queststart_time, questend_time));
        this.StartCoroutine(this.JoinActionGameStart(invitetime));
    }

    //----------------------------------------------------------
    /// <summary>
    /// 対人戦で復活した際の討伐戦開始処理
    /// </summary>
    //----------------------------------------------------------
    private void OnRecvPvPJoinActionGameStart(ulong invitetime, ulong questend_time, uint targetstageid, playerinformation[] equivalence_stage_partymembers, npcinformation[] npcmember, objectinformation[] objects, eventlocation[] locations, respawn_param_struct respawn_param)
    {
        // Reuses the join path with a start time of 0 and no other-stage members. The respawn
        // parameters restart the local respawn flow only when they belong to this client's
        // character.
        this.OnRecvJoinActionGameStart(invitetime, 0, questend_time, targetstageid, equivalence_stage_partymembers, new playerinformation[0], npcmember, objects, locations);
        if (CharaManager.IsSelfObjectID(respawn_param.playerobjectid))
        {
            this.OnPlayerDiePvP(ref respawn_param);
        }
    }

    public void recv_call_game_ai(uint stageid, npcinformation[] npc)
    {
        Logger.Debug(" <= call_game_ai(" + stageid + ")");
        // The stage id is only logged; BlockManager receives just the NPC list.
        BlockManager.GetInstance().SetAiNpc(npc);
    }

    public void recv_call_game_mercenary_ai(playerinformation a_mercenaries)
    {
        Logger.Debug(" <= call_game_mercenary_ai(" + a_mercenaries.personaldata.name + ")");
        // Forwards the mercenary AI assignment to the party manager unchanged.
        ActionPartyManager.GetInstance().recv_call_game_mercenary_ai(a_mercenaries);
    }

    public void recv_stage_move(uint objectid, uint targetstageid, vector2_xz_direction position, string eventScriptName, ulong eventstarttime, ulong eventendtime)
    {
        Logger.Debug(" <= stage_move(" + objectid + "," + targetstageid + "," + position.x + "," + position.z + "," + position.direction + ":" + eventScriptName + ":" + eventendtime + ":" + eventendtime + ")");
        // The option menu is closed for every move notice, including moves by other players.
        WindowManager.Close(Window.WindowIndex.BattleOptionMenu);
        ActionPartyManager.GetInstance().OnStageMove(objectid, targetstageid, position);

        // Only the local character triggers a stage switch. The position is stored first because
        // StageChangeBegin reads it after several yields, both to record the move and to place the
        // character.
        if (CharaManager.IsSelfObjectID(objectid))
        {
            m_switchStagePosition = position;
            this.OnStageSwitch(targetstageid, eventScriptName, eventstarttime);
        }
    }

    public void recv_dead_playercharacter(uint playerobjectid, uint continuetype, respawn_param_struct respawanparam, ulong no_penalty_limit, ulong penalty_limit)
    {
        Logger.Debug(" <= dead_playercharacter(" + playerobjectid + ",coin:" + respawanparam.coinnum + ",stone:" + respawanparam.stone + ",need_stone:" + respawanparam.respawn_need_stone + ")");
        // Deaths of other players are only logged. For the local player, the raw continuetype is
        // cast to CONTINUE_TYPE, and the coin and stone counts go to the continue dialog.
        if (CharaManager.IsSelfObjectID(playerobjectid))
        {
            this.OnPlayerDie((CONTINUE_TYPE)continuetype, respawanparam.coinnum, respawanparam.stone, respawanparam.respawn_need_stone, no_penalty_limit, penalty_limit);
        }
    }

    private void OnRecvPvPDeadPlayerCharacter(respawn_param_struct respawn_param, uint killingobjectid)
    {
        Logger.Debug(" <= pvp_dead_playercharacter(" + respawn_param.playerobjectid + ")");
        // Only the local character's death starts the respawn flow; killingobjectid is not used
        // here.
        if (CharaManager.IsSelfObjectID(respawn_param.playerobjectid))
        {
            this.OnPlayerDiePvP(ref respawn_param);
        }
    }

    private void OnRecvResponseRespawn(playerinformation respawnplayer, uint resetposition, respawn_practitioner_struct practitioner)
    {
        Logger.Debug(" <= responce_respawn(" + respawnplayer.objectid + ")");

        // Only the local player's respawn updates PvPRespawnModel; respawns of others need no
        // action here.
        if (CharaManager.IsSelfObjectID(respawnplayer.objectid))
        {
            PvPRespawnModel.Myself.OnRespawn();
        }
    }

    private void recv_eventrect_status_change(eventlocation[] eventloc)
    {
        Logger.Debug(" <= eventrect_status_change(" + eventloc.Length + ")");
        // BlockManager applies the new state to each listed event rectangle.
        BlockManager.GetInstance().ChangeEventState(eventloc, false);
    }

    private void recv_pop_npc(npcinformation[] npc)
    {
        Logger.Debug(" <= pop_npc(" + npc.Length + ")");
        // BlockManager handles the NPCs before OnPopNPC subscribers see them.
        BlockManager.GetInstance().OnPopNpc(npc);

        // 表示タイミング同期テストのため、イベントを公開
        if (OnPopNPC != null)
        {
            OnPopNPC(npc);
        }
    }

	private void recv_action_notify(uint attacker_object_id, uint skillid, uint action_id, vector2_xz_direction position, uint abnormal_status_flag, battle_condition_struct[] battlecondition)
    {
        // Only action ids 17 and 100 create an effect here. Once loaded, it is placed at the
        // notified x,z on the ground plane at y 0. Every action id is logged after the switch.
        switch (action_id)
        {
            case 17U:
            case 100U:
                EffectLoadNotification notify = new EffectLoadNotification(this.effectOwner);
                notify.OnResultGameObject =
                    (fx) =>
                    {
                        fx.transform.position = new Vector3(position.x, 0, position.z);
                    };
                this.effectRoot.CreateEffect(80000043, false, notify);
                break;
            default:
                break;
        }
        Logger.Debug(" <= action_notify(" + attacker_object_id + "," + action_id + ")");
    }

    private void recv_attack_notify(attack_param_struct[] data)
    {
        foreach (attack_param_struct obj in data)
        {
            // Each attack entry is handled on its own, and only the DEC_NORMAL slot of its damage
            // array reaches the log.
            _attack_notify(obj.objectid, obj.skillactionid, obj.position, obj.targetobjectid, obj.damage[(int)EDamageType.DEC_NORMAL], obj.abnormal_status_flag);
        }
    }

    private void _attack_notify(uint attacker_object_id, uint attack_id, vector2_xz_direction damage_pos, uint damage_object_id, uint damage, uint abnormal_flag)
    {
        Logger.Debug(" <= attack_notify(" + attacker_object_id + "," + damage_object_id + ")");

        BattleData attackerData = CharaManager.GetInstance().GetCharacterData(attacker_object_id);
        BattleData damageData = CharaManager.GetInstance().GetCharacterData(damage_object_id);
        // A missing target stops processing of this entry. A missing attacker still produces a log
        // line, but as an error, with "(null)" in place of the attacker name.
        if (damageData == null)
        {
            Logger.Error("attack_notify : " + damage_object_id + " damage object not found!");
            return;
        }
        if (attackerData == null)
        {
            Logger.Error("attack_notify : " + attacker_object_id + " attacker object not found!");
        }

        //ダメージのログ
        var debugMessage = new StringBuilder();
        if (attackerData != null)
        {
            // Names of characters this client controls are wrapped in "!" so they stand out in the
            // damage log.
            var attackerName = CharaManager.GetInstance().IsUnderControl(attacker_object_id) ? ("!" + attackerData.name + "!") : attackerData.name;
            var damagerName = CharaManager.GetInstance().IsUnderControl(damage_object_id) ? ("!" + damageData.name + "!") : damageData.name;
            debugMessage.Append(" " + attackerName + " -> " + damagerName + "\n");
        }
        else
        {
            debugMessage.Append(" (null) -> " + damageData.name + "\n");
        }
        // Rebuilds the HP before the hit by adding the low 24 bits of damage back to the current
        // HP. For NowHp 700 and damage 0x01000120, the line reads "HP988 -> 700". Only the log is
        // built here; HP itself is not changed.
        debugMessage.Append(" HP" + (damageData.NowHp + (int)(damage & 0x00FFFFFF)) + " -> " + damageData.NowHp);

        if (attackerData != null)
        {
            Logger.Debug(debugMessage);
        }
        else
        {
            Logger.Error(debugMessage);
        }
    }

    /// <summary>
    /// [回復アイテムによる状態異常変化の通知]
    /// 回復アイテムを使用したことによって起こった状態異常の変化を通知Packet。
    /// </summary>
    /// <param name="potionobjectid">どのキャラが使ったか</param>
    /// <param name="objectId">対象キャラオブジェクトID</param>
    /// <param name="conditionId">状態異常ID</param>
    /// <param name="targetStatus">対象ステータス。状態異常IDではない</param>
    /// <param name="statusUp">値の変化数値</param>
    /// <param name="conditions">状態異常スキルの状態異常のうち、どの状態異常が回復したか分かるもの</param>
    private void OnRecvAddPotionCondition(uint potionobjectid, uint objectId, uint conditionId, uint targetStatus, int statusUp, battle_condition_struct[] conditions)
    {
        BattleData selfData = CharaManager.GetInstance().GetCharacterData(objectId);
        // MaxHp is raised by statusUp only when the changed status is max strength or max stamina.
        // Other statuses go straight to the effect and the floating number.
        if (selfData != null && (targetStatus == (uint)BATTLE_CONDITION.MAXSTRENGTH || targetStatus == (uint)BATTLE_CONDITION.MAXSTAMINA))
        {
            selfData.MaxHp += statusUp;
        }

        EffectLoadNotification notify = new EffectLoadNotification(this.effectOwner);
        notify.OnResultGameObject =
        (fx) =>
        {
        };
        if (selfData == null)
        {
            return;
        }
        // selfData is known to be present here, because a missing character returns above.
        this.effectRoot.CreateTransformEffect(80000361, false, selfData.gameObject, notify);

        // Shows the statusUp amount over the character, using targetStatus cast to
        // BATTLE_CONDITION.
        BtlUIMain.MakeBuffItemNumber((BATTLE_CONDITION)targetStatus, statusUp, selfData);
    }

    ///----------------------------------------------------------
    /// <summary>
    /// クエストリザルト.
    /// </summary>
    ///----------------------------------------------------------
    public void recv_quest_result_success(uint resultrank, questresultbase_struct questresultbase, uint partyquest, inspiration_skill_struct inspirations)
    {
        // The state switches to QuestResult first, so state checks made during the result flow see
        // the quest as ended. Analytics records the clear with the current quest code.
        InternalState = InternalStateType.QuestResult;
        Logger.Debug(" <= recv_quest_result_success(" + resultrank + "," + questresultbase.evaluations.Length + "," + questresultbase.bounty.Length + "," + questresultbase.conditions.Length + "," + questresultbase.total_exp + "," + questresultbase.progress + "," + partyquest + "," + questresultbase.resultitem + ")");
        SingletonClass<Analytics>.GetInstance().NotifyClearQuest(this.CurrentQuestID.code);
        OnQuestResult(false, resultrank, questresultbase, partyquest, inspirations);
    }
    public void recv_quest_result_escape(uint resultrank, questresultbase_struct questresultbase)
    {
        InternalState = InternalStateType.QuestResult;

        Logger.Debug(" <= recv_quest_result_escape(" + resultrank + "," + questresultbase.evaluations.Length + "," + questresultbase.bounty.Length + "," + questresultbase.conditions.Length + "," + questresultbase.total_exp + "," + questresultbase.progress + "," + questresultbase.resultitem + ")");
        // Escape results carry no party flag or inspirations, so 0 and null are passed; isEscape
        // also stops the quest end event from playing.
        OnQuestResult(true, resultrank, questresultbase, 0, null);
    }
    /// <summary>
    /// クエスト終了通知
    /// </summary>
    /// <param name="isEscape"></param>
    /// <param name="resultrank"></param>
    /// <param name="questresultbase"></param>
    /// <param name="partyquest"></param>
    void OnQuestResult(bool isEscape, uint resultrank, questresultbase_struct questresultbase, uint partyquest, inspiration_skill_struct? inspirations)
    {
        // Ends the debug stats frame that QuestInitEnd began when play started.
        DebugManager.GetInstance().EndStatsFrame();
        WindowManager.Close(Window.WindowIndex.BattleOptionMenu);

        // Input and all AI are paused for the result; nothing in this method resumes them.
        PausePlayerInput(true);
        CharaManager.GetInstance().PauseAllAI();

        // クエストは制限時間でタイムオーバーし得る
        BattleTime btl_time = BattleTime.LengthOfGame;
        // Sets the server timeover flag on the shared battle clock that UpdateBattleTime keeps
        // refreshing.
        btl_time.IsSvTimeover = true;

        // 【クエスト結果情報】をモデルに保存する
        QuestResultModel resultModel = QuestResultModel.Myself;
        
        // サーバーからの結果を鯖で取得できる状態に更新
        {
            // Patches the cached quest parameters with the result, so screens that read them see
            // the new progress. Nothing is patched when QuestParamManager has no entry for the
            // quest.
            var questParam = QuestParamManager.FindQuestParam(this.CurrentQuestID);
            if (questParam != null)
            {
                if (questParam._serverData == null)
                {
                    questParam._serverData = new QuestInfo();
                    questParam._serverData.MasterQuestCode = CurrentQuestID.code;
                }
                // Unexplored changes only while it is nonzero: a rank other than 0 sets it to 0,
                // and rank 0 sets it to 1. A quest already at 0 stays at 0.
                if (questParam._serverData.Unexplored != 0)
                {
                    // 初回クリア
                    questParam._serverData.Unexplored = ((resultrank != 0) ? 0 : 1);
                }
                // A placeholder id of 0 is written only when no id exists yet.
                if (!questParam._serverData.Id.HasValue)
                {
                    // サーバーからの情報で補完するからIDは気にしない
                    questParam._serverData.Id = 0; 
                }
                // The stars are read with length checks. For new_stars {1,0}, Star1 is true, Star2
                // is false, and Star3 is false because the array has only two entries.
                if (questresultbase.progress.update)
                {
                    // サーバーから取得
                    questParam._serverData.Rating = (int)questresultbase.progress.new_rank;
                    questParam._serverData.Star1 = (questresultbase.progress.new_stars.Length > 0) && (questresultbase.progress.new_stars[0] != 0);
                    questParam._serverData.Star2 = (questresultbase.progress.new_stars.Length > 1) && (questresultbase.progress.new_stars[1] != 0);
                    questParam._serverData.Star3 = (questresultbase.progress.new_stars.Length > 2) && (questresultbase.progress.new_stars[2] != 0);
                }
                // クエストのキャラクター討伐状態は、サーバーからの情報にクライアント側を加えた状態を使用する
                questParam._serverData.UserCompleted = QuestParamManager.IsCharacterCompleted(questParam) || questresultbase.progress.user_completed;
            }
        }

        // Copies the result's reward, evaluation and progress data into the result model that the
        // result UI reads.
        resultModel.Setup
        (
            this.CurrentQuestID,
            isEscape,
            resultrank,
            questresultbase.evaluations,
            questresultbase.bounty,
            questresultbase.conditions,
            questresultbase.total_exp,
            questresultbase.resultitem.bounty_stacked_item,
            questresultbase.resultitem.drop_stacked_item,
            questresultbase.resultitem.bounty_equip_item,
            questresultbase.resultitem.drop_equip_item,
            questresultbase.resultitem.warehouse_overflow,
            questresultbase.progress,
            inspirations
        );
        // Campaign and help quest data are set on the same model after the main setup.
        resultModel.SetUpCampaignQuest(questresultbase.campaign);
        resultModel.SetUpHelpQuest(questresultbase.helpquest);

        // クエスト終了イベントがあれば、クエスト終了イベントを再生してからリザルトを表示する
        if (!isEscape && resultModel.IsPlayQuestEndEvent())
        {
      	    // WebAPIの情報を優先する
      	    GriffonData.QuestTableItem questData = QuestTableHelper.GetQuestInfo( UserInfoModel.Get().WebRoomInfo.MasterQuestId );

            // The end event plays first, and the result UI opens only from its completion
            // callback. The event name comes from the quest table entry for the web room quest id.
            // Escapes and quests without an end event open the result at once.
            StartCoroutine(battleEventController.CreateAndWaitEndBattleEndEvent(questData.endeventName,
                () =>
                {
                    MonoInstance<BtlUIMain>.GetInstance().OnQuestResult(CurrentQuestID, partyquest, HostObjectID, resultModel);
                }));
        }
        else
        {
            MonoInstance<BtlUIMain>.GetInstance().OnQuestResult(CurrentQuestID, partyquest, HostObjectID, resultModel);
        }
    }

    /// <summary>
    /// クエストリザルト.
    /// </summary>
    public void recv_quest_result_failure(uint dummy)
    {
        // Follows the same pattern as OnQuestResult for a failure, but the quest table is not
        // patched and no end event is played.
        InternalState = InternalStateType.QuestResult;
        Logger.Debug(" <= rrecv_quest_result_failure(" + dummy + ")");

        WindowManager.Close(Window.WindowIndex.BattleOptionMenu);

        // デバッグ用
        DebugManager.GetInstance().EndStatsFrame();

        // 戦闘不能終了時は、終了イベントを強制シャットダウンして終了する
        battleEventController.RequestForceQuit();

        PausePlayerInput(true);
        CharaManager.GetInstance().PauseAllAI();

        // クエストは制限時間でタイムオーバーし得る
        BattleTime btl_time = BattleTime.LengthOfGame;
        btl_time.IsSvTimeover = true;

        // クエストが失敗しても緊急クエストの情報が変わる場合がある
        QuestResultModel resultModel = QuestResultModel.Myself;
        // Only the quest id and rank 0 go into the result model; no rewards are passed for a
        // failure.
        resultModel.Setup(this.CurrentQuestID, 0);

        MonoInstance<BtlUIMain>.GetInstance().OnQuestResult(this.CurrentQuestID, 0, HostObjectID, resultModel);
    }

    /// <summary>
    /// クリア条件を通知されました。
    /// </summary>
    /// <param name="clear_condition"></param>
    private void recv_clear_condition(clear_condition_struct clear_condition)
    {
        Logger.Debug(" <= clear_condition(" + clear_condition + ")");
        // Runs as a coroutine because DisplayClearCondition first waits the condition's delaytime.
        StartCoroutine(this.DisplayClearCondition(clear_condition));
    }

    /// <summary>
    /// チャットメッセージを受信しました。
    /// </summary>
    /// <param name="speaker_id"></param>
    /// <param name="message"></param>
    private void OnCallTalkChat(uint speaker_id, string message)
    {
        // A message from a speaker with no character is dropped entirely: no speech bubble and no
        // chat log entry.
        BattleData tmp = CharaManager.GetInstance().GetCharacterData(speaker_id);
        if (tmp == null)
        {
            return;
        }

        // BtlUIMain may not exist yet. In that case the bubble is skipped, but the chat log entry
        // below is still recorded.
        if (MonoInstance<BtlUIMain>.GetInstance() != null)
        {
            MonoInstance<BtlUIMain>.GetInstance().ReceiveChat(tmp, message);
        }


        ChatLogModel.GetStandbyRoomChat()
            .AddChatRoomMessage(enum_message_type.PLAYER, speaker_id, tmp.Name, message);
    }

    private void OnPopChatRoomMessage(uint messageType, uint objectId, string message)
    {
        // System, news and caution messages each go to their own log entry kind, and PLAYER
        // messages take the OnCallTalkChat path. Any other type is logged under the sender's
        // member name, and dropped when objectId is not a room member.
        switch ((enum_message_type)messageType)
        {
            case enum_message_type.SYSTEM:
                ChatLogModel.GetStandbyRoomChat().AddChatRoomSystemMessage(message);
                break;
            case enum_message_type.news:
                ChatLogModel.GetStandbyRoomChat().AddChatRoomNewsMessage(message);
                break;
            case enum_message_type.CAUTION:
                ChatLogModel.GetStandbyRoomChat().AddChatRoomAlertMessage(message);
                break;
            case enum_message_type.PLAYER:
                OnCallTalkChat(objectId, message);
                break;
            default:
                var member = ChatRoomMemberListModel.Get().GetMember(objectId);
                if (member != null)
                {
                    ChatLogModel.GetStandbyRoomChat().AddChatRoomMessage((enum_message_type)messageType, objectId, member.Name, message);
                }
                break;
        }
    }

    /// <summary>
    /// 救難ボードの送信ログを受け取る
    /// </summary>
    private void OnPopShoutMessage(shout_message_struct[] message)
    {
        ChatLogModel.GetStandbyRoomChat().AddShoutMessage(message);
    }

    private void OnRecvQuestTimeCounter(uint type, ulong start, ulong end)
    {
        Logger.Debug(" <= questtime_counter(" + type + ")");
        // The plain time counter is passed on as the value counter with both values set to 0.
        BattleTimeLimit.OnRecvQuestTimeCounter(type, start, end, 0, 0);
    }

    private void OnRecvQuestValueTimeCounter(uint type, ulong start, ulong end, ulong value1, ulong value2)
    {
        Logger.Debug(" <= questvaluetime_counter(" + type + "," + start + "," + end + "," + value1 + "," + value2 + ")");
        BattleTimeLimit.OnRecvQuestTimeCounter(type, start, end, value1, value2);
    }

    /// <summary>
    /// クエスト中のギルドポイント表示を通知されました。
    /// </summary>
    private void recv_quest_point_view(uint type, uint count, uint difference)
    {
        Logger.Debug(" <= recv_quest_point_view(" + type + "," + count + "," + difference + ")");
        // A type of 0 turns the guild point display off and leaves the total untouched. Any other
        // type turns it on and sets the total from count. difference is only logged.
        QuestDropItemModel.Get().IsGuildPointDropQuest = (type != 0);
        if (type != 0)
        {
            QuestDropItemModel.Get().UpdateTotalDropGuildPoint(count);
        }
        QuestDropItemModel.Get().RequestRefresh();
    }

    ///---------------------------------------------------
    /// <summary>
    /// HP回復オブジェクトHP変更通知. 回復オブジェクトのHPが変更されたら通知される
    /// </summary>
    ///---------------------------------------------------
    private void recv_recovery_hp_object(recovery_hp_object_struct[] recoveryHpObjects)
    {
        Logger.Debug(" <= recovery_hp_object : recoveryHpObjects num is " + recoveryHpObjects.Length);

        foreach (recovery_hp_object_struct item in recoveryHpObjects)
        {
            BattleData battleData = CharaManager.GetInstance().GetCharacterData(item.objectid);
            if (battleData != null)
            {
                // HP and the recovery number are applied in the effect's load callback, so they
                // appear together with the effect rather than when the message arrives. Objects
                // without a character are skipped.
                EffectLoadNotification notify = new EffectLoadNotification(this.effectOwner);
                notify.OnResultGameObject =
                (fx) =>
                {
                    if (battleData == null)
                    {
                        return;
                    }
                    fx.transform.position = new Vector3(battleData.CachedTransform.position.x, 0.0f, battleData.CachedTransform.position.z);

                    // HP is clamped to 0..MaxHp. A lasthp of 1200 with MaxHp 1000 is shown as
                    // 1000.
                    battleData.NowHp = Mathf.Clamp((int)item.lasthp, 0, battleData.MaxHp);
                    BtlUIMain.MakeRecovery(item.recoveryvalue, battleData.CachedTransform.position, battleData);
                };
                this.effectRoot.CreateEffect(20000171, false, notify);
            }
        }

    }

    //----------------------------------------------------------
    /// <summary>
    /// 開始時間が来たら開始処理を呼びます。
    /// </summary>
    /// <param name="startTime"></param>
    /// <returns></returns>
    //----------------------------------------------------------
    private IEnumerator QuestInitEnd(GameTime startTime, bool isJoinInProgress)
    {
        // Nothing starts until the local character exists, because stage placement and the camera
        // below need it.
        while (CharaManager.GetInstance().SelfObject == null)
        {
            yield return null;
        }

        Logger.Debug("QuestInitEnd:isJoin(" + isJoinInProgress + ")");

        // Input stays paused for the whole intro and is released near the end of this coroutine.
        PausePlayerInput(true);

        BtlUIMain.GetInstance().ShowFixityUI(false);
        this.InitalizeStage();

        // If a PvP round loading window is up, the screen fades out and the window is deleted, so
        // the fade-in below reveals the stage.
        if (BtlUIMain.IsShowPvPStandbyLoading && WindowManager.IsActiveWindow(Window.WindowIndex.StandbyPvPRoundLoadingUI))
        {
            yield return StartCoroutine(FadeManager.FadeOutAndWait());
            WindowManager.Delete(Window.WindowIndex.StandbyPvPRoundLoadingUI);
        }

        // On the first entry, the scene manager finishes its load transition. Later entries fade
        // in directly.
        if (!SceneManager.IsSceneChangeFinished())
        {
            SceneManager.RequestLoadFinish();
        }
        else
        {
            FadeManager.FadeIn();
        }

        // 参加中のキャラを表示
        if (isJoinInProgress)
        {
            // In a late join, the other members in this stage were created hidden and are shown
            // here. The local character is skipped because PopChara shows it later.
            List<ActionPartyManager.MemberInfo> members = ActionPartyManager.GetInstance().GetMemberInCurrentStage();
            foreach (ActionPartyManager.MemberInfo chara in members)
            {
                if (CharaManager.IsSelfObjectID(chara.PlayerInfo.objectid))
                {
                    continue;
                }

                BattleData objData = CharaManager.GetInstance().GetCharacterData(chara.PlayerInfo.objectid);
                if (objData != null)
                {
                    Griffon.Utility.AppearCharachter(objData.gameObject, true);
                }
            }
        }

        // The preload runs as its own coroutine and is not awaited, so it overlaps the rest of the
        // intro.
        this.RegisterPreloadedPrefabsOfCharacters();
        this.StartCoroutine(this.PreloadPrefabs());

        yield return this.StartCoroutine(BattleScene.HideBattleLoading());

        // Waits for any fade to finish before the banner.
        while (FadeManager.isFade())
        {
            yield return null;
        }

        // The start banner plays only for a normal start, not for a late join.
        if (!isJoinInProgress)
        {
            // 戦闘開始のバナーを表示する
            MonoInstance<BtlUIMain>.GetInstance().OnBattleStart();
        }

        // ドロップアイテム一覧を初期化
        QuestDropItemModel.Get().Reset();

        // A fixed 2.5 s pause follows the banner before characters appear, and 0.5 s follows the
        // appearance before the start time check.
        yield return new WaitForSeconds(2.5f);

        
        // Offline play and late joins pop only the local character. Otherwise every member of the
        // current stage pops together.
        if (GameMainObject.IsOfflineMode() || isJoinInProgress)
        {
            // オフライン時と途中参加時は自キャラだけ出す
            yield return this.StartCoroutine(PopChara(CharaManager.GetInstance().SelfObject));
        }
        else
        {
            //Aパートは全員登場させる
            yield return this.StartCoroutine(PopAllPlayers());
        }

        yield return new WaitForSeconds(0.5f);

        // Waits until the server's start time is reached; a null start time skips the wait.
        if (startTime != null)
        {
            while (startTime > GameTime.Now)
            {
                yield return null;
            }
        }

        // The fixed UI is shown only after the current frame has finished rendering.
        yield return new WaitForEndOfFrame();
        BtlUIMain.GetInstance().ShowFixityUI(true);

        // A PvP player who rejoins while still dead, with a respawn time not yet reached,
        // re-enters the respawn flow. A death packet is built locally, carrying only the self
        // object id, and sent through the protocol dispatcher.
        if (isJoinInProgress && GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.TEAM_SELECTED)
        {
            PvPRespawnModel model = PvPRespawnModel.Myself;
            if (model.NextRespawnTime != null && model.NextRespawnTime >= GameTime.Now)
            {
                BtlUIMain.OnRespawnBegin();
                respawn_param_struct data = new respawn_param_struct();
                data.playerobjectid = CharaManager.GetInstance().SelfObjectID;
                CharaManager.GetInstance().ObjectProtocolDispatcher.recv_pvp_dead_playercharacter(data, 0);
            }
        }

        clear_condition_struct condition = this.GetClearConditionOfCurrentStage();
        StartCoroutine(this.DisplayClearCondition(condition));

        // Input is released and the switch flag cleared here too. This lets OnStageSwitch run for
        // later moves even after the first stage.
        PausePlayerInput(false);

        this.m_switchStageStarted = false;

        CharaManager.GetInstance().ResumeAllAI();

        // Starts the debug stats frame that the quest or round result handlers end.
        DebugManager.GetInstance().BeginStatsFrame();

    }

    //----------------------------------------------------------
    /// <summary>
    /// ステージにキャラを登場させる.
    /// </summary>
    /// <param name="member"></param>
    /// <param name="position"></param>
    //----------------------------------------------------------
    private void PopPartyMemberInStage(ActionPartyManager.MemberInfo member, vector2_xz_direction position, bool isJoin)
    {
        // Subscribed to ActionPopMember together with PopPartyMemberInStandby. This handler
        // ignores pops while in a waiting room, and the other ignores pops outside one.
        Logger.Debug("PopPartyMember id(" + member.PlayerInfo.objectid + ") name(" + member.PlayerInfo.personaldata.name + ") pos(" + position.x + "," + position.z + ")");


        if (this.IsStandbyRoom())
        {
            return;
        }


        this.StartCoroutine(LoadPopPartyStageMemberModel(member, position, isJoin));

    }

    //----------------------------------------------------------
    /// <summary>
    /// ステージにパーティメンバーのモデルを読み込んで配置する.
    /// </summary>
    /// <param name="member"></param>
    /// <param name="position"></param>
    /// <param name="isJoin"></param>
    /// <returns></returns>
    //----------------------------------------------------------
    private IEnumerator LoadPopPartyStageMemberModel(ActionPartyManager.MemberInfo member, vector2_xz_direction position, bool isJoin)
    {
        // When isJoin is true, the asset bundle load is skipped and the character is created
        // directly.
        if (!isJoin)
        {
            IEnumerator loadWait = this.LoadPlayerAssetBundle(member.PlayerInfo);
            // The loader is stepped by hand, one MoveNext per frame, instead of through
            // StartCoroutine.
            while (loadWait.MoveNext())
            {
                yield return null;
            }
        }

        OBJECT_CONTROL_TYPE ctrltype;
        // Bots are remote, or remote with AI installed when the member info says so. The local
        // player is manual, and every other player is remote.
        if (member.PlayerInfo.playertype == (uint)MISSION_PLAYER_TYPE.BOT)
        {
            ctrltype = member.IsAIInstall ? OBJECT_CONTROL_TYPE.REMOTE_AI_INSTALLED : OBJECT_CONTROL_TYPE.REMOTE;
        }
        else if (CharaManager.IsSelfObjectID(member.PlayerInfo.objectid))
        {
            ctrltype = OBJECT_CONTROL_TYPE.MANUAL;
        }
        else
        {
            ctrltype = OBJECT_CONTROL_TYPE.REMOTE;
        }
        BattleData objData = CharaManager.GetInstance().CreateBattlePlayer(member.PlayerInfo.objectid, member.PlayerInfo, ctrltype, isWaitingRoom: false, isJoin: isJoin);
        // A failed creation ends the coroutine without any layer, marker or placement.
        if (objData == null)
        {
            yield break;
        }
        CharaManager.GetInstance().SetPlayerLayer(objData);
        CharaManager.GetInstance().AddPvpEnemyMarker(objData);
        // クエスト参加中で他プレイヤー
        if (!CharaManager.IsSelfObjectID(member.PlayerInfo.objectid))
        {
            // Only other players are moved to the given position; the local character keeps the
            // transform it was created with.
            CharaManager.GetInstance().ResetTransform(objData.gameObject, ref position);
        }
    }

    /// <summary>
    /// 全キャラの登場演出（Aパート）.
    /// </summary>
    /// <returns></returns>
    private IEnumerator PopAllPlayers()
    {
        // Members without a character add null entries; PopChara skips them.
        List<BattleData> popPlayer = new List<BattleData>();
        List<ActionPartyManager.MemberInfo> members = ActionPartyManager.GetInstance().GetMemberInCurrentStage();
        foreach (ActionPartyManager.MemberInfo member in members)
        {
            popPlayer.Add(CharaManager.GetInstance().GetCharacterData(member.PlayerInfo.objectid));
        }
        yield return StartCoroutine(PopChara(popPlayer));
    }

    /// <summary>
    /// ステージにキャラを登場させる.
    /// </summary>
    /// <param name="player"></param>
    /// <returns></returns>
    private IEnumerator PopChara(BattleData player)
    {
        // Wraps a single character in a one-item list so both overloads share the same appearance
        // code.
        List<BattleData> popPlayer = new List<BattleData>(1);
        popPlayer.Add(player);
        yield return StartCoroutine(this.PopChara(popPlayer));
    }

    /// <summary>
    /// ステージにキャラを登場させる.
    /// </summary>
    /// <param name="popPlayer"></param>
    private IEnumerator PopChara(List<BattleData> popPlayer)
    {
        Logger.Debug("PopChara(" + popPlayer.Count + ")");

        // An empty list ends the coroutine immediately.
        if (popPlayer == null || popPlayer.Count <= 0)
        {
            yield break;
        }

        //演出開始時に復活エフェクト表示、その後から登場開始する
        foreach (BattleData player in popPlayer)
        {
            // Dead or missing characters get no effect. Once loaded, the effect moves to the
            // character's position, or goes dormant if the character has disappeared.
            if (player == null || player.IsDead) continue;

            EffectLoadNotification notify = new EffectLoadNotification(this.effectOwner);
            notify.OnResultController = (fx) =>
            {
                if (fx == null) return;
                if (player == null)
                {
                    fx.OnDormancy();
                    return;
                }
                fx.transform.position = player.transform.position;
            };
            effectRoot.CreateEffectToController(10000181, false, Vector3.zero, notify);
        }

        // Characters appear 0.5 s after the effects start, and each one still alive gets pop
        // invincibility.
        yield return new WaitForSeconds(0.5f);
        foreach (BattleData player in popPlayer)
        {
            if (player == null || player.gameObject == null) continue;

            Griffon.Utility.AppearCharachter(player.gameObject, true);

            //ポップ処理で復活無敵をかける。
            if (player != null && !player.IsDead)
            {
                player.ConditionCtrl.SetPopInvincible();
            }
        }
    }

    /// <summary>
    /// ステージが切り替わります.
    /// </summary>
    private void OnStageSwitch(uint stageid, string eventScriptName, ulong eventtime)
    {
        // Re-entry is ignored while a switch is running; StageChangeEnd or QuestInitEnd clears the
        // flag. StageManager.onStageSwitch also points here, so stage-driven switches use the same
        // guard.
        if (this.m_switchStageStarted)
        {
            return;
        }

        Logger.Debug("OnStageSwitch(" + stageid + "," + eventScriptName + "," + eventtime + ")");
        this.m_switchStageStarted = true;
        PausePlayerInput(true);

        // Offline play reloads the stage locally. Online play goes through StageChangeBegin and
        // the server handshake.
        if (GameMainObject.IsOfflineMode())
        {
            StartCoroutine(OfflineStageChange((int)stageid));
        }
        else
        {
            StartCoroutine(StageChangeBegin((int)stageid, eventScriptName, eventtime));
        }
    }


    //----------------------------------------------------------
    /// <summary>
    /// ステージが変わります.
    /// </summary>
    /// <param name="stageID"></param>
    /// <returns></returns>
    //----------------------------------------------------------
    private IEnumerator OfflineStageChange(int stageID)
    {
        // Only the local character survives the switch. It is placed at the new stage's start
        // point, or at the world origin when the stage has none.
        yield return StartCoroutine(FadeManager.FadeOutAndWait());

        BattleData battleData = CharaManager.GetInstance().SelfObject;
        battleData.RemoveAllSkillObject();
        CharaManager.GetInstance().DeleteAllCharacterOutsideSelf();

        yield return StartCoroutine(StageManager.GetInstance().ReloadStagetData(stageID, this.OnLoadError));

        GameObject self = CharaManager.GetInstance().SelfObject.gameObject;
        if (!StageManager.GetInstance().GetStartPoint(self))
        {
            self.transform.position = Vector3.zero;
        }

        // Field objects and mob AI are set up locally in this offline path.
        StageManager.GetInstance().dbgSetFieldObjectUID();
        StageManager.GetInstance().MakeFieldObjects(0);

        CharaManager.GetInstance().dbg_InstallAllMobAI();

        SoundManager.PlayStateBGM(stageID);

        // StageChangeEnd is started by name here and by reference in StageChangeBegin. Either way
        // it restores input and clears the switch flag.
        this.StartCoroutine("StageChangeEnd");
    }

    //----------------------------------------------------------
    /// <summary>
    /// ステージが変わります.
    /// </summary>
    /// <param name="stageID"></param>
    /// <returns></returns>
    //----------------------------------------------------------
    private IEnumerator StageChangeBegin(int stageID, string eventScriptName, ulong eventtime)
    {
        Logger.Debug("StageChangeBegin(" + stageID + "," + eventScriptName + "," + eventtime + ")");
        // The loading window is fully shown before anything is destroyed, so the teardown is
        // hidden.
        yield return StartCoroutine(DispBattleLoading());

        // Records the local move in the party, using the position stored by recv_stage_move.
        ActionPartyManager.GetInstance().OnStageMove(CharaManager.GetInstance().SelfObjectID, (uint)stageID, this.m_switchStagePosition);

        // 攻撃を消す
        BattleData battleData = CharaManager.GetInstance().SelfObject;
        // Teardown order is: the local character's skill objects, stage events, every other
        // character, then stage data and drop item effects.
        battleData.RemoveAllSkillObject();
        BlockManager.GetInstance().DestroyAllStageEvent(); // 現在のステージのSTAGE_EVENT を削除します。
        CharaManager.GetInstance().DeleteAllCharacterOutsideSelf();
        StageManager.GetInstance().DestroyStageData();

        effectRoot.DestroyDropItemEffects();

        SingletonClass<ResourcesManager>.GetInstance().OnStageChange();

        // Resources are released after a half-second wait, and one more frame passes before the
        // quest data for the new stage is loaded.
        yield return new UnityEngine.WaitForSeconds(0.5f);

        Game.NewResources.ResourcesManager.ReleaseAllResources();
        yield return null;

        yield return StartCoroutine(StageManager.GetInstance().ReloadQuestData(stageID, this.OnLoadError));

        bool isEnableEvent = false;
        // With an event script, the BGM switches before the event and the coroutine waits for the
        // event to end. Without one, the BGM switches after members are popped, as tracked by
        // isEnableEvent.
        if (!string.IsNullOrEmpty(eventScriptName))
        {
            // イベント再生が有効の場合はこのタイミングで音楽を切り替える
            SoundManager.PlayStateBGM(stageID);

            isEnableEvent = true;
            yield return StartCoroutine(battleEventController.CreateAndWaitEndBattleStartEvent(eventScriptName, eventtime, null, null));
        }

        // リソースをリロードする前にステージパラメータを再度取得する
        NetworkManager.SenderCL((c) => c.Sendrequest_stage_param((uint)stageID));

        // Waits for recv_response_stage_param, which fills party, NPC, object and event data for
        // the new stage and clears the flag.
        this.IsWaitRecvProtocol = true;
        while (this.IsWaitRecvProtocol)
        {
            yield return null;
        }

        // Stage blocks are built only after that data has arrived.
        yield return StartCoroutine(BlockManager.GetInstance().InitStage((uint)stageID, this.OnLoadError));

        CharaManager.GetInstance().SetMobLayer();
        // Places the local character at the stored switch position.
        CharaManager.GetInstance().ResetTransform(CharaManager.GetInstance().SelfObject.gameObject, ref this.m_switchStagePosition);

        // Sends stage_move_end for the new stage, then pops the members who are in it.
        NetworkManager.SenderCL(
            (c) =>
            {
                Logger.Debug(" => stage_move_end(" + stageID + ")");
                c.Sendstage_move_end((uint)stageID);
            });

        yield return StartCoroutine(ActionPartyManager.GetInstance().PopMembers((uint)stageID));

        if (!isEnableEvent)
        {
            // イベント再生が無効の場合はここでBGMを切り替える
            SoundManager.PlayStateBGM(stageID);
        }

        StartCoroutine(StageChangeEnd());
    }

    private IEnumerator StageChangeEnd()
    {
        // One frame passes before the stage is prepared and the camera retargeted. Then the
        // loading window hides, the switch flag and input are released, and the clear condition is
        // shown.
        yield return null;
        this.InitalizeStage();

        yield return this.StartCoroutine(HideBattleLoading());

        this.m_switchStageStarted = false;

        PausePlayerInput(false);
        clear_condition_struct condition = this.GetClearConditionOfCurrentStage();
        StartCoroutine(this.DisplayClearCondition(condition));

    }

    /// <summary>
    /// 戦闘中ロード画面表示処理
    /// </summary>
    /// <returns></returns>
    public static IEnumerator DispBattleLoading()
    {
        // Static, so other classes can show the shared loading window. It reuses an existing
        // window, or creates one and polls until the create callback hands it over.
        yield return new WaitForSeconds(0.2f);
        WindowBase loading = WindowManager.GetWindow(Window.WindowIndex.BattleLoading);
        if (loading == null)
        {
            WindowManager.PerformedToCreateAndWindow<UIBattleLoading>(
                    (UIBattleLoading wnd) =>
                    {
                        loading = wnd;
                    },
                    Window.WindowIndex.BattleLoading);

            // 作成完了まち
            while (loading == null)
            {
                yield return null;
            }
        }
        // Opening adds another 0.2 s wait. A window that is already open returns after only the
        // first delay.
        if (!loading.IsOpen())
        {
            loading.Open();
            yield return new WaitForSeconds(0.2f);
        }
        yield break;
    }

    /// <summary>
    /// 戦闘中ロード画面非表示処理
    /// </summary>
    /// <returns></returns>
    public static IEnumerator HideBattleLoading()
    {

        // An open window closes 0.2 s after the call, and in either case another 0.2 s passes.
        // Callers always get at least 0.2 s of delay.
        WindowBase loading = WindowManager.GetWindow(Window.WindowIndex.BattleLoading);
        if (loading != null && loading.IsOpen())
        {
            yield return new WaitForSeconds(0.2f);
            loading.Close();
        }
        yield return new WaitForSeconds(0.2f);
        yield break;
    }

    /// <summary>
    /// ラウンド結果.
    /// </summary>
    /// <param name="resultRound"></param>
    /// <param name="roundEndType"></param>
    /// <param name="winTeamID"></param>
    /// <param name="roundStartTime"></param>
    /// <param name="isNextRound"></param>
    private void recv_pvp_round_result(int resultRound, int roundEndType, uint winTeamID, ulong roundStartTime, bool isNextRound, round_result_character[] result)
    {
        // Enters PvPRoundResult, freezes input, notifies characters and clears target lines before
        // storing the round result.
        InternalState = InternalStateType.PvPRoundResult;
        Logger.Debug(" <= pvp_round_result");

        // デバッグ用
        DebugManager.GetInstance().EndStatsFrame();

        PausePlayerInput(true);

        CharaManager.GetInstance().OnRecvPvPRoundResult();

        // ターゲットラインのターゲットをクリアする
        this.ClearAllTargetLine();

        PvPRoundResultModel.Myself.Setup(resultRound, roundEndType, winTeamID, roundStartTime, isNextRound, result);
        // The round result controller prefab is instantiated from the load callback. A null
        // instance ends the battle through OnBattleFinish.
        ResourcesManager.GetInstance().DataLoad(ResourceID.BattlePvPRoundResult, (obj) =>
        {
            GameObject controllerObj = Instantiate(obj as GameObject) as GameObject;
            if (controllerObj == null)
            {
                // 生成失敗時は戦闘を終了する
                OnBattleFinish();
            }
        });
    }

    /// <summary>
    /// すべてのターゲットLineのターゲットをクリアする
    /// </summary>
    private void ClearAllTargetLine()
    {
        // Null entries are skipped, and characters without a TargetLineRenderer are left as they
        // are.
        foreach (var pair in CharaManager.GetInstance().CharacterList)
        {
            if (pair.Value == null)
            {
                continue;
            }

            TargetLineRenderer targetLine = pair.Value.gameObject.GetComponent<TargetLineRenderer>();
            if (targetLine != null)
            {
                targetLine.TargetObject = null;
            }
        }
    }

    /// <summary>
    /// マッチ最終結果.
    /// </summary>
    /// <param name="handicap"></param>
    /// <param name="matchbonus"></param>
    /// <param name="before_pvp_point"></param>
    /// <param name="after_pvp_point"></param>
    /// <param name="result"></param>
    private void recv_pvp_match_result(float handicap, uint matchbonus, uint before_pvp_point, uint after_pvp_point, roundresult_struct[] result, result_items_struct resultitem
        , guildbattleresult_struct guildbattle, guildbattlefameresult_struct rateresult)
    {
        InternalState = InternalStateType.PvPMatchResult;
        Logger.Debug(" <= response_match_result");

        // デバッグ用
        DebugManager.GetInstance().EndStatsFrame();

        // 結果を保存
        uint selfTeamID = this.MyTeamID;
        // EnemyTeamID relies on LeftTeamInfo and RightTeamInfo set during the versus stage
        // initialize.
        uint enemyTeamID = this.EnemyTeamID;
        PvPMatchResultModel.Myself.Setup(CharaManager.GetInstance().SelfObjectID, selfTeamID, enemyTeamID, handicap, matchbonus, before_pvp_point, result, resultitem.bounty_equip_item, resultitem.drop_equip_item, resultitem.bounty_stacked_item, resultitem.drop_stacked_item, resultitem.warehouse_overflow, guildbattle, rateresult);
        // In team PvE mode, the quest counts as cleared when this team won more rounds. Winners
        // {1,2,1} with own team 1 give 2 to 1, which clears it; a 1 to 1 tie does not.
        if (GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.QUEST_TEAM_SELECTED_PVE)
        {
            int myTeamWinCount = Array.FindAll(result, obj => obj.winteamid == selfTeamID).Length;
            int enemyTeamWinCount = Array.FindAll(result, obj => obj.winteamid == enemyTeamID).Length;
            if (myTeamWinCount > enemyTeamWinCount)
            {
                QuestResultController.SetQuestCleared(this.CurrentQuestID);
            }
        }

        // Looks for an existing controller by object name first. If one is already present, the
        // call is logged as repeated and nothing new is loaded.
        GameObject controllerObj = GameObject.Find("MatchResultController");
        if (controllerObj == null)
        {
            ResourcesManager.GetInstance().DataLoad(ResourceID.BattleMatchResult, (obj) =>
            {
                controllerObj = Instantiate(obj as GameObject) as GameObject;
                if (controllerObj == null)
                {
                    // 生成失敗時は戦闘を終了する
                    OnBattleFinish();
                }
            });
        }
        else
        {
            Logger.Error("response_match_result : multiple called");
        }
    }

    //----------------------------------------------------------
    /// <summary>
    /// 戦闘中の経過時間更新
    /// </summary>
    /// <param name="startTime">戦闘開始時刻</param>
    /// <param name="endTime">戦闘終了時刻</param>
    /// <returns></returns>
    //----------------------------------------------------------
    private IEnumerator UpdateBattleTime(ulong startTime, ulong endTime)
    {
        // Sets up the shared battle clock and refreshes it once per second until it reports
        // timeover. Each caller starts its own loop on the same clock object.
        BattleTime lengthOfGame = BattleTime.LengthOfGame;
        lengthOfGame.Setup(startTime, endTime);

        while (lengthOfGame.IsTimeover == false)
        {
            lengthOfGame.Refresh();
            yield return new WaitForSeconds(1.0f);
        }
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 戦闘終了。報酬ウィンドウの表示準備です。
    /// </summary>
    ///----------------------------------------------------------
    public void OnBattleFinish()
    {
        _OnBattleFinish(false);
    }

    private void _OnBattleFinish(bool requestGotoHome)
    {
        // 演出終了時にステージを準備する
        EventTriggerExtensions.Event_Battle_Finish(new EventTrigger()
        {
            OnResult = () =>
            {
                // Runs in the finish event's result callback. A requested return or offline mode
                // goes home; otherwise the waiting room is prepared for the next game.
                if (requestGotoHome || GameMainObject.IsOfflineMode())
                {
                    this.GoToHome();
                }
                else
                {
                    this.StartCoroutine(PrepareStandbyRoom());
                }
            }
        });
    }

    private void OnPlayerDie(CONTINUE_TYPE continueType, uint continueCoinNum, uint nowStone, uint needStone, ulong noPenaltyLimit, ulong penaltyLimit)
    {
        // 持ち物にあるコンティニュー金額を反映させる
        StackedItemInfo[] info_bundle = new StackedItemInfo[1];
        // The server's continue coin count is written into the stack item model as a one-item
        // update, before the continue dialog opens with the same count.
        info_bundle[0] = new StackedItemInfo((int)STACKED_ITEM_CODE.CONTINUE_COIN, (int)continueCoinNum);
        StackItemModel.UpdateFromOutside(new List<StackedItemInfo>(info_bundle));

        BtlUIMain.OnContinue(continueType, continueCoinNum, nowStone, needStone, noPenaltyLimit, penaltyLimit);
    }

    private void OnPlayerDiePvP(ref respawn_param_struct param)
    {
        // 持ち物にあるペナルティポイント数を反映させる
        StackedItemInfo[] info_bundle = new StackedItemInfo[1];
        // In PvP the coinnum field holds the penalty point count, which is written into the
        // inventory the same way before the respawn model and UI start.
        info_bundle[0] = new StackedItemInfo((int)STACKED_ITEM_CODE.PENALTYPOINT, (int)param.coinnum);
        StackItemModel.UpdateFromOutside(new List<StackedItemInfo>(info_bundle));

        PvPRespawnModel.Myself.OnDead(ref param);

        BtlUIMain.OnRespawnBegin();
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 戦闘続行.
    /// </summary>
    ///----------------------------------------------------------
    public void OnContinueBattle()
    {
        // Sends a continue coin use for the local character.
        NetworkManager.SenderCL((sender) => sender.Senduse_continuecoin(CharaManager.GetInstance().SelfObjectID));
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 戦闘続行.
    /// </summary>
    ///----------------------------------------------------------
    public void OnContinueBattleConsumeStone()
    {
        // Sends a stone-based respawn for the local character instead of using a continue coin.
        NetworkManager.SenderCL((sender) => sender.Senduse_stone_respawn(CharaManager.GetInstance().SelfObjectID));
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 戦闘離脱.
    /// </summary>
    ///----------------------------------------------------------
    public void OnBattleEscape()
    {
        // ゲームプレイ記録中なら録画を終了する
        RecordVideoModel.Get().StopRecording();
        GoToHome();
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 戦闘放棄.
    /// </summary>
    ///----------------------------------------------------------
    public void OnBattleGiveup()
    {
        // Quest-style modes send a retire request. PvP-style modes leave locally without a
        // surrender message.
        if (!GameMainObject.GetInstance().IsPvPStyleMode)
        {
            NetworkManager.SenderCL((sender) => sender.request_quest_retire(0));
        }
        else
        {
            // 対人戦ではやめる時に降参プロトコルを送りません
            this.OnBattleEscape();
        }
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 戦闘続行.
    /// </summary>
    ///----------------------------------------------------------
    public void OnDecidedRespawnPoint()
    {
        // Choosing a respawn point sends the same continue coin request as OnContinueBattle.
        BattleScene.GetInstance().OnContinueBattle();
    }

    /// <summary>
    /// 待機ルーム入室前の準備.
    /// </summary>
    private IEnumerator PrepareStandbyRoom()
    {
        UIProductionFade.FadeIn((obj) => { });
        yield return this.StartCoroutine(BattleScene.DispBattleLoading());

        // Starts the 120-second loading watchdog. The standby and stage initialize handlers stop
        // it when the server answers; otherwise the player is sent home.
        StartObserveTimeOut();

        // 必要なリソースがサーバーから通信されるので不要なリソース（攻撃エフェクトや死亡済みキャラクター）をすべて消します
        try { if (effectRoot != null) { effectRoot.DeleteAllEffect(); } } catch (Exception e) { e.ToString(); }
        // Each cleanup step has its own try, so a failure in one still lets the others run.
        // Exceptions are swallowed.
        try { CameraUtil.SwitchEventCamera(false); } catch (Exception e) { e.ToString(); }
        try { UnlockQuest.DeleteWindow(); }          catch (Exception e) { e.ToString(); }
        try { CharaManager.GetInstance().DeleteAllCharacter(); } catch (Exception e) { e.ToString(); }
        try { CharaManager.GetInstance().DeleteAllWreck(); }     catch (Exception e) { e.ToString(); }
        try { BlockManager.GetInstance().DestroyAllResources(); }            catch (Exception e) { e.ToString(); }
        try { StageManager.GetInstance().DestroyStageData(); }               catch (Exception e) { e.ToString(); }
        try { CharacterObjectCache.GetInstance().ClearCache(); }             catch (Exception e) { e.ToString(); }
        try { this.effectRoot.DestroyDropItemEffects(); }                    catch (Exception e) { e.ToString(); }

        // After the cleanup, ResourcesManager is told about the move and request_ready is sent.
        ResourcesManager.OnMoveBattleToStandby();
        SendRequestReady();
    }

    #region protocols
    /// <summary>
    /// Every += here has a matching -= in RemoveReceiverInStage. A handler added to only one of the
    /// two stays on the dispatcher after the scene is destroyed.
    /// </summary>
    private void SetupReceiverInStage()
    {
        Receiver.quest_stage_initialize += this.recv_quest_stage_initialize;
        Receiver.pvp_stage_initialize += this.recv_pvp_stage_initialize;
        Receiver.pve_stage_initialize += this.recv_pve_stage_initialize;
        Receiver.guildbattle_stage_initialize += this.recv_guildbattle_stage_initialize;
        Receiver.mockbattle_stage_initialize += this.recv_mockbattle_stage_initialize;
        Receiver.standbyroom_game_start += this.OnRecvStandbyRoomGameStart;
        Receiver.standbyroom_round_start += this.OnRecvStandbyRoomRoundStart;
        Receiver.response_party_param += recv_response_party_param;
        Receiver.response_npc_param += this.recv_response_npc_param;
        Receiver.response_object_param += this.recv_response_object_param;
        Receiver.response_eventlocation_param += OnRecvResponseEventLocationParam;
        Receiver.response_stage_param += this.recv_response_stage_param;
        Receiver.invite_newmember += this.OnRecvInviteNewMember;
        Receiver.join_action_game_start += this.OnRecvJoinActionGameStart;
        Receiver.pvp_join_action_game_start += this.OnRecvPvPJoinActionGameStart;
        Receiver.call_game_ai += this.recv_call_game_ai;
        Receiver.call_game_mercenary_ai += this.recv_call_game_mercenary_ai;
        Receiver.stage_move += this.recv_stage_move;
        Receiver.dead_playercharacter += this.recv_dead_playercharacter;
        Receiver.pvp_dead_playercharacter += this.OnRecvPvPDeadPlayerCharacter;
        Receiver.response_respawn += this.OnRecvResponseRespawn;
        Receiver.eventrect_status_change += this.recv_eventrect_status_change;
        Receiver.pop_npc += this.recv_pop_npc;
        Receiver.clear_condition += this.recv_clear_condition;
        Receiver.pop_message += this.OnPopChatRoomMessage;
        Receiver.call_talk_chat += this.OnCallTalkChat;
        Receiver.pop_shout += this.OnPopShoutMessage;
        Receiver.questtime_counter += this.OnRecvQuestTimeCounter;
        Receiver.questvaluetime_counter += this.OnRecvQuestValueTimeCounter;
        Receiver.quest_point_view += recv_quest_point_view;
        Receiver.action_notify += this.recv_action_notify;
        Receiver.attack_notify += this.recv_attack_notify;
        Receiver.add_potion_condition += this.OnRecvAddPotionCondition;
        Receiver.quest_result_success += this.recv_quest_result_success;
        Receiver.quest_result_failure += this.recv_quest_result_failure;
        Receiver.quest_result_escape += this.recv_quest_result_escape;
        Receiver.pvp_round_result += this.recv_pvp_round_result;
        Receiver.response_match_result += this.recv_pvp_match_result;
        Receiver.recovery_hp_object += this.recv_recovery_hp_object;
        Receiver.update_skill_cooltime += recv_update_skill_cooltime;
    }

    /// <summary>
    /// Called from OnDestroy, and must mirror SetupReceiverInStage handler for handler.
    /// </summary>
    private void RemoveReceiverInStage()
    {
        Receiver.quest_stage_initialize -= this.recv_quest_stage_initialize;
        Receiver.pvp_stage_initialize -= this.recv_pvp_stage_initialize;
        Receiver.pve_stage_initialize -= this.recv_pve_stage_initialize;
        Receiver.guildbattle_stage_initialize -= this.recv_guildbattle_stage_initialize;
        Receiver.mockbattle_stage_initialize -= this.recv_mockbattle_stage_initialize;
        Receiver.standbyroom_game_start -= this.OnRecvStandbyRoomGameStart;
        Receiver.standbyroom_round_start -= this.OnRecvStandbyRoomRoundStart;
        Receiver.response_party_param -= this.recv_response_party_param;
        Receiver.response_npc_param -= this.recv_response_npc_param;
        Receiver.response_object_param -= this.recv_response_object_param;
        Receiver.response_eventlocation_param -= OnRecvResponseEventLocationParam;
        Receiver.response_stage_param -= this.recv_response_stage_param;
        Receiver.invite_newmember -= this.OnRecvInviteNewMember;
        Receiver.join_action_game_start -= this.OnRecvJoinActionGameStart;
        Receiver.pvp_join_action_game_start -= this.OnRecvPvPJoinActionGameStart;
        Receiver.call_game_ai -= this.recv_call_game_ai;
        Receiver.call_game_mercenary_ai -= this.recv_call_game_mercenary_ai;
        Receiver.stage_move -= this.recv_stage_move;
        Receiver.dead_playercharacter -= this.recv_dead_playercharacter;
        Receiver.pvp_dead_playercharacter -= this.OnRecvPvPDeadPlayerCharacter;
        Receiver.response_respawn -= this.OnRecvResponseRespawn;
        Receiver.eventrect_status_change -= this.recv_eventrect_status_change;
        Receiver.pop_npc -= this.recv_pop_npc;
        Receiver.clear_condition -= recv_clear_condition;
        Receiver.pop_message -= this.OnPopChatRoomMessage;
        Receiver.call_talk_chat -= this.OnCallTalkChat;
        Receiver.pop_shout -= this.OnPopShoutMessage;
        Receiver.questtime_counter -= this.OnRecvQuestTimeCounter;
        Receiver.questvaluetime_counter -= this.OnRecvQuestValueTimeCounter;
        Receiver.quest_point_view -= recv_quest_point_view;
        Receiver.action_notify -= this.recv_action_notify;
        Receiver.attack_notify -= this.recv_attack_notify;
        Receiver.add_potion_condition -= this.OnRecvAddPotionCondition;
        Receiver.quest_result_success -= this.recv_quest_result_success;
        Receiver.quest_result_failure -= this.recv_quest_result_failure;
        Receiver.quest_result_escape -= this.recv_quest_result_escape;
        Receiver.pvp_round_result -= this.recv_pvp_round_result;
        Receiver.response_match_result -= this.recv_pvp_match_result;
        Receiver.recovery_hp_object -= this.recv_recovery_hp_object;
        Receiver.update_skill_cooltime -= recv_update_skill_cooltime;
    }

    /// <summary>
    /// Waiting room handlers; each has a matching removal in RemoveReceiverInStandby.
    /// </summary>
    private void SetupReceiverInStandby()
    {
        Receiver.standbyroom_initialize += OnRecvStandbyRoomInitialize;
        Receiver.sharequest_standbyroom_initialize += OnRecvShareQuestStandbyRoomInitialize;
        Receiver.pvp_standbyroom_initialize += OnRecvStandbyPvPRoomInitialize;
        Receiver.pve_standbyroom_initialize += OnRecvStandbyPvERoomInitialize;
        Receiver.mockbattle_standbyroom_initialize += OnRecvMockBattleStandbyRoomInitialize;
        Receiver.pvp_standbyround_initialize += this.OnRecvPvPStandbyRoundInitialize;
        Receiver.guildbattle_standbyround_initialize += this.OnRecvGuildBattleStandbyRoundInitialize;
        Receiver.pvp_failure_starting += OnRecvPvPFailureStarting;
        Receiver.guildbattle_standbyroom_initialize += this.OnRecvGuildButtleStandbyRoomInitialize;
        Receiver.standbyroom_hostchange += this.OnRecvStandbyRoomHostChange;
        Receiver.standbyroom_questchange += this.OnRecvStandbyRoomQuestChange;
        Receiver.standbyroom_game_start_count_down += this.OnRecvStandbyRoomGameStartCountDown;
        Receiver.standbyroom_game_start_count_down_cancel += this.OnRecvStandbyRoomGameStartCountDownCancel;
        Receiver.standbyroom_set_startok += this.OnRecvStandbyRoomStartOk;
        Receiver.response_connection_change += OnRecvResponseConnectionChange;
        Receiver.standbyroom_statuschange += OnRecvStandbyRoomStatusChange;
        Receiver.response_temporary_leaving += this.OnRecvResponse_Temporary_Leaving;
        Receiver.response_return_temporary_leaving += this.OnRecvResponse_Return_Temporary_Leaving;
        Receiver.standbyroom_slotdetailchange_notify += this.OnRecvStandbyroom_Slotdetailchange_Notify;
        Receiver.standbyroom_response_game_start_failuer += this.OnRecvStandbyRoomResponseGameStartFailure;
        Receiver.response_character_select += OnRecvSwitchCharacter;
        Receiver.response_call_questhelp += OnRecvResponseCallQuestHelp;
        Receiver.update_mockbattle_teaminformation += OnUpdateMockBattleTeaminformation;
    }

    /// <summary>
    /// Called from OnDestroy, and must mirror SetupReceiverInStandby handler for handler.
    /// </summary>
    private void RemoveReceiverInStandby()
    {
        Receiver.standbyroom_initialize -= OnRecvStandbyRoomInitialize;
        Receiver.sharequest_standbyroom_initialize -= OnRecvShareQuestStandbyRoomInitialize;
        Receiver.pvp_standbyroom_initialize -= OnRecvStandbyPvPRoomInitialize;
        Receiver.pve_standbyroom_initialize -= OnRecvStandbyPvERoomInitialize;
        Receiver.mockbattle_standbyroom_initialize -= OnRecvMockBattleStandbyRoomInitialize;
        Receiver.pvp_standbyround_initialize -= this.OnRecvPvPStandbyRoundInitialize;
        Receiver.guildbattle_standbyround_initialize -= this.OnRecvGuildBattleStandbyRoundInitialize;
        Receiver.pvp_failure_starting -= OnRecvPvPFailureStarting;
        Receiver.guildbattle_standbyroom_initialize -= this.OnRecvGuildButtleStandbyRoomInitialize;
        Receiver.standbyroom_hostchange -= this.OnRecvStandbyRoomHostChange;
        Receiver.standbyroom_questchange -= this.OnRecvStandbyRoomQuestChange;
        Receiver.standbyroom_game_start_count_down -= this.OnRecvStandbyRoomGameStartCountDown;
        Receiver.standbyroom_game_start_count_down_cancel -= this.OnRecvStandbyRoomGameStartCountDownCancel;
        Receiver.standbyroom_set_startok -= this.OnRecvStandbyRoomStartOk;
        Receiver.response_connection_change -= OnRecvResponseConnectionChange;
        Receiver.standbyroom_statuschange -= OnRecvStandbyRoomStatusChange;
        Receiver.response_temporary_leaving -= this.OnRecvResponse_Temporary_Leaving;
        Receiver.response_return_temporary_leaving -= this.OnRecvResponse_Return_Temporary_Leaving;
        Receiver.standbyroom_slotdetailchange_notify -= this.OnRecvStandbyroom_Slotdetailchange_Notify;
        Receiver.standbyroom_response_game_start_failuer -= this.OnRecvStandbyRoomResponseGameStartFailure;
        Receiver.response_character_select -= OnRecvSwitchCharacter;
        Receiver.response_call_questhelp -= OnRecvResponseCallQuestHelp;
        Receiver.update_mockbattle_teaminformation -= OnUpdateMockBattleTeaminformation;
    }
    #endregion

    #region standbyroom
    private void InitializeRoomCommonData()
    {
        // 必要なリソースがサーバーから通信されるので不要なリソース（攻撃エフェクトや死亡済みキャラクター）をすべて消します
        if (effectRoot != null)
        {
            // Shared reset for entering any waiting room. Effects, battle UI and input are
            // cleared, and the guild point drop display is turned off.
            effectRoot.DeleteAllEffect();
        }

        MonoInstance<BtlUIMain>.GetInstance().DeleteBattleUI();
        InputControl.GetInstance().ResetInput();

        // 特別なクエスト以外はギルド貢献度のドロップ表示はしない
        QuestDropItemModel.Get().IsGuildPointDropQuest = false;
    }

    ///-----------------------------------------------------------
    /// <summary>
    /// 単独ロビーに入室しました。
    /// </summary>
    ///<param name="quest"></param>
    ///<param name="roomstatus"></param>
    ///<param name="slot"></param>
    ///-----------------------------------------------------------
    private void OnRecvStandbyRoomInitialize(uint selfobjectid, uint hostobjectid, questid_struct quest, uint roomstatus, roomslotdetail_struct[] slot, backgroundparam_struct background, uint startok, bool ishelpquest, playerinformation[] players)
    {
        // The initializer is a coroutine whose only yield is at its end. Since StartCoroutine runs
        // to the first yield at once, the whole body runs inside this call.
        StartCoroutine(_OnRecvStandbyRoomInitialize(selfobjectid, hostobjectid, quest, roomstatus, slot, background, startok, ishelpquest, players));
    }

    ///-----------------------------------------------------------
    /// <summary>
    /// 単独ロビーに入室しました。
    /// </summary>
    ///<param name="quest"></param>
    ///<param name="roomstatus"></param>
    ///<param name="slot"></param>
    ///-----------------------------------------------------------
    private IEnumerator _OnRecvStandbyRoomInitialize(uint selfobjectid, uint hostobjectid, questid_struct quest, uint roomstatus, roomslotdetail_struct[] slot, backgroundparam_struct background, uint startok, bool ishelpquest, playerinformation[] players)
    {
        // QuestStandby makes IsStandbyRoom true, which enables PopPartyMemberInStandby and mutes
        // PopPartyMemberInStage.
        this.InternalState = InternalStateType.QuestStandby;
        Logger.Debug(" <= standbyroom_initialize("
            + selfobjectid + "," + hostobjectid + "," + quest.master_quest_code + "," + roomstatus + "," + slot.Length + ","
            + background.modelid + "," + background.musicid + "," + startok + "," + ishelpquest + "," + players.Length + ")");
        // Stops the watchdog that PrepareStandbyRoom started.
        StopObserveTimeOut();
        GameMainObject.GetInstance().NowBattleMode = ROOM_TYPE.QUEST;
        this.CurrentQuestID = QuestTableHelper.Convert(quest);
        HostObjectID = hostobjectid;

        PausePlayerInput(false);
        CharaManager.GetInstance().SelfObjectID = selfobjectid;
        // Quest rooms reset the self team to 0 and the party stage to 0 before loading the member
        // list.
        CharaManager.GetInstance().SelfTeamID = 0;
        CharaManager.GetInstance().PauseAllAI();
        ActionPartyManager.GetInstance().CurrentStageID = 0;
        ActionPartyManager.GetInstance().SetMembers(players);

        this.InitializeRoomCommonData();
        ActionPartyManager.MemberInfo myself = ActionPartyManager.GetInstance().GetSelf();
        // The continue coin count shown in the room UI comes from the local member's personal
        // data.
        MonoInstance<BtlUIMain>.GetInstance().CreateStandbyRoomUI(quest, startok, players, myself.PlayerInfo.personaldata.continuecoinnum);

        ShopModel.Get().TalkType = ClerkTalkType.Quest;

        // A status unchanged from the last one does nothing; see ChangeRoomStatus.
        this.ChangeRoomStatus((enum_roomstatus)roomstatus);
        QuestRoomModel questRoomModel = QuestRoomModel.Get();
        questRoomModel.IsHelpQuest = ishelpquest;
        questRoomModel.OnRecvStandbyRoomUpdateSlotDetails(slot);

        // クエスト選択画面から遷移した際にクエストの石版演出を生成する
        if (UserInfoModel.Get().ProvisionalRoom)
        {
            // The quest order event plays only when arriving from quest selection with the
            // provisional room flag set. The flag is then cleared so the event plays once.
            EventTriggerExtensions.Event_Quest_Order(new EventTrigger(new EventQuestParam(this.CurrentQuestID)));
            UserInfoModel.Get().ProvisionalRoom = false;
        }

        // Loads the background stage, spawns members and reports end_standbyroom_initialize.
        this.StartCoroutine(StandbyRoomInitialize(background));
        yield break;
    }

    private void OnRecvShareQuestStandbyRoomInitialize(uint selfobjectid, uint hostobjectid, questid_struct quest, uint roomstatus, roomslotdetail_struct[] slot, backgroundparam_struct background, uint startok, time_range_struct limittimerange, playerinformation[] players)
    {
        StartCoroutine(_OnRecvShareQuestStandbyRoomInitialize(selfobjectid, hostobjectid, quest, roomstatus, slot, background, startok, limittimerange, players));
    }

    private IEnumerator _OnRecvShareQuestStandbyRoomInitialize(uint selfobjectid, uint hostobjectid, questid_struct quest, uint roomstatus, roomslotdetail_struct[] slot, backgroundparam_struct background, uint startok, time_range_struct limittimerange, playerinformation[] players)
    {
        this.InternalState = InternalStateType.QuestStandby;
        Logger.Debug(" <= sharequest_standbyroom_initialize("
            + selfobjectid + "," + hostobjectid + "," + quest.master_quest_code + "," + roomstatus + "," + slot.Length + ","
            + background.modelid + "," + background.musicid + "," + startok + ",{"
            + limittimerange.nowtime  + "," + limittimerange.endtime + "}"
            + "," + players.Length + ")");
        StopObserveTimeOut();
        GameMainObject.GetInstance().NowBattleMode = ROOM_TYPE.QUEST;
        this.CurrentQuestID = QuestTableHelper.Convert(quest);
        HostObjectID = hostobjectid;

        PausePlayerInput(false);
        CharaManager.GetInstance().SelfObjectID = selfobjectid;
        CharaManager.GetInstance().SelfTeamID = 0;
        CharaManager.GetInstance().PauseAllAI();
        ActionPartyManager.GetInstance().CurrentStageID = 0;
        ActionPartyManager.GetInstance().SetMembers(players);

        this.InitializeRoomCommonData();

        ActionPartyManager.MemberInfo myself = ActionPartyManager.GetInstance().GetSelf();
        MonoInstance<BtlUIMain>.GetInstance().CreateStandbyRoomUI(quest, startok, players, myself.PlayerInfo.personaldata.continuecoinnum);

        ShopModel.Get().TalkType = ClerkTalkType.Quest;

        this.ChangeRoomStatus((enum_roomstatus)roomstatus);
        var questRoomModel = QuestRoomModel.Get();
        // Shared quest rooms never count as help quests here.
        questRoomModel.IsHelpQuest = false;
        questRoomModel.OnRecvStandbyRoomUpdateSlotDetails(slot);

        // 禁足地の場合は制限時間を同期し、JOIN待ちを実施する
        var areaInfo = UserInfoModel.Get().WebRoomInfo.GetQuestAreaInfo();
        // The room stage loads only in shared monster campaign areas, after the shared timer is
        // synced. Otherwise this handler sets state and UI but loads no stage.
        if (areaInfo != null && areaInfo.campaignType == CAMPAIGN_TYPE.SHARED_MONSTER_QUEST)
        {
            BattleTimeLimit.InitializeSharedMonsterTimer(limittimerange.nowtime, limittimerange.endtime);
            this.StartCoroutine(StandbyRoomInitialize(background));
        }
        yield break;
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 待機ルームのホストが変わりました。
    /// </summary>
    /// <param name="newhostobjectid"></param>
    ///----------------------------------------------------------
    private void OnRecvStandbyRoomHostChange(uint newhostobjectid)
    {
        Logger.Debug(" <= standbyroom_hostchange(" + newhostobjectid + ")");
        // Stores the new host id before the UI is told the room master changed.
        HostObjectID = newhostobjectid;
        MonoInstance<BtlUIMain>.GetInstance().OnChangeRoomMaster();
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 待機ルームのクエストが変わりました
    /// </summary>
    ///----------------------------------------------------------
    private void OnRecvStandbyRoomQuestChange(questid_struct newquest, uint newbackgroundmodelid, uint newbgmid)
    {
        Logger.Debug(" <= standbyroom_questchange("
            + newquest.master_quest_code + "," + newbackgroundmodelid + "," + newbgmid + ")");
        // The quest id is stored even outside the waiting room. The asset download and background
        // change run only inside one.
        this.CurrentQuestID = QuestTableHelper.Convert(newquest);

        // 待機ルームで動作させてください
        if (this.IsStandbyRoom() == false)
        {
            return;
        }

        // The new quest's hunting field assets are downloaded first. The background swap and quest
        // name change happen in the completion callback.
        StartCoroutine(QuestScene.DownloadHuntingfieldQuestAssetBundle(this.CurrentQuestID,
        () =>
        {
            StartCoroutine(ChangeQuest(newbackgroundmodelid, newbgmid));
            MonoInstance<BtlUIMain>.GetInstance().ChangeQuestName(this.CurrentQuestID);
        }));
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 開催ボタンを押し、クエスト開始までのカウントダウンを表示します。
    /// </summary>
    ///----------------------------------------------------------
    private void OnRecvStandbyRoomGameStartCountDown(ulong countdown_start, ulong countdown_end)
    {
        Logger.Debug(" <= standbyroom_startcountdown(" + countdown_start + " -> " + countdown_end + ") : " + (countdown_end - countdown_start));
        // The timestamp difference is cast to int and then divided by 1000. A difference of 10000
        // gives 10 seconds, and 1500 gives 1 because of integer division.
        int countDownSec = (int)(countdown_end - countdown_start) / 1000;
        MonoInstance<BtlUIMain>.GetInstance().StartCountDown(countDownSec);
    }

    private void OnRecvStandbyRoomGameStartCountDownCancel(uint dummy)
    {
        Logger.Debug(" <= standbyroom_game_start_count_down_cancel()");

        MonoInstance<BtlUIMain>.GetInstance().CanceCountDown();
    }

    /// <summary>
    /// 誰がスタートOKを押しているか通知されました。
    /// </summary>
    /// <param name="startok"></param>
    private void OnRecvStandbyRoomStartOk(uint startok)
    {
        Logger.Debug(" <= standbyroom_startok(" + startok + ")");
        // The startok value is passed to the UI unchanged.
        MonoInstance<BtlUIMain>.GetInstance().SetStartOK(startok);
    }

    private IEnumerator StandbyRoomInitialize(backgroundparam_struct background)
    {
        // 必要なリソースがサーバーから通信されるので不要なリソース（攻撃エフェクトや死亡済みキャラクター）をすべて消します
        Game.NewResources.ResourcesManager.ReleaseAllResources();

        // Releases all resources, then loads the background stage before members are popped at
        // stage 0.
        yield return StartCoroutine(LoadStageForStandbyRoom(background.modelid, background.musicid));

        yield return StartCoroutine(ActionPartyManager.GetInstance().PopMembers(0));

        // 自キャラのカメラ設定が必要
        if (CharaManager.GetInstance().SelfObject != null)
        {
            CameraUtil.SetTargetObject(CharaManager.GetInstance().SelfObject.gameObject);
            CameraUtil.FindCameraEffectComponent().Reset();
        }

        CharaManager.GetInstance().AddEquipEffect();

        this.SetPlayerLayerInStandbyRoom();
        // The first entry from home finishes the scene transition and waits for it to complete.
        // Coming back from a battle hides the loading window and fades in instead. Each path
        // raises its own entry event.
        if (!SceneManager.IsSceneChangeFinished())
        {
            SceneManager.RequestLoadFinish();
            yield return null;
            while (!SceneManager.IsSceneChangeFinished())
            {
                yield return null;
            }

            EventTriggerExtensions.Event_Battle_Enter_StandbyFromHome(new EventTrigger());
        }
        else
        {
            yield return this.StartCoroutine(BattleScene.HideBattleLoading());
            yield return StartCoroutine(FadeManager.FadeInAndWait());

            EventTriggerExtensions.Event_Battle_Enter_StandbyFromBattle(new EventTrigger());
        }
        // AI resumes, and end_standbyroom_initialize is sent, only after the room is visible.
        CharaManager.GetInstance().ResumeAllAI();

        NetworkManager.SenderCL(
            (sender) =>
            {
                Logger.Debug(" => end_standbyroom_initialize()");
                sender.Sendend_standbyroom_initialize(0);
            });
    }

    private IEnumerator ChangeQuest(uint modelID, uint bgmID)
    {
        // The same background model means nothing reloads, so a quest change that keeps the
        // background costs no fade.
        if (this.BackgroundModelID == modelID)
        {
            yield break;
        }

        yield return StartCoroutine(FadeManager.FadeOutAndWait());

        CharaManager.GetInstance().PauseAllAI();
        yield return StartCoroutine(LoadStageForStandbyRoom(modelID, bgmID));

        // After the reload, each member is put back on its slot position. Members without a
        // character are logged as errors.
        foreach (ActionPartyManager.MemberInfo member in ActionPartyManager.GetInstance().Members)
        {
            vector2_xz_direction pos = GetPopPosition(member.PlayerInfo.slotno);
            BattleData obj = CharaManager.GetInstance().GetCharacterData(member.PlayerInfo.objectid);
            if (obj != null)
            {
                CharaManager.GetInstance().ResetTransform(obj.gameObject, ref pos);
            }
            else
            {
                Logger.Error("Room member " + member.PlayerInfo.personaldata.name + " not found");
            }
        }

        if (CharaManager.GetInstance().SelfObject != null)
        {
            CameraUtil.SetTargetObject(CharaManager.GetInstance().SelfObject.gameObject);
            CameraUtil.FindCameraEffectComponent().Reset();
        }

        yield return StartCoroutine(FadeManager.FadeInAndWait());

        CharaManager.GetInstance().ResumeAllAI();
    }

    private IEnumerator LoadStageForStandbyRoom(uint modelID, uint bgmID)
    {
        // The waiting room is loaded as a one-entry stage list with stage id 0, built from the
        // background model and music ids. BackgroundModelID lets ChangeQuest skip reloads.
        this.BackgroundModelID = modelID;
        var quest = new stage_information[1];
        quest[0].stage_noid = 0;
        quest[0].background = new backgroundparam_struct();
        quest[0].background.musicid = bgmID;
        quest[0].background.modelid = modelID;

        StageManager.GetInstance().SetStageInformation(quest);

        int stageid = (int)quest[0].stage_noid;
        yield return StartCoroutine(StageManager.GetInstance().ReloadStagetData(stageid, this.OnLoadError));

        // The camera is aimed at the game main object while characters are not yet placed.
        CameraUtil.SetTargetObject(GameMainObject.GetInstance().gameObject);
        CameraUtil.FindCameraEffectComponent().Reset();

        SoundManager.PlayStateBGM(stageid);
    }

    //----------------------------------------------------------
    /// <summary>
    /// 待機ルームでキャラを登場させる.
    /// </summary>
    //----------------------------------------------------------
    private void PopPartyMemberInStandby(ActionPartyManager.MemberInfo member, vector2_xz_direction position, bool isJoin)
    {
        // Ignored outside waiting rooms and during PvP round standby, which uses its own window.
        // Characters that already exist are not created again.
        if (this.IsStandbyRoom() == false || this.InternalState == InternalStateType.PvPRoundStandby)
        {
            return;
        }
        if (CharaManager.GetInstance().IsExistCharacter(member.PlayerInfo.objectid)) return;

        this.StartCoroutine(LoadPopPartyStandbyRoomMemberModel(member, position, isJoin));
    }

    private IEnumerator LoadPlayerAssetBundle(playerinformation info)
    {
        // Steps the character bundle loader by hand. It then waits until ResourcesManager reports
        // every bundle done, not just this player's.
        IEnumerator waitLoading = Game.NewResources.ResourcesManager.GetInstance().characterDataloader.LoadCharacterAssetBundle(info, (bool obj) => { });
        while (waitLoading.MoveNext())
        {
            yield return null;
        }

        while (!Game.NewResources.ResourcesManager.GetInstance().IsDoneLoadAllAssetBundle())
        {
            yield return null;
        }
        yield break;
    }

    private IEnumerator LoadPopPartyStandbyRoomMemberModel(ActionPartyManager.MemberInfo member, vector2_xz_direction position, bool isJoin)
    {
        if (!isJoin)
        {
            IEnumerator loadWait = this.LoadPlayerAssetBundle(member.PlayerInfo);
            while (loadWait.MoveNext())
            {
                yield return null;
            }
        }

        bool isSelf = CharaManager.IsSelfObjectID(member.PlayerInfo.objectid);

        OBJECT_CONTROL_TYPE ctrlType
            = isSelf ? OBJECT_CONTROL_TYPE.MANUAL : OBJECT_CONTROL_TYPE.REMOTE;
        BattleData objData = CharaManager.GetInstance().CreateBattlePlayer(member.PlayerInfo.objectid, member.PlayerInfo, ctrlType, isWaitingRoom: true, isJoin: isJoin);
        if (objData == null)
        {
            yield break;
        }

        // The passed position is replaced by the slot's fixed room position.
        position = GetPopPosition(member.PlayerInfo.slotno);
        CharaManager.GetInstance().ResetTransform(objData.gameObject, ref position);

        // Other players wander under the AI named "Wandering". The local character instead takes
        // the camera.
        if (!isSelf)
        {
            CharaManager.GetInstance().InstallAI(member.PlayerInfo.objectid, "Wandering", null, false);
        }
        else
        {
            CameraUtil.SetTargetObject(objData.gameObject);
            CameraUtil.FindCameraEffectComponent().Reset();
        }

        this.SetPlayerLayerInStandbyRoom(objData);

        // The appearance coroutine keeps the model invisible until it is animating.
        this.StartCoroutine(PopCharaInStanbyRoom(objData.gameObject));

    }

    private vector2_xz_direction GetPopPosition(int slot)
    {
        // Slots 0 to 3 have fixed spots, all facing 270. Any other slot number falls back to x 0,
        // z -3.
        switch (slot)
        {
            case 0: return new vector2_xz_direction { x = -0.4f, z = 1.5f, direction = 270 };
            case 1: return new vector2_xz_direction { x = 1.8f, z = -0.5f, direction = 270 };
            case 2: return new vector2_xz_direction { x = -3.0f, z = 0.5f, direction = 270 };
            case 3: return new vector2_xz_direction { x = -1.0f, z = -0.5f, direction = 270 };
            default: return new vector2_xz_direction { z = -3.0f, direction = 270 };
        }
    }

    /// <summary>
    /// 待機ルームにキャラを登場させる.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    private IEnumerator PopCharaInStanbyRoom(GameObject obj)
    {
        if (obj == null)
        {
            yield break;
        }

        Animation anim = obj.GetComponent<Animation>();
        if (anim == null)
        {
            yield break;
        }

        // The model is shrunk to zero scale until its Animation starts playing, then given one
        // more frame before scale returns to one. Objects without an Animation component are left
        // untouched.
        obj.transform.localScale = Vector3.zero;
        // 動作開始するまで待つ
        while (anim != null && !anim.isPlaying)
        {
            yield return null;
        }

        yield return null;

        if (obj != null)
        {
            obj.transform.localScale = Vector3.one;
        }
    }
    #endregion

    ///----------------------------------------------------------
    /// <summary>
    /// 待機ルームの接続先が変更されました。
    /// </summary>
    ///----------------------------------------------------------
    private void OnRecvResponseConnectionChange(uint a_ipaddress, uint a_port, string a_token)
    {
        Logger.Debug(" <= responce_connection_change " + a_ipaddress + ":" + a_port + " " + a_token);

        // The disconnect handler is swapped before disconnecting, so this intentional drop starts
        // the reconnect instead of sending the player home.
        NetworkManager.GetInstance().OnDisconnectedActionServer -= this.OnDisconnectedActionServer;
        NetworkManager.GetInstance().OnDisconnectedActionServer += this.OnDisconnectedActionServerForConnectionChange;
        NetworkManager.GetInstance().DisconnectServer();
        // A fixed action server overrides the address sent by the server. Otherwise the uint
        // address is stored as its decimal ToString text, and the port is truncated to ushort.
        if (GameMainObject.UseFixedActionSv)
        {
            this.connectionChangeHost = GameMainObject.ActionSvHost;
            this.connectionChangePort = (ushort)GameMainObject.ActionSvPort;
        }
        else
        {
            this.connectionChangeHost = a_ipaddress.ToString();
            this.connectionChangePort = (ushort)a_port;
        }

        UserInfoModel.Get().WebRoomInfo.TeamBattleToken = a_token;
        // ChangeConnection waits for this fade-out to finish before tearing down the room.
        FadeManager.FadeOut();

    }

    private void OnDisconnectedActionServerForConnectionChange()
    {
        // Restores the normal handler so any later drop sends the player home again, then starts
        // the reconnect.
        NetworkManager.GetInstance().OnDisconnectedActionServer += this.OnDisconnectedActionServer;
        NetworkManager.GetInstance().OnDisconnectedActionServer -= this.OnDisconnectedActionServerForConnectionChange;

        this.StartCoroutine(this.ChangeConnection());
    }

    private IEnumerator ChangeConnection()
    {
        // Waits for the fade, tears down room UI and stage, releases resources after half a
        // second, and then connects to the stored host and port.
        while (FadeManager.isFade())
        {
            yield return null;
        }

        MonoInstance<BtlUIMain>.GetInstance().DeleteBattleUI();
        MonoInstance<BtlUIMain>.GetInstance().DestroyStandbyRoomUI();
        StageManager.GetInstance().DestroyStageData();
        yield return new UnityEngine.WaitForSeconds(0.5f);
        
        Game.NewResources.ResourcesManager.ReleaseAllResources();
        yield return this.StartCoroutine(this.ConnectAndAuth(this.connectionChangeHost, this.connectionChangePort));
    }

    ///----------------------------------------------------------
    /// <summary>
    /// 部屋の状態がかわりました。部屋の状態によって挙動を変えてください。
    /// ・STANDBYROOM_STATUS_COUNTDOWNSTART : ゲーム開始前のカウントダウン中
    /// </summary>
    /// <param name="nextroom_status"></param>
    ///----------------------------------------------------------
    public void OnRecvStandbyRoomStatusChange(uint nextroom_status)
    {
        // The raw server value is cast straight to enum_roomstatus.
        this.ChangeRoomStatus((enum_roomstatus)nextroom_status);
    }

    private void ChangeRoomStatus(enum_roomstatus nextStatus)
    {
        // Works as a small state machine. A repeated status does nothing, leaving the countdown
        // status closes its indicator, and entering it opens one.
        if (this.roomStatus == nextStatus)
        {
            return;
        }

        switch (this.roomStatus)
        {
            case enum_roomstatus.STANDBYROOM_STATUS_COUNTDOWNSTART:
                Indicator.CloseWnd();
                break;
            default:
                break;
        }

        this.roomStatus = nextStatus;
        switch (this.roomStatus)
        {
            case enum_roomstatus.STANDBYROOM_STATUS_COUNTDOWNSTART:
                Indicator.OpenWnd(StringTableHelper.GetStringData(57, 1));
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// 待機ルームの全メンバーのレイヤーを設定する.
    /// </summary>
    private void SetPlayerLayerInStandbyRoom()
    {
        foreach (ActionPartyManager.MemberInfo member in ActionPartyManager.GetInstance().Members)
        {
            // Members without a character are skipped.
            BattleData battleData = CharaManager.GetInstance().GetCharacterData(member.PlayerInfo.objectid);
            if (battleData == null)
            {
                continue;
            }

            this.SetPlayerLayerInStandbyRoom(battleData);
        }
    }

    /// <summary>
    /// 待機ルームのキャラのレイヤーを設定する.
    /// </summary>
    private void SetPlayerLayerInStandbyRoom(BattleData battleData)
    {
        GameObject obj = battleData.gameObject;
        // The local character goes on the MyCharacter layer, and every other room member on Enemy.
        if (CharaManager.IsSelfObjectID(battleData.ObjectID))
        {
            obj.layer = LayerMask.NameToLayer("MyCharacter");
        }
        else
        {
            obj.layer = LayerMask.NameToLayer("Enemy");
        }
    }

    /// <summary>
    /// 待機ルームでキャラクターの切り替えを要求する.
    /// </summary>
    public void SendSwitchCharacter(int slotIndex)
    {
        // The slot index is recorded and the waiting window opened inside the send callback.
        // SwitchCharacter reads and resets the index when the server answers.
        NetworkManager.SenderCL(
            (sender) =>
            {
                sender.request_character_select((uint)slotIndex);
                this.sendSlotIndex = slotIndex;
                CommunicationWaiting.OpenWnd();
            });
    }

    private void OnRecvSwitchCharacter(uint result, uint objectid, playerinformation pi, guildbattle_user_information_struct userdata)
    {
        // Only objectid, pi and userdata are used; result is ignored.
        this.StartCoroutine(this.SwitchCharacter(objectid, pi, userdata));
    }

    /// <summary>
    /// 待機ルームでキャラクターを切り替える.
    /// </summary>
    private IEnumerator SwitchCharacter(uint objectid, playerinformation pi, guildbattle_user_information_struct userdata)
    {
        bool isSelf = CharaManager.IsSelfObjectID(objectid);
        // The old character is deleted first, for the local player and for others alike.
        CharaManager.GetInstance().RequestDelete(objectid);

        if (isSelf)
        {
            // For the local player, the slot sent earlier picks the character, and the coroutine
            // waits for the async character switch before going on. Without a recorded slot, only
            // an error is logged.
            if (this.sendSlotIndex == -1)
            {
                Logger.Error("Switch Character Slot non Selected");
            }
            else
            {
                SkillTreeBuildModel.DeleteMyself();
                Solleren.Griffon.Network.CharacterInfo info = UserInfoModel.Get().GetCharacterInfo(this.sendSlotIndex);
                Solleren.Griffon.Network.CharacterInfo chrinfo = UserInfoModel.Get().GetCharacterInfo(info.Slot);

                bool isWaitSwitch = false;
                UserInfoModel.SwitchCharacterAsync(chrinfo.Id, () => { isWaitSwitch = true; });
                while (!isWaitSwitch)
                {
                    yield return null;
                }

                this.sendSlotIndex = -1;
            }

            // SelfObject is cleared so the character created below can take its place.
            CharaManager.GetInstance().SelfObject = null;
            GuildBattleUserInfoModel.Get().UpdateInfo(ref userdata);
        }

        // One frame passes between the delete request and adding the new member.
        yield return null;

        ActionPartyManager.GetInstance().AddMember(ref pi, 0);
        MonoInstance<BtlUIMain>.GetInstance().JoinNewPlayer(pi.slotno);

        ActionPartyManager.MemberInfo member = ActionPartyManager.GetInstance().GetMember(objectid);
        this.PopPartyMemberInStandby(member, pi.baseinfo.position, false);

        // After 0.1 s the new local character is placed and the camera retargeted. The change
        // event fires and the slot member status is sent before the waiting window closes.
        if (isSelf)
        {
            yield return new WaitForSeconds(0.1f);

            if (CharaManager.GetInstance().SelfObject != null)
            {
                CharaManager.GetInstance().ResetTransform(CharaManager.GetInstance().SelfObject.gameObject, ref pi.baseinfo.position);
                CameraUtil.SetTargetObject(CharaManager.GetInstance().SelfObject.gameObject);
                CameraUtil.FindCameraEffectComponent().Reset();
            }

            EventTriggerExtensions.Event_Battle_Standby_CharacterChange(new EventTrigger());

            NetworkManager.SenderCL((sender) => sender.request_standbyroom_update_slotmemberstatus(2));
            CommunicationWaiting.CloseWnd();
        }
    }

    /// <summary>
    /// 救援要請の結果を通知されました。
    /// </summary>
    private void OnRecvResponseCallQuestHelp(uint result, uint lastcount)
    {
        Logger.Debug(" <= OnRecvResponseCallQuestHelp " + result + "," + lastcount);
        // A nonzero result is ignored. On success, only the room master's remaining help room
        // count is updated from lastcount, and the room is marked as a help quest.
        if (result != 0)
        {
            return;
        }

        if (BtlUIMain.IsRoomMaster)
        {
            Solleren.Griffon.Network.CharacterInfo character = UserInfoModel.Get().GetSelectedCharacter();
            character.RemainingHelpquestRoomCount = (int)lastcount;
        }

        QuestRoomModel roomModel = QuestRoomModel.Get();
        roomModel.IsHelpQuest = true;
        roomModel.Refresh();
    }

    /// <summary>
    /// 模擬戦のチーム情報が更新されました。
    /// </summary>
    private void OnUpdateMockBattleTeaminformation(playerinformation[] members)
    {
        // Mock battle team changes update party members at stage 0 before the UI is told.
        ActionPartyManager.GetInstance().UpdateMembers(0, members);
        MonoInstance<BtlUIMain>.GetInstance().OnChangeMockBattleTeam(members);
    }

    /// <summary>
    /// 全員の初期化が終わったら準備開始を促すプロトコルを送る.
    /// </summary>
    private void SendRequestReady()
    {
        Logger.Debug(" => request_ready(" + CharaManager.GetInstance().SelfObjectID + ")");

        // Inside one send callback, the private flag update is sent before request_ready.
        NetworkManager.SenderCL(
            (sender) =>
            {
                uint[] levels = new uint[4];
                levels[0] = (uint)FLAG_ID.FLAG_FRIEND_ID_NO_ACCEPT_BATTLE_JOIN;
                sender.update_privateflag(0, levels);

                uint selfObjectID = CharaManager.GetInstance().SelfObjectID;
                sender.Sendrequest_ready(selfObjectID);
            });
    }

    /// <summary>
    /// 指定ホストにコネクト.
    /// </summary>
    private IEnumerator ConnectAndAuth(string host, int port)
    {
        // Waits for any old connection to close, connects, then waits for both the connection and
        // an auth result before asking to be ready.
        while (NetworkManager.GetInstance().IsConnect)
        {
            yield return null;
        }

        Logger.Debug("ConnectAndAuth(" + host + "," + port + ")");
        NetworkManager.GetInstance().ConnectServer(host, port);

        while (!NetworkManager.GetInstance().IsConnect)
        {
            yield return null;
        }

        while (!NetworkManager.GetInstance().AuthResult.HasValue)
        {
            yield return null;
        }

        this.IsWaitRecvProtocol = true;
        // With a valid room token the normal ready request is sent. Without one, a debug ready
        // request carries the quest code and self id.
        if (UserInfoModel.Get().IsValidRoomToken())
        {
            this.SendRequestReady();
        }
        else
        {
            // クエストIDとユーザIDを指定して開始待ちへ
            uint questid = (uint)this.CurrentQuestID.code;
            Logger.Debug(" => debug_request_ready(" + questid + "," + CharaManager.GetInstance().SelfObjectID + ")");
            NetworkManager.GetInstance().GetSender().Senddebug_request_ready(questid, CharaManager.GetInstance().SelfObjectID);
        }
    }

    /// <summary>
    /// ActionSvから接続を切られてしまう。
    /// </summary>
    private void OnDisconnectedActionServer()
    {
        Logger.Warning("Disconnected from actionserver!");
        // Any action server drop outside a connection change ends the battle by going home.
        GoToHome();
    }

    /// <summary>
    /// プレイヤーの一時停止を切り換える.
    /// </summary>
    /// <param name="pause"></param>
    public static void PausePlayerInput(bool pause)
    {
        // 操作キャラの状態設定
        CharaManager.GetInstance().PauseSelf(pause);
        // 入力を状態設定
        InputControl.GetInstance().Pause = pause;
    }

    /// <summary>
    /// 弾のルートを返す
    /// </summary>
    /// <returns></returns>
    public GameObject GetBulletRoot()
    {
        return m_bulletRoot;
    }

    private void GoToHome()
    {
        Logger.Warning("GoToHome");
        GameMainObject.GoToHome();
    }

    private void StartObserveTimeOut()
    {
        // Started and stopped by name, because Unity's string StopCoroutine stops only coroutines
        // started with the same string.
        StartCoroutine("ObserveLoadingTimeOut");
    }

    private void StopObserveTimeOut()
    {
        StopCoroutine("ObserveLoadingTimeOut");
    }

    private IEnumerator ObserveLoadingTimeOut()
    {
        // Counts down 120 seconds of scaled frame time. If not stopped first, it sends the player
        // home and logs an error.
        float timeLimit = 120.0f;

        while (timeLimit > 0)
        {
            timeLimit -= Time.deltaTime;
            yield return null;
        }

        GoToHome();

        // 画面をとめてはいけない
        Logger.Error("Battle end loading Timeout");
        yield break;
    }

    /// <summary>
    /// 戦闘シーンを作成した時に一度だけ作成ライフサイクル
    /// </summary>
    private void Awake()
    {
        // Awake only takes the event controller, sets the initial state and registers the
        // instance. Everything else waits for Start.
        battleEventController = gameObject.GetComponent<BattleEventController>();
        InternalState = InternalStateType.SceneInitializing;

        SetInstance(this);
    }

    /// <summary>
    /// ロード完了タイミングを計らなければならない。物理エンジンの更新を1度は行う。
    /// 物理エンジンの更新で破壊前のIGameObejct.AwakeがonDestroyで初期化したシングルトンを初期化してしまいます。
    /// たとえば戦闘シーンではAwakeでシングルトンを初期化すると、前の戦闘のOnDestroyで後始末されてしまいます。
    /// </summary>
    void Start()
    {
        StartCoroutine(this.BattleInitialization());

        // Screen sleep is disabled for the battle and restored to the system setting in OnDestroy.
        UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;

        battleObjectProtocolBandle = this.gameObject.AddComponent<BattleObjectProtocolBundle>();

        //戦闘開始時にアイテム数を更新する
        ItemInventoryModel.Get().UpdatedReservation |= Griffon.Models.ItemInventoryModel.ItemUpdateScene.HomeUpdate;
    }

    /// <summary>
    /// このコンポーネントでは何もせず、StartGameでバトルという環境的な初期化処理が終ります。
    /// オフライン実行時と通信を介して開始を指示されます。
    /// </summary>
    private IEnumerator BattleInitialization()
    {
        Logger.Debug("Battle:Start ===");

        // システムで必要なコンポーネント
        Instantiate(this.EffectRootObjectPrefab);
        // The effect root is looked up after its prefab has been instantiated.
        this.effectRoot = EffectRootController.FindEffectRoot();

        m_bulletRoot = new GameObject();
        m_bulletRoot.name = BULLET_ROOT;

        // シーンに必要なプレファブをロードします。
        Game.NewResources.ResourcesManager resMgr = SingletonClass<ResourcesManager>.GetInstance();
        bool result = false;
        // Waits until the BattleMain prefab callback has run. result is set even when the prefab
        // is missing, so the wait cannot stall on that.
        resMgr.DataLoad(ResourceID.BattleMain, (obj) =>
        {
            GameObject bulletobj = obj as GameObject;
            if (bulletobj != null)
            {
                // UIビューワァー
                m_uiBattleRoot = UIUtility.Instantiate(null, bulletobj);
                if (m_uiBattleRoot != null)
                {
                    m_uiBattleRoot.name = bulletobj.name;
                }
            }

            result = true;
        });
        while (result == false)
        {
            yield return null;
        }

        DebugManager.OnSceneStartCreateDebugInfo();
        yield return null;

        // Managers are created fresh for this scene in a fixed order and finalized in OnDestroy.
        CharaManager.SetInstance(new CharaManager());
        CharaManager.GetInstance().InitializeManager();

        if (CharaManager.UseMobPoolManager)
        {
            ObjectPoolManager.SetInstance(new ObjectPoolManager());
            ObjectPoolManager.GetInstance().InitializeManager();
        }

        StageManager.SetInstance(new StageManager());
        StageManager.GetInstance().InitializeManager();

        BlockManager.SetInstance(new BlockManager());
        BlockManager.GetInstance().InitializeManager();

        PathFindingManager.SetInstance(new PathFindingManager());

        ActionPartyManager.SetInstance(new ActionPartyManager());
        ActionPartyManager.GetInstance().InitializeManager();
        // Both pop handlers are subscribed, and each ignores pops in the wrong room state.
        ActionPartyManager.GetInstance().ActionPopMember += this.PopPartyMemberInStage;
        ActionPartyManager.GetInstance().ActionPopMember += this.PopPartyMemberInStandby;

        yield return null;

        // Protocol handlers are subscribed only after the managers exist.
        this.SetupReceiverCommon();
        this.SetupReceiverInStage();
        this.SetupReceiverInStandby();

        NetworkManager.GetInstance().OnDisconnectedActionServer += this.OnDisconnectedActionServer;

        ItemInventoryModel.Get().OnBattleStart();
        yield return null;

        // Stage switches driven by StageManager come through OnStageSwitch with its re-entry
        // guard.
        StageManager.GetInstance().onLoadData = StageManager.GetInstance().LoadFieldData;
        StageManager.GetInstance().onStageSwitch = this.OnStageSwitch;

        //戻った際に報告を受けるように
        UserInfoModel.Get().RequestUpdateForUserInfoInHome = true;
        EventTriggerExtensions.Event_Scene_Enter_Battle(new EventTrigger(new EventQuestInfoParam(this.CurrentQuestID)));

        // Offline play boots locally. Returning from a temporary leave replays the saved stage or
        // standby initialize arguments instead of reconnecting. Otherwise the client connects to a
        // fixed or room-assigned action server.
        if (GameMainObject.IsOfflineMode())
        {
            StartCoroutine(this.OfflineBoot());
        }
        else
        {
            var model = TemporaryLeaveModel.Get();
            if (model.IsReturningRoom)
            {
                if (model.StageInitArgs != null)
                {
                    var args = model.StageInitArgs;
                    recv_quest_stage_initialize(args.o0, args.o1, args.o2, args.o3, args.o4, args.o5, args.o6);
                }
                else if (model.StandbyRoomInitArgs != null)
                {
                    var args = model.StandbyRoomInitArgs;
                    OnRecvStandbyRoomInitialize(args.o0, args.o1, args.o2, args.o3, args.o4, args.o5, args.o6, args.o7, args.o8);
                }
                else
                {
                    Logger.Error("There is no destination");
                    GoToHome();
                }
            }
            else if (GameMainObject.UseFixedActionSv)
            {
                // 外部で指定されたホストでコネクトします
                this.StartCoroutine(this.ConnectAndAuth(GameMainObject.ActionSvHost, GameMainObject.ActionSvPort));
            }
            else
            {
                var roomInfo = RoomInfoModel.Get(UserInfoModel.Get().RoomID);
                this.StartCoroutine(this.ConnectAndAuth(roomInfo.Host, roomInfo.Port));
            }
        }

        // The temporary leave data is cleared after every branch.
        TemporaryLeaveModel.Get().Clear();

        yield break;
    }

    /// <summary>
    /// オフライン時の戦闘開始処理.
    /// </summary>
    private IEnumerator OfflineBoot()
    {
        // Offline play always starts on stage 1 with the selected character converted to player
        // information. Once its bundle loads, the character is created at the start point, field
        // objects and mob AI are set up, and QuestInitEnd runs with the current time as start.
        InternalState = InternalStateType.QuestPlaying;
        MonoInstance<BtlUIMain>.GetInstance().CreateBattleUI();

        QuestIdentifier questID = this.CurrentQuestID;
        StageManager.GetInstance().LoadQuestData(questID.code);

        int stageid = 1;
        yield return StartCoroutine(StageManager.GetInstance().ReloadStagetData(stageid, this.OnLoadError));

        Solleren.Griffon.Network.CharacterInfo charainfo = UserInfoModel.Get().GetSelectedCharacter();
        playerinformation pi = PlayerInformationExtensions.Convert(charainfo);

        IEnumerator waitLoading = SingletonClass<ResourcesManager>.GetInstance().characterDataloader.LoadCharacterAssetBundle(pi, (bool loaded) =>
        {
            BattleData selfData = CharaManager.GetInstance().CreateBattlePlayer(pi.objectid, pi, OBJECT_CONTROL_TYPE.MANUAL, isWaitingRoom: false, isJoin: false);
            selfData.gameObject.layer = LayerMask.NameToLayer("MyCharacter");
            SingletonClass<ResourcesManager>.GetInstance().characterDataloader.UnloadCharacterModelAssetBundle(pi.objectid);

            StageManager.GetInstance().GetStartPoint(selfData.gameObject);
            CharaManager.GetInstance().SelfObjectID = selfData.ObjectID;

            StageManager.GetInstance().dbgSetFieldObjectUID();
            StageManager.GetInstance().MakeFieldObjects(0);
            CharaManager.GetInstance().dbg_InstallAllMobAI();

            PausePlayerInput(true);
            selfData.CachedTransform.localScale = Vector3.zero;

            SoundManager.PlayStateBGM(stageid);
            this.StartCoroutine(this.QuestInitEnd(GameTime.Now, false));
        });
        while (waitLoading.MoveNext())
        {
            yield return null;
        }
    }

    /// <summary>
    /// 戦闘シーンが破壊される時に一度だけ実行されるライフサイクル。
    /// </summary>
    public void OnDestroy()
    {
        // ゲームプレイ記録中だった場合は、録画を終了する
        RecordVideoModel.Get().StopRecording();
        // Teardown roughly mirrors BattleInitialization. It disposes effect ownership and the
        // bullet root, drops PvP models, unhooks pop handlers, finalizes managers, and finally
        // removes receivers and the instance.
        effectOwner.Dispose();

        UnityEngine.GameObject.Destroy(m_bulletRoot);
        m_bulletRoot = null;

        InternalState = InternalStateType.SceneDestroying;
        EventTriggerExtensions.Event_Scene_Exit_Battle(new EventTrigger());

        if (CharacterObjectCache.GetInstance() != null)
        {
            CharacterObjectCache.GetInstance().ClearCache();
        }

        SingletonClass<Database>.GetInstance().DeleteModel(PvPPointModel.ModelName);
        SingletonClass<Database>.GetInstance().DeleteModel(PvPPointLogModel.ModelName);
        SingletonClass<Database>.GetInstance().DeleteModel(PvPKillLogModel.ModelName);
        SingletonClass<Database>.GetInstance().DeleteModel(PvPStandbyRound.ModelName);
        SingletonClass<Database>.GetInstance().DeleteModel(SurrenderModel.ModelName);
        SingletonClass<Database>.GetInstance().DeleteModel(ObjectTargetModel.ModelName);

        ActionPartyManager.GetInstance().ActionPopMember -= this.PopPartyMemberInStage;
        ActionPartyManager.GetInstance().ActionPopMember -= this.PopPartyMemberInStandby;

        ActionPartyManager.GetInstance().FinalizeManager();
        PathFindingManager.GetInstance().FinalizeManager();
        BlockManager.GetInstance().FinalizeManager();
        StageManager.GetInstance().FinalizeManager();
        if (CharaManager.UseMobPoolManager)
        {
            ObjectPoolManager.GetInstance().FinalizeManager();
        }
        CharaManager.GetInstance().FinalizeManager();

        ItemInventoryModel.Get().OnBattleExit();

        // A temporary leave keeps the server connection open for the return; any other exit
        // disconnects.
        if (!TemporaryLeaveModel.Get().IsTemporaryLeaving)
        {
            NetworkManager.GetInstance().DisconnectServer();
        }
        this.RemoveReceiverCommon();
        this.RemoveReceiverInStage();
        this.RemoveReceiverInStandby();
        NetworkManager.GetInstance().OnDisconnectedActionServer -= this.OnDisconnectedActionServer;
        // Both disconnect handlers are removed, since a connection change may have left the
        // swapped one subscribed.
        NetworkManager.GetInstance().OnDisconnectedActionServer -= this.OnDisconnectedActionServerForConnectionChange;

		// SE2D の初期化
		SoundManager.ResetSE2DListenerPosition();
        
        // インスタンスを破壊
        RemoveInstance();

        UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.SystemSetting;
    }

    /// <summary>
    /// ComponentがEnabledの時、每フレーム実行されます。
    /// </summary>
    private void Update()
    {
    }

    /// <summary>
    /// Late Updateを実行します。
    /// </summary>
    private void LateUpdate()
    {
        // Character and pool managers are ticked from LateUpdate. Each is null-checked because
        // they may not exist yet, or any more.
        if (CharaManager.GetInstance() != null)
        {
            CharaManager.GetInstance().OnUpdate();
        }

        if (ObjectPoolManager.GetInstance() != null)
        {
            ObjectPoolManager.GetInstance().OnUpdate();
        }
    }

    #region CommonProtocol

    private void SetupReceiverCommon()
    {
        // These handlers serve both stages and waiting rooms, and RemoveReceiverCommon removes
        // them.
        Receiver.join_newplayer += this.OnRecvJoinNewPlayer;
        Receiver.exit_player += this.OnRecvExitPlayer;
        Receiver.kicked_player += this.OnRecvKickedPlayer;
        Receiver.response_update_stackeditem += this.OnRecvResponseUpdateStackedItem;
    }

    private void RemoveReceiverCommon()
    {
        Receiver.join_newplayer -= this.OnRecvJoinNewPlayer;
        Receiver.exit_player -= this.OnRecvExitPlayer;
        Receiver.kicked_player -= this.OnRecvKickedPlayer;
        Receiver.response_update_stackeditem -= this.OnRecvResponseUpdateStackedItem;
    }

    private void OnRecvJoinNewPlayer(playerinformation pi)
    {
        Logger.Debug(" <= join_newplayer(" + pi.objectid + ")");

        this.StartCoroutine(this._OnRecvJoinNewPlayer(pi));
    }

    private IEnumerator _OnRecvJoinNewPlayer(playerinformation pi)
    {
        // Every joining player is added to the party. Only in a waiting room is it also joined and
        // shown in the room UI; the PvP standby round model is updated in every case.
        ActionPartyManager.GetInstance().AddMember(ref pi, 0);

        if (this.IsStandbyRoom())
        {
            ActionPartyManager.GetInstance().JoinMember(pi.objectid);
            MonoInstance<BtlUIMain>.GetInstance().JoinNewPlayer(pi.slotno);
        }

        PvPStandbyRound.Myself.JointMember(pi);
        yield break;
    }

    private void OnRecvExitPlayer(uint removeobjectid)
    {
        Logger.Debug(" <= exit_player(" + removeobjectid + ")");
        // The leaving player is removed from the UI, the party and the character list.
        MonoInstance<BtlUIMain>.GetInstance().ExitPlayer(removeobjectid);
        ActionPartyManager.GetInstance().RemoveMember(removeobjectid);

        CharaManager.GetInstance().RequestDelete(removeobjectid);
    }

    private void OnRecvKickedPlayer(uint selfobjectid)
    {
        Logger.Debug(" <= kicked_player(" + selfobjectid + ")");
        // The player returns home only after confirming the dialog.
        CommonDialog.Open_Ok(StringTableHelper.GetStringData(57, 15), (result, select_btn, dialog) =>
        {
            GoToHome();
            dialog.Close();
        });
    }
    private void OnRecvResponseUpdateStackedItem(update_stack_item_struct[] stackitems)
    {
        Logger.Debug(" <= response_update_stackeditem(" + stackitems.Length + ")");
        // Stack item counts from the server overwrite the local model.
        StackItemModel.UpdateFromOutside(stackitems);
    }

    #endregion
    #region protocols_stage_understageconnect
    //----------------------------------------------------------
    /// <summary>
    /// クリア条件の演出を表示する.
    /// </summary>
    //----------------------------------------------------------
    private IEnumerator DisplayClearCondition(clear_condition_struct clear_condition)
    {
        // A dataid of 0 shows nothing; a default struct from GetClearConditionOfCurrentStage has
        // that value. Otherwise the effect appears after delaytime seconds at BeltEffectOffset.
        if (clear_condition.dataid != 0)
        {
            yield return new WaitForSeconds(clear_condition.delaytime);

            EffectLoadNotification notify = new EffectLoadNotification(this.effectOwner);
            notify.OnResultGameObject =
                (effect) =>
                {
                    if (effect == null)
                    {
                        return;
                    }
                    effect.transform.position = this.BeltEffectOffset;
                };
            this.effectRoot.CreateEffect((int)clear_condition.dataid, false, notify);
        }
        yield break;
    }

    /// <summary>
    /// ステージ情報のクリア条件を所得
    /// </summary>
    /// <returns></returns>
    private clear_condition_struct GetClearConditionOfCurrentStage()
    {
        clear_condition_struct clearcondition = new clear_condition_struct();

        // Falls back to a default struct when the current stage has no block data.
        uint stageid = ActionPartyManager.GetInstance().CurrentStageID;
        BlockManager.StageData stData = BlockManager.GetInstance().GetStageData(stageid);
        if (stData != null)
        {
            clearcondition = stData.stage.clearcondition;
        }

        return clearcondition;
    }

    /// <summary>
    /// シーンクリア時の毎回行う初期化.
    /// </summary>
    private void InitalizeStage()
    {
        // Offline, the local character is placed at the stage start point. In both modes the
        // camera then targets the local character.
        if (GameMainObject.IsOfflineMode())
        {
            // キャラをステージ内に配置する.
            BattleData objData = CharaManager.GetInstance().SelfObject;
            UnityEngine.GameObject selfObj = objData.gameObject;
            if (selfObj != null)
            {
                if (!StageManager.GetInstance().GetStartPoint(selfObj))
                {
                    Logger.Error((string.Format("StageEventData : STARTPOINT not found!")));
                }
            }
        }

        CameraUtil.SetTargetObject(CharaManager.GetInstance().SelfObject.gameObject);
    }
    #endregion

    // Parameter //////////////////////////////////////////////////////////////
    [UnityEngine.SerializeField]
    UnityEngine.GameObject EffectRootObjectPrefab;
    // InGame /////////////////////////////////////////////////////////////////

    /// <summary>
    /// UIビューワァーアプリケーションのルート.
    /// </summary>
    private GameObject m_uiBattleRoot = null;

    /// <summary>
    /// Fixed position used for the clear condition effect and the star monster effects.
    /// </summary>
    private readonly UnityEngine.Vector3 BeltEffectOffset = new UnityEngine.Vector3(0, 0.4f, 0);

    EffectRootController effectRoot = null;
    /// <summary>
    /// Shared by every EffectLoadNotification in this scene and disposed in OnDestroy.
    /// </summary>
    private EffectOwner effectOwner = new EffectOwner();

    string BULLET_ROOT = "BulletRoot";
    GameObject m_bulletRoot = null;    ///< BulletRoot
    /// <summary>
    /// True while a stage switch runs; OnStageSwitch ignores new switches while it is set.
    /// </summary>
    private bool m_switchStageStarted = false;
    /// <summary>
    /// Target position of the local stage move. recv_stage_move writes it and StageChangeBegin
    /// reads it.
    /// </summary>
    private vector2_xz_direction m_switchStagePosition = new vector2_xz_direction();
    /// <summary>
    /// Effect prefabs loaded for warm-up. AddPreloadedEffectPrefab fills it, and PreloadPrefabs
    /// clears it after instantiating them.
    /// </summary>
    public Dictionary<uint, GameObject> m_preloadedEffectPrefabs = new Dictionary<uint, GameObject>(256);
    /// <summary>
    /// Effect ids whose load is in progress, so a second request for the same id is skipped.
    /// </summary>
    public List<uint> m_currentlyLoadingEffectPrefabs = new List<uint>(32);
    /// <summary>
    /// Sound ids gathered from actions and effect SE generators; PreloadPrefabs loads and then
    /// clears them.
    /// </summary>
    public List<uint> m_preloadedSoundPrefabIDs = new List<uint>(256);
	
    private void AddPreloadedEffectPrefab(uint effectID)
    {
        // Ids that are already loaded, still loading, or 0 are skipped. A successful load moves
        // the id from the loading list into the loaded map.
        if (this.m_preloadedEffectPrefabs.ContainsKey(effectID)
         || effectID == 0) // 0はキャンセルと同義
        {
            return;
        }

        if (this.m_currentlyLoadingEffectPrefabs.Contains(effectID))
        {
            return;
        }

        this.m_currentlyLoadingEffectPrefabs.Add(effectID);
        ResourcesManager.GetInstance().LoadEffect(this, (int)effectID, (object effectObject) =>
        {
            if (effectObject == null)
            {
                return;
            }

            GameObject effectPrefab = (GameObject)effectObject;

            this.m_currentlyLoadingEffectPrefabs.Remove(effectID);
            this.m_preloadedEffectPrefabs.Add(effectID, effectPrefab);
        });
    }

    private void AddPreloadedSoundPrefabID(uint soundID)
    {
        // Duplicate sound ids are ignored.
        if (this.m_preloadedSoundPrefabIDs.Contains(soundID) == true)
        {
            return; 
        }

        this.m_preloadedSoundPrefabIDs.Add(soundID);
    }

    private void RegisterPreloadedPrefabsOfCharacters()
    {
        // プリロード対象となるリソースを列挙する
        SortedList<uint /*objectId*/, BattleData> characterList = CharaManager.GetInstance().CharacterList;
        // Only these four player skill slots are scanned for preloading.
        PLAYER_SKILL_SLOT[] playerSkillSlot = new[]
            {
                    PLAYER_SKILL_SLOT.SKILL_SLOT1,
                    PLAYER_SKILL_SLOT.SKILL_SLOT2,
                    PLAYER_SKILL_SLOT.SKILL_SLOT3,
                    PLAYER_SKILL_SLOT.SKILL_SLOT4,
            };
        List<uint> preloadSkillIDs = new List<uint>(4 * 3); // キャラ毎に4スロット、スロットあたりスキル派生最大3つを格納できるサイズで作成する
        // One BattleMobCharacter instance is reused to cache every summoned mob model.
        BattleMobCharacter battleMobCharacter = new BattleMobCharacter();
        // Each player character with an action controller gets its skill action ids gathered from
        // all skills and derived skills in the four slots. Their effects are queued and summoned
        // mob models cached. Then the controller's actions for those ids queue effect, zoom effect
        // and SE resources.
        foreach (var battleObject in characterList)
        {
            BattleData battleData = battleObject.Value;
            if (battleData == null)
            {
                continue; // nullなので次のオブジェクトへ
            }

            if (battleData.IsPlayer == false)
            {
                continue;
            }

            PlayerBattleData playerBattleData = (PlayerBattleData)battleData;
            ActionController actionController = playerBattleData.ActionCtrl;
            if (null == actionController)
            {
                continue;
            }

            // 事前キャッシュ対象のアクションIDリストを構築する
            preloadSkillIDs.Clear();
            for (uint skillButton = 0; skillButton < playerSkillSlot.Length; skillButton++)
            {
                BattleSkillParam skillParam = playerBattleData.GetSkill((uint)playerSkillSlot[skillButton]);
                if (skillParam == null)
                {
                    continue;
                }

                // skillParamの基礎となるスキルには派生スキルのリストが含まれている
                // そのリストも含めて全て取得する
                SKILL_DATA[] skillDatas = skillParam.GetAllSkillData();
                for (uint i = 0; i < skillDatas.Length; i++)
                {
                    if (skillDatas[i] == null)
                    {
                        continue;
                    }

                    // 派生するスキルの全スキルアクションIDを取得する
                    foreach (SKILL_ACTION_DATA skillActionData in skillDatas[i].skillActions)
                    {
                        preloadSkillIDs.Add(skillActionData.actionId);

                        this.AddPreloadedEffectPrefab(skillActionData.bulletEffectID);
                        this.AddPreloadedEffectPrefab(skillActionData.passingEffectID);
                        this.AddPreloadedEffectPrefab((uint)skillActionData.hitEffectID);
                        this.AddPreloadedEffectPrefab(skillActionData.putinStartEffectID);
                        this.AddPreloadedEffectPrefab(skillActionData.putinLoopEffectID);
                        this.AddPreloadedEffectPrefab((uint)skillActionData.backstabHitEffectID);

                        // スキルアクションがモブ出現の場合はモブのモデルをキャッシュする
                        if (skillActionData.skillType == SKILL_ACTION_TYPE.SUMMON
                            && skillActionData.summonID != 0)
                        {
                            // An unknown summon id is logged, and only that action is skipped.
                            MOB_DATA mobData = MobTableHelper.GetMobData(skillActionData.summonID);
                            if (mobData == null)
                            {
                                Logger.Error("Invalid summon mob id: " + skillActionData.summonID);
                                continue;
                            }

                            // BattleMobCharacterにmob_dataをセットして、モデルロード⇒キャッシュ
                            battleMobCharacter.SetMobData(mobData);
                            battleMobCharacter.MakeCachedCharacter();
                        }
                    }
                }
            }

            // アクションID一覧から各種リソースをプリロードする
            foreach (ActionData actionData in actionController.m_actionList)
            {
                // リストに登録されているアクションで無い場合はスキップ
                if (preloadSkillIDs.Contains(actionData.actionID) == false)
                {
                    continue;
                }

                // Only effect, camera zoom and SE actions queue resources; other action types are
                // ignored.
                foreach (ActionDataBase action in actionData.list_action)
                {
                    switch (action.type)
                    {
                        case ACTIONDATA_TYPE.EFFECT:
                            DrawEffectData drawEffect = (DrawEffectData)action;
                            this.AddPreloadedEffectPrefab(drawEffect.effectID);
                            break;
                        case ACTIONDATA_TYPE.CAMERA_ZOOM:
                            CameraZoomData cameraZoomData = (CameraZoomData)action;
                            this.AddPreloadedEffectPrefab((uint)cameraZoomData.ZoomEffectID);
                            break;
                        case ACTIONDATA_TYPE.SE:
                            SeData seData = (SeData)action;
                            this.AddPreloadedSoundPrefabID((uint)seData.seID);
                            break;
                    }
                }
            }
        }
    }

    private IEnumerator PreloadPrefabs()
    {
        // Each collected effect is instantiated at screen center, halfway between the near and far
        // clip planes, with SE muted so the warm-up is silent. SE ids are collected from the
        // effects' generators.
        Camera cam = Camera.main;
        Vector3 worldCenter = cam.ScreenToWorldPoint(new Vector3(cam.pixelWidth * 0.5f, cam.pixelHeight * 0.5f, cam.nearClipPlane + (cam.farClipPlane - cam.nearClipPlane) * 0.5f));
        UnityEngine.GameObject preloadPrefabsParent = new GameObject("PreloadedPrefabsParent");

        MonoInstance<SoundManager>.GetInstance().IsSEMute = true;
        // エフェクトをプリロードする
        {
            foreach (KeyValuePair<uint, GameObject> pair in this.m_preloadedEffectPrefabs)
            {
                GameObject effectObject = (GameObject)MonoBehaviour.Instantiate(pair.Value, worldCenter, Quaternion.identity);
                SEGenerator[] seGenerators = effectObject.GetComponents<SEGenerator>();
                foreach (var seGenerator in seGenerators)
                {
                    if (null != seGenerator)
                    {
                        int seId = SoundManager.SEID(seGenerator.m_id, seGenerator.m_prefabValue);
                        // An SEID of 0 is treated as no sound and not queued.
                        if (seId == 0)
                            continue;

                        this.AddPreloadedSoundPrefabID((uint)seId);
                    }
                }

                effectObject.transform.parent = preloadPrefabsParent.transform;
            }
        }
        // The prefab map is cleared after instantiation, so a later
        // RegisterPreloadedPrefabsOfCharacters starts over.
        this.m_preloadedEffectPrefabs.Clear();
        yield return null;

        {
            foreach (uint id in this.m_preloadedSoundPrefabIDs)
            {
                
                Game.NewResources.ResourcesManager.LoadNotification load_notifi = new Game.NewResources.ResourcesManager.LoadNotification();
                // Sound loads are requested with a callback that ignores the result.
                load_notifi.OnResult =
                    (obj) =>
                    {
                        return;
                    };
                ResourcesManager.GetInstance().LoadSE((int)id, load_notifi);
            }
        }
        this.m_preloadedSoundPrefabIDs.Clear();
        // SE is unmuted once all sound loads have been requested.
        MonoInstance<SoundManager>.GetInstance().IsSEMute = false;


        // ロードしたエフェクトはキーのみで、インスタンス化したもののルートも破棄する
        Transform parentTransform = preloadPrefabsParent.transform;
        {
            // Unity's Destroy is deferred to the end of the frame, so child indices stay valid in
            // this loop; the parent is destroyed after it.
            for (int i = 0; i < parentTransform.childCount; i++)
            {
                MonoBehaviour.Destroy(parentTransform.GetChild(i).gameObject);
            }
        }
        MonoBehaviour.Destroy(preloadPrefabsParent);
    }

}
