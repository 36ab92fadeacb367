/*
 * Routes battle notifications from the server to the controllers of the objects they name. The
 * constructor subscribes handlers on the NetworkManager's DispatcherClient, and Dispose clears the
 * table and unsubscribes them. AddObject fills a table keyed by server object id, holding every
 * object and each of its parts. Each handler reads the id out of the packet, finds the
 * ComponentHolder, and forwards the data to that object's state, damage, remote or condition
 * controller. Ids with no entry are mostly ignored; in the chat room, moves for such ids update
 * the member list instead. Installing AI on an object hides its RemoteObjectController, so
 * remote-driven notifications skip it until the AI is uninstalled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Solleren.Griffon.Network;
using Game.Manager;
using Griffon.mission_protocol;
using Griffon;
using Griffon.Models;

public class BattleObjectProtocolDispatcher : IDisposable
{
    /// <summary>
    /// Maps a server object id to its cached components; every part is stored under its own id next
    /// to its parent, and Dictionary.Add throws if the same id is added twice.
    /// </summary>
    private Dictionary<uint, ComponentHolder> holders = new Dictionary<uint, ComponentHolder>();

    /// <summary>
    /// Subscribes at construction; if the NetworkManager or its receiver is missing at that moment,
    /// nothing is subscribed and no handler will ever run for this instance.
    /// </summary>
    public BattleObjectProtocolDispatcher()
    {
        RegisterProtocolDelegate();
    }

    /// アタック通知
    public event Action<attack_param_struct> AttackNotifyEvent;

    // Npc死亡通知
    public event Action<uint> NPCDeadEvent;

    /// <summary>
    /// Fetches the receiver the same way UnregisterProtocolDelegate does, so both touch the same
    /// DispatcherClient; it returns silently if either lookup yields null.
    /// </summary>
    void RegisterProtocolDelegate()
    {
        NetworkManager networkMgr = ManagerBase<NetworkManager>.GetInstance();
        if (networkMgr == null)
        {
            return;
        }
        DispatcherClient receiver = networkMgr.GetReceiver();
        if (receiver == null)
        {
            return;
        }

        RegisterObjectStateDelegate(receiver);
        RegisterRemoteControlDelegate(receiver);
        RegisterConditionControlDelegate(receiver);
    }

    /// <summary>
    /// Mirror of RegisterProtocolDelegate; it detaches every handler of the three groups, and with
    /// no manager or receiver it does nothing.
    /// </summary>
    void UnregisterProtocolDelegate()
    {
        NetworkManager networkMgr = ManagerBase<NetworkManager>.GetInstance();
        if (networkMgr == null)
        {
            return;
        }
        DispatcherClient receiver = networkMgr.GetReceiver();
        if (receiver == null)
        {
            return;
        }

        UnregisterObjectStateDelegate(receiver);
        UnregisterRemoteControlDelegate(receiver);
        UnregisterConditionControlDelegate(receiver);
    }


    #region IDisposable Members

    /// <summary>
    /// Empties the table, sets holders to null and detaches the handlers, so no method that reads
    /// holders may be called after this.
    /// </summary>
    public void Dispose()
    {
        holders.Clear();
        holders = null;
        UnregisterProtocolDelegate();
    }

    #endregion ////

    #region protected class

    /// <summary>
    /// Keeps the BattleData and the RemoteObjectController found on its GameObject; ObjectState,
    /// Condition and Damage are read from battleData on every access, so they follow its current
    /// values, while Remote is stored and swapped by the AI hooks.
    /// </summary>
    protected class ComponentHolder
    {
        public ComponentHolder(BattleData battleData)
        {
            setupComponet(battleData);
        }

        public BattleData battleData { get; private set; }
        public GameObject gameObject { get { return battleData.gameObject; } }
        public ObjectStateController ObjectState { get { return battleData.StateCtrl; } }
        public RemoteObjectController Remote { get; private set; }
        public ConditionController Condition { get { return battleData.ConditionCtrl; } }
        public DamageController Damage { get { return battleData.DamageCtrl; } }

        /// <summary>
        /// battleData must be set before Remote is looked up, because the gameObject property reads
        /// it.
        /// </summary>
        private void setupComponet(BattleData _battleData)
        {
            battleData = _battleData;
            Remote = gameObject.GetComponent<RemoteObjectController>();
        }

        /// <summary>
        /// With Remote null, every handler that goes through GetRemoteControl or holder.Remote
        /// skips this object, so moves, actions and bullets from the server are not replayed on it
        /// while the AI drives it.
        /// </summary>
        public void OnInstallAI()
        {
            Remote = null;
        }

        /// <summary>
        /// Looks the component up again; Remote stays null if the GameObject carries no
        /// RemoteObjectController.
        /// </summary>
        public void OnUninstallAI()
        {
            Remote = gameObject.GetComponent<RemoteObjectController>();
        }
    }

    #endregion ////

    /// <summary>
    /// Registers the object and then, through recursion, each of its parts under their own
    /// ObjectID, so packets addressed to a part reach it; a parent with two parts yields three
    /// entries.
    /// </summary>
    public void AddObject(BattleData battleData)
    {
        holders.Add(battleData.ObjectID, new ComponentHolder(battleData));

        if (battleData.Parts.Count > 0)
        {
            foreach (var battlePartsData in battleData.Parts.Values)
            {
                AddObject(battlePartsData);
            }
        }
    }

    /// <summary>
    /// Removes only this id; parts added with the object stay registered under their own ids, and a
    /// missing id is ignored.
    /// </summary>
    public void RemoveObject(uint objectID)
    {
        holders.Remove(objectID);
    }

    public void RemoveAllObject()
    {
        holders.Clear();
    }

    /// <summary>
    /// Does nothing for an unregistered object; otherwise hides its remote controller from the
    /// handlers.
    /// </summary>
    public void OnInstallAI(BattleData battleData)
    {
        var holder = GetComponentHolder(battleData.ObjectID);
        if (holder == null)
        {
            return;
        }
        holder.OnInstallAI();
    }

    /// <summary>
    /// Does nothing for an unregistered object; otherwise the holder looks up its remote controller
    /// again.
    /// </summary>
    public void OnUninstallAI(BattleData battleData)
    {
        var holder = GetComponentHolder(battleData.ObjectID);
        if (holder == null)
        {
            return;
        }
        holder.OnUninstallAI();
    }

    /// <summary>
    /// Returns null for an unknown id; every caller treats null as "not tracked here" and skips the
    /// packet.
    /// </summary>
    private ComponentHolder GetComponentHolder(uint objectID)
    {
        ComponentHolder outHolder = null;
        if (holders.TryGetValue(objectID, out outHolder))
        {
            return outHolder;
        }
        return null;
    }

    #region 相手オブジェクトの状態変化の処理 //

    /// <summary>
    /// Subscribes the handlers for attacks, deaths, respawn, movement, condition damage, abnormal
    /// status and part regeneration.
    /// </summary>
    void RegisterObjectStateDelegate(DispatcherClient receiver)
    {
        receiver.attack_notify += recv_attack_notify;
        receiver.dead_npc += recv_dead_npc;
        receiver.dead_playercharacter += recv_dead_playercharacter;
        receiver.pvp_dead_playercharacter += recv_pvp_dead_playercharacter;
        receiver.response_respawn += recv_response_respawn;
        receiver.move_notify += recv_move_notify;
        receiver.charge_move_notify += recv_charge_move_notify;
        receiver.condition_damage += recv_condition_dameage;
        receiver.add_abnormal_status_notify += recv_add_abnormal_status_notify;
        receiver.response_regenerate_parts += recv_regenerate_parts;
    }

    void UnregisterObjectStateDelegate(DispatcherClient receiver)
    {
        receiver.move_notify -= recv_move_notify;
        receiver.charge_move_notify -= recv_charge_move_notify;
        receiver.attack_notify -= recv_attack_notify;
        receiver.dead_npc -= recv_dead_npc;
        receiver.dead_playercharacter -= recv_dead_playercharacter;
        receiver.pvp_dead_playercharacter -= recv_pvp_dead_playercharacter;
        receiver.response_respawn -= recv_response_respawn;
        receiver.condition_damage -= recv_condition_dameage;
        receiver.add_abnormal_status_notify -= recv_add_abnormal_status_notify;
        receiver.response_regenerate_parts -= recv_regenerate_parts;
    }

    /// <summary>
    /// Null when the id is not registered; the helpers below follow the same pattern for the damage
    /// controller and the battle data.
    /// </summary>
    ObjectStateController GetObjectStateController(uint objectID)
    {
        ComponentHolder holder = GetComponentHolder(objectID);
        if (holder == null)
        {
            return null;
        }
        return holder.ObjectState;
    }

    DamageController GetObjectDamageController(uint objectID)
    {
        ComponentHolder holder = GetComponentHolder(objectID);
        if (holder == null)
        {
            return null;
        }
        return holder.Damage;
    }

    BattleData GetObjectBattleData(uint objectID)
    {
        ComponentHolder holder = GetComponentHolder(objectID);
        if (holder == null)
        {
            return null;
        }
        return holder.battleData;
    }

    /// <summary>
    /// For each attack the attacker's state controller replays it, and the target's HP and combo
    /// are updated. A target alive locally either takes the full ReceiveDamage path or, when the
    /// attacker is under local control, only has NowHp overwritten with the server's lasthp. A
    /// target dead locally is revived only when the server still reports HP above zero.
    /// </summary>
    void recv_attack_notify(attack_param_struct[] attacks)
    {
        foreach (attack_param_struct attack in attacks)
        {
            ObjectStateController attackCtrl = GetObjectStateController(attack.objectid);
            if (attackCtrl != null)
            {
                attackCtrl.OnRecvAttack(attack);
            }
            DamageController damageCtrl = GetObjectDamageController(attack.targetobjectid);
            BattleData damageBattleData = GetObjectBattleData(attack.targetobjectid);
            if (damageCtrl != null && damageBattleData != null)
            {
                if (!damageBattleData.IsDead)
                {
                    // Example: attacker under local control, lasthp 120 makes NowHp 120 with no
                    // ReceiveDamage call; any other attacker gets ReceiveDamage with the hit
                    // position converted through s2cVector.
                    if (ManagerBase<CharaManager>.GetInstance().IsUnderControl(attack.objectid))
                    {
                        damageBattleData.NowHp = (int)attack.lasthp;
                    }
                    else
                    {
                        Vector3 hit_pos = NetworkManager.s2cVector(attack.position);
                        damageCtrl.ReceiveDamage(attack.objectid, hit_pos, attack.skillid, attack.skillactionid, attack.damage, attack.lasthp, 0, attack.abnormal_status_flag);
                    }

                    // スキルコンボ状態更新.
                    if (attack.combo.count > 0)
                    {
                        damageBattleData.SkillComboCount = attack.combo.count;
                        damageBattleData.SkillComboDamage = attack.combo.damage;
                        damageBattleData.SkillCombEndTime = GameTime.ConvertFromServer(attack.combo.endtime);
                        BtlUIMain.ComboUpdate(damageBattleData);
                        if (attack.combo.damage > 0 && damageCtrl != null)
                        {
                            Logger.Debug("ComboDamage : target(" + damageBattleData.name + ") damage(" + attack.combo.damage  + ")");
                        }
                    }
                }
                // サーバから受け取ったアタック時のHPが0以上で、自分が死亡状態だったら進行型死亡を解除する
                else if (attack.lasthp > 0)
                {
                    Logger.Warning("CancelAdvancedDead() name(" + damageBattleData.name + ") localhp(" + damageBattleData.NowHp + ") serverhp(" + attack.lasthp + ")");
                    damageBattleData.NowHp = (int)attack.lasthp;
                    damageBattleData.StateCtrl.CancelAdvancedDead();
                }
                Logger.Debug("" + damageBattleData.name + " : nowhp(" + damageBattleData.NowHp + ")");
            }

            // Raised for every entry in the array, even when neither attacker nor target is
            // registered here.
            if (AttackNotifyEvent != null)
            {
                AttackNotifyEvent(attack);
            }
        }
    }

    /// <summary>
    /// Forwards each entry to the state controller of its object; entries for unknown ids are
    /// skipped and the loop goes on.
    /// </summary>
    void recv_condition_dameage(condition_damage_struct[] damages)
    {
        foreach (condition_damage_struct damage in damages)
        {
            ObjectStateController ctrl = GetObjectStateController(damage.objectid);
            if (ctrl == null)
            {
                continue;
            }
            ctrl.OnRecvConditionDamage(damage);
        }
    }

    /// <summary>
    /// An unknown NPC id logs a warning and returns before NPCDeadEvent, so the event only fires
    /// after a registered controller has handled the death.
    /// </summary>
    void recv_dead_npc(uint deadtype, uint playerObjectId, uint npcobjectid, private_drop_struct[] privatedrops, public_drop_struct[] publicdrops)
    {
        Logger.Debug(" <= dead_npc(" + deadtype + "," + playerObjectId + "," + npcobjectid + ")");
        ObjectStateController ctrl = GetObjectStateController(npcobjectid);
        if (ctrl == null)
        {
            Logger.Warning("recv_dead_npc : dead npc not found : " + npcobjectid);
            return;
        }
        ctrl.OnRecvDeadNpc(deadtype, playerObjectId, npcobjectid, privatedrops, publicdrops);

        if (NPCDeadEvent != null)
        {
            NPCDeadEvent(npcobjectid);
        }
    }

    /// <summary>
    /// From respawnparam only the coin count is passed on, together with the continue type and both
    /// limits.
    /// </summary>
    void recv_dead_playercharacter(uint playerobjectid, uint continuetype, respawn_param_struct respawnparam, ulong no_penalty_limit, ulong penalty_limit)
    {
        ObjectStateController ctrl = GetObjectStateController(playerobjectid);
        if (ctrl == null)
        {
            return;
        }

        ctrl.OnRecvDeadPlayerCharacter(playerobjectid, continuetype, respawnparam.coinnum, no_penalty_limit, penalty_limit);
    }

    /// <summary>
    /// The player is found by the id inside respawn_param, which is then handed to the controller
    /// by reference.
    /// </summary>
    public void recv_pvp_dead_playercharacter(respawn_param_struct respawn_param, uint killingobjectid)
    {
        ObjectStateController ctrl = GetObjectStateController(respawn_param.playerobjectid);
        if (ctrl == null)
        {
            return;
        }

        ctrl.OnRecvPvPDeadPlayerCharacter(ref respawn_param);
    }

    /// <summary>
    /// If the local character performed the respawn, the item it used is reduced locally first.
    /// Example: count 3, used 5 gives Mathf.Max(0, -2) = 0. This runs even when the respawned
    /// player is not registered; after that, the state controller and the remote controller are
    /// each notified if present.
    /// </summary>
    void recv_response_respawn(playerinformation respawnplayer, uint resetposition, respawn_practitioner_struct practitioner)
    {
        if (practitioner.objectid == ManagerBase<CharaManager>.GetInstance().SelfObjectID)
        {
            update_stack_item_struct update;
            update = new update_stack_item_struct();
            {
                StackItemModelInfo item = StackItemModel.Get().GetInfo((int)practitioner.useitemcode);
                update.type = (int)practitioner.useitemcode;
                update.num = Mathf.Max(0, item.Count - (int)practitioner.useitemnum);
            }

            StackItemModel.UpdateFromOutside(update);
        }

        ComponentHolder holder = GetComponentHolder(respawnplayer.objectid);
        if (holder == null)
        {
            return;
        }
        if (holder.ObjectState != null)
        {
            holder.ObjectState.OnRecvResponseRespawn(respawnplayer, resetposition);
        }
        if (holder.Remote != null)
        {
            holder.Remote.OnRecvResponseRespawn(respawnplayer, resetposition);
        }
    }

    /// <summary>
    /// Outside the chat room, moves go to the remote controller. A teleport on an object with no
    /// remote controller is applied to its transform directly and reported back to the server. In
    /// the chat room, ids without an entry update the member list model instead.
    /// </summary>
    void recv_move_notify(move_struct[] moveparam)
    {
        var mode = GameMainObject.GetInstance().NowBattleMode;

        RemoteObjectController remote = null;

        if (mode != ROOM_TYPE.CHATROOM)
        {
            foreach (move_struct param in moveparam)
            {
                switch (param.type)
                {
                    // Any unrecognised move type falls through to the same handling as NORMAL.
                    case (int)NETWORK_MOVETYPE.NORMAL:
                    default:
                        remote = GetRemoteControl(param.objectid);
                        if (remote == null)
                        {
                            // This break leaves only the switch; the loop goes on with the next
                            // entry.
                            break;
                        }
                        remote.OnRecvMoveNotify(param.objectid, param.position, param.velocity, param.type);
                        remote.UpdatePrivateFlag(param.privateflag);
                        break;

                    case (int)NETWORK_MOVETYPE.TELEPORT:
                        {
                            BattleData data = GetObjectBattleData(param.objectid);
                            if (data == null)
                            {
                                break;
                            }

                            Vector3 pos = NetworkManager.s2cVector(param.position);
                            remote = GetRemoteControl(param.objectid);
                            if (remote == null)
                            {
                                // No remote controller means the object is not driven from server
                                // moves, so the position is set here and Sendend_teleport reports
                                // completion with the object's id.
                                data.CachedTransform.position = pos;
                                data.privateFlag.UpdatePrivateFlag(param.privateflag);

                                NetworkManager.SenderCL((sender) =>
                                {
                                    sender.Sendend_teleport(data.ObjectID);
                                });
                            }
                            else
                            {
                                remote.OnRecvTeleport(pos);
                                remote.UpdatePrivateFlag(param.privateflag);
                            }
                        }
                        break;
                }
            }
        }
        else
        {
            // Chat room path: members may have no registered object, so the model keeps their
            // latest state.
            var model = ChatRoomMemberListModel.Get();
            ChatRoomMemberInfo member = null;

            ComponentHolder holder = null;

            foreach (move_struct param in moveparam)
            {
                switch (param.type)
                {
                    case (int)NETWORK_MOVETYPE.NORMAL:
                    default:
                        holder = GetComponentHolder(param.objectid);
                        if (holder == null)
                        {
                            member = model.GetMember(param.objectid);
                            if (member != null)
                            {
                                // The raw server position is stored without the s2cVector
                                // conversion used for registered objects.
                                member.BaseInfo.position = param.position;
                                member.BaseInfo.privateflag = param.privateflag;
                            }
                            break;
                        }
                        if (holder.Remote == null)
                        {
                            break;
                        }
                        holder.Remote.OnRecvMoveNotify(param.objectid, param.position, param.velocity, param.type);
                        holder.Remote.UpdatePrivateFlag(param.privateflag);
                        break;

                    case (int)NETWORK_MOVETYPE.TELEPORT:
                        holder = GetComponentHolder(param.objectid);
                        if (holder == null)
                        {
                            member = model.GetMember(param.objectid);
                            if (member != null)
                            {
                                member.BaseInfo.position = param.position;
                                member.BaseInfo.privateflag = param.privateflag;
                            }
                        }
                        else
                        {
                            // Registered holders with no battleData are skipped, since the
                            // transform and id below come from it.
                            if (holder.battleData == null)
                            {
                                break;
                            }

                            Vector3 pos = NetworkManager.s2cVector(param.position);
                            // Same split as the non-chat teleport: direct placement plus a
                            // Sendend_teleport report, or a hand-off to the remote controller.
                            if (holder.Remote == null)
                            {
                                holder.battleData.CachedTransform.position = pos;
                                holder.battleData.privateFlag.UpdatePrivateFlag(param.privateflag);

                                NetworkManager.SenderCL((sender) =>
                                {
                                    sender.Sendend_teleport(holder.battleData.ObjectID);
                                });
                            }
                            else
                            {
                                holder.Remote.OnRecvTeleport(pos);
                                holder.Remote.UpdatePrivateFlag(param.privateflag);
                            }
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Charge moves only apply to objects with a remote controller; others, including those under
    /// AI, are skipped.
    /// </summary>
    void recv_charge_move_notify(charge_move_struct[] moveparam)
    {
        foreach (charge_move_struct param in moveparam)
        {
            RemoteObjectController remote = GetRemoteControl(param.objectid);
            if (remote == null)
            {
                continue;
            }
            remote.OnRecvChargeMoveNotify(param.objectid, param.position, param.velocity, param.charge_level);
            remote.UpdatePrivateFlag(param.privateflag);
        }
    }

    /// <summary>
    /// Finds the parent through CharaManager rather than the holder table, then searches its parts
    /// for the matching partsobjectid. A found part has its HP reset, its damage and state
    /// controllers resurrected, and the CharacterPartBreaker regenerating the part by its
    /// dictionary key.
    /// </summary>
    void recv_regenerate_parts(response_regenerate_parts_struct[] parts)
    {
        CharaManager charaManager = ManagerBase<CharaManager>.GetInstance();
        if (charaManager == null)
        {
            return;
        }

        foreach (response_regenerate_parts_struct part in parts)
        {
            BattleData data = charaManager.GetCharacterData(part.parentobjectid);
            if (data == null)
            {
                continue;
            }
            CharacterPartBreaker breaker = data.gameObject.GetComponent<CharacterPartBreaker>();
            if (breaker == null)
            {
                continue;
            }

            var battleParts = data.Parts.FirstOrDefault(arg => (arg.Value.ObjectID == part.partsobjectid));
            // FirstOrDefault returns a default pair when no part matches, so an equal-to-default
            // result means "not found" and the part is left alone.
            if (!default(KeyValuePair<uint, BattleData>).Equals(battleParts))
            {
                battleParts.Value.NowHp = (int)part.lasthp;

                battleParts.Value.DamageCtrl.OnPartResurrection();
                battleParts.Value.StateCtrl.OnPartResurrection();

                breaker.RegeneratePart(battleParts.Key);
            }
        }
    }
    #endregion ////

    #region 相手オブジェクトのクライアント処理が必要な操作 //

    /// <summary>
    /// Subscribes the action, homing, private flag and bullet spawn/vanish handlers, all of which
    /// need a remote controller.
    /// </summary>
    void RegisterRemoteControlDelegate(DispatcherClient receiver)
    {
        receiver.action_notify += recv_action_notify;
        receiver.homing_notify += recv_homing_notify;
        receiver.update_privateflag_notify += recv_update_privateflag_notify;
        // 弾生成/消滅.
        receiver.popbullet_notify += recv_popbullet_notify;
        receiver.vanishbullet_notify += recv_vanishbullet_notify;
    }

    void UnregisterRemoteControlDelegate(DispatcherClient receiver)
    {
        receiver.action_notify -= recv_action_notify;
        receiver.homing_notify -= recv_homing_notify;
        receiver.update_privateflag_notify -= recv_update_privateflag_notify;
        // 弾生成/消滅.
        receiver.popbullet_notify -= recv_popbullet_notify;
        receiver.vanishbullet_notify -= recv_vanishbullet_notify;
    }

    /// <summary>
    /// Null when the id is unregistered or its AI is installed; every remote handler returns early
    /// on null.
    /// </summary>
    RemoteObjectController GetRemoteControl(uint objectID)
    {
        ComponentHolder holder = GetComponentHolder(objectID);
        if (holder == null)
        {
            return null;
        }
        return holder.Remote;
    }

    /// <summary>
    /// Replays the action on the remote controller; the battle condition array is not forwarded
    /// from here.
    /// </summary>
    void recv_action_notify(uint objectID, uint skillid, uint actionID, vector2_xz_direction position, uint abnormal_status_flag, battle_condition_struct[] battlecondition)
    {
        RemoteObjectController remote = GetRemoteControl(objectID);
        if (remote == null)
        {
            return;
        }
        remote.OnRecvActionNotify(objectID, skillid, actionID, position, abnormal_status_flag);
    }

    /// <summary>
    /// A homing notice is passed to the remote controller as a dash toward the target position.
    /// </summary>
    void recv_homing_notify(uint objectID, vector2_xz targetPosition)
    {
        RemoteObjectController remote = GetRemoteControl(objectID);
        if (remote == null)
        {
            return;
        }
        remote.OnRecvDashNotify(objectID, targetPosition);
    }

    /// <summary>
    /// Replaces the object's private flags through its remote controller.
    /// </summary>
    void recv_update_privateflag_notify(uint objectID, uint[] privateFlags)
    {
        RemoteObjectController remote = GetRemoteControl(objectID);
        if (remote == null)
        {
            return;
        }
        remote.OnRecvUpdatePrivateFlagNotify(objectID, privateFlags);
    }

    /// <summary>
    /// The spawn position is converted to a Unity vector, while its direction is passed separately
    /// as received.
    /// </summary>
    void recv_popbullet_notify(uint objectID, uint bulletObjectID, uint skillID, uint actionID, vector2_xz_direction position)
    {
        RemoteObjectController remote = GetRemoteControl(objectID);
        if (remote == null)
        {
            return;
        }
        Vector3 move = NetworkManager.s2cVector(position);
        remote.onRecvPopBullet(objectID, bulletObjectID, skillID, actionID, move, position.direction);
    }

    /// <summary>
    /// Removes the given bullet through the owner's remote controller.
    /// </summary>
    void recv_vanishbullet_notify(uint objectID, uint bulletObjectID, uint skillID, uint actionID)
    {
        RemoteObjectController remote = GetRemoteControl(objectID);
        if (remote == null)
        {
            return;
        }
        remote.onRecvVanishBullet(objectID, bulletObjectID, skillID, actionID);
    }

    #endregion ////

    #region 相手オブジェクトの状態操作処理が必要な情報 //

    /// <summary>
    /// Subscribes the condition update and potion condition handlers.
    /// </summary>
    void RegisterConditionControlDelegate(DispatcherClient receiver)
    {
        receiver.update_condition_notify += recv_update_condition_notify;
        receiver.add_potion_condition += recv_add_potion_condition;
    }

    void UnregisterConditionControlDelegate(DispatcherClient receiver)
    {
        receiver.update_condition_notify -= recv_update_condition_notify;
        receiver.add_potion_condition -= recv_add_potion_condition;
    }

    /// <summary>
    /// Null for an unregistered id; otherwise the ConditionController read from the holder's
    /// BattleData.
    /// </summary>
    ConditionController GetConditionControl(uint objectID)
    {
        ComponentHolder holder = GetComponentHolder(objectID);
        if (holder == null)
        {
            return null;
        }
        return holder.Condition;
    }

    /// <summary>
    /// Each entry's condition list goes to that object's ConditionController; entries for unknown
    /// ids are skipped.
    /// </summary>
    void recv_update_condition_notify(condition_status_struct[] conditionList)
    {
        foreach (condition_status_struct info in conditionList)
        {
            ConditionController controller = GetConditionControl(info.objectid);
            if (controller == null)
            {
                continue;
            }
            controller.RecvAbnormalStatusUpdate(info.conditions);
        }
    }

    /// <summary>
    /// Applies the condition list to the object named by objectId through the same
    /// RecvAbnormalStatusUpdate path as a regular condition update.
    /// </summary>
    void recv_add_potion_condition(uint potionObjectId, uint objectId, uint conditionId, uint targetStatus, int statusUp, battle_condition_struct[] conditions)
    {
        ConditionController controller = GetConditionControl(objectId);
        if (controller != null)
        {
            controller.RecvAbnormalStatusUpdate(conditions);
        }
    }

    /// <summary>
    /// Entries are matched by target_object_id and handed whole to that target's
    /// ConditionController.
    /// </summary>
    void recv_add_abnormal_status_notify(abnormal_status_struct[] abnormals)
    {
        foreach (abnormal_status_struct info in abnormals)
        {
            ConditionController controller = GetConditionControl(info.target_object_id);
            if (controller != null)
            {
                controller.recv_add_abnormal_status_notify(info);
            }
        }
    }

    #endregion ////
}
