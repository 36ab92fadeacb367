/*
 * Keeps a registry of battle characters (players, chat-room players, mobs, breakable mob parts) in
 * CharacterList, keyed by object ID, and builds, controls and removes them. Each creation path
 * builds a GameObject, reads its BattleData, parents it under the character root, and adds it both
 * to CharacterList and to ObjectProtocolDispatcher, so the two stay in step. Removal paths take it
 * out of both. InitializeManager must run first, because it creates the list, the dispatcher and
 * the character root. OnUpdate then works through queued deletions and finds the self character on
 * demand. Equipment effects and target markers load asynchronously and are parented under two
 * roots that are created on first use and found again by scanning their children.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Griffon.mission_protocol;
using Solleren.Griffon.Network;

/// <summary>
/// キャラクター・マネージャー
/// </summary>
public class CharaManager : Game.Manager.ManagerBase<CharaManager>
{
    /// <summary>
    /// 通常ターゲットマーカーID
    /// </summary>
    private const int GenericTargetMakerId = 60002051;
    
    /// <summary>
    /// 護衛ターゲットマーカーID
    /// </summary>
    private const int EscortTargetMarkerId = 60002061;

    /// <summary>
    /// ボスターゲットマーカーID
    /// </summary>
    private const int BossMarkerId = 60002071;

    /// <summary>
    /// 敵プレイヤーターゲットマーカーID
    /// </summary>
    private const int PvpEnemyMarkerId = 60002081;

    /// <summary>
    /// 自身ターゲットマーカーID（通常）
    /// </summary>
    private const int SelfMarkerId = 60002091;

    /// <summary>
    /// 自身ターゲットマーカーID（オートバトル）
    /// </summary>
    private const int SelfAutoBattleMarkerId = 60002092;
    
    /// <summary>
    /// スターターゲットマーカーID
    /// </summary>
    private const int StarMarkerId = 60002101;

    /// <summary>
    /// ボーナスモンスターターゲットマーカーID
    /// </summary>
    private const int BonusMarkerId = 60002241;

    /// <summary>
    /// イベントモンスターターゲットマーカーID
    /// </summary>
    private const int EventMonsterMarkerId = 60002271;
    
    /// <summary>
    /// トリガーマーカーID
    /// </summary>
    private const int TriggerMarkerId = 40000261;


    /// <summary>
    /// Prefix for target marker object names. AttachTargetingObject appends the effect ID, so a
    /// boss marker is named "TargetEffect_" followed by BossMarkerId's digits. It compares this
    /// name against the marker already on the target to decide whether to skip creating one.
    /// </summary>
    const string strTargetEffectName = "TargetEffect_";

    /// <summary>
    /// 攻撃通知イベント
    /// </summary>
    public event Action<attack_param_struct> AttackNotifyEvent;
    /// <summary>
    /// Raised with the dead NPC's object ID whenever the dispatcher reports a death, forwarded
    /// through RaiseNPCDeadEvent. The forwarding handler is attached in InitializeManager and
    /// detached in FinalizeManager.
    /// </summary>
    public event Action<uint> NPCDeadEvent;

    /// <summary>
    /// NPCのポップイベント
    /// </summary>
    public event Action<BattleData> NPCCreateNotifyEvent;

    /// <summary>
    /// キャラクター情報リスト
    /// objectidをキーにデータを管理する
    /// </summary>
    public SortedList<uint, BattleData> CharacterList { get; private set; }

    /// <summary>
    /// Passed to every EffectLoadNotification built for equipment effects and target markers.
    /// FinalizeManager disposes it first.
    /// </summary>
    private EffectOwner effectOwner = new EffectOwner();
    /// <summary>
    /// Looked up in InitializeManager. Every equipment effect and target marker is requested
    /// through it, so it must be found before AddEquipEffect, AddTargetMarker or AddSelfMarker run.
    /// </summary>
    private EffectRootController effectRoot = null;
    /// <summary>
    /// Created in InitializeManager. Each creation method parents its character here by category
    /// (player, mob, destruction object, talk NPC), and SetVisibleAllMoveObject toggles mobs and
    /// players through it.
    /// </summary>
    private CharacterObjectRootController characterRoot = null;

    /// <summary>
    /// Added to EscortTargetMarkerId to pick the escort marker effect. ClearGuardTargetList resets
    /// it to zero.
    /// </summary>
    public uint m_guardTargetNum = 0;      //!< 護衛ターゲットの残りアイコン数
    /// <summary>
    /// Gets every mob created with object type OT_ESCORT. It is emptied only by DeleteAllCharacter
    /// and DeleteAllCharacterOutsideSelf, through ClearGuardTargetList.
    /// </summary>
    public List<BattleData> m_guardTargetList = new List<BattleData>();         //!< 護衛ターゲットリスト

    /// <summary>
    /// 会話可能なNpcリスト
    /// </summary>
    public SortedList<int, BattleData> TalkNpcList = new SortedList<int, BattleData>();

    /// <summary>
    /// コアリスト
    /// </summary>
    public List<BattleData> coreList = new List<BattleData>();

    /// <summary>
    /// キャラクター削除時のコールバック
    /// </summary>
    public Action<BattleData> DeleteCharaCallback;

    /// <summary>
    /// 位置リセット時のコールバック
    /// </summary>
    public Action<GameObject> ResetTransformCallback;

    /// <summary>
    /// Parent of all equipment effects, created on first use. DeleteAllEquipEffect destroys it with
    /// its children; since a destroyed object compares equal to null in Unity, the next
    /// AddEquipEffect builds a new one.
    /// </summary>
    private GameObject equipEffectRoot;
    /// <summary>
    /// Parent of all target markers. It follows the same lifecycle as equipEffectRoot, through
    /// AddTargetMarker and DeleteAllTargetMaker.
    /// </summary>
    private GameObject targetMarkRoot;

    /// <summary>
    /// メッセージディスパッチャー
    /// </summary>
    public BattleObjectProtocolDispatcher ObjectProtocolDispatcher { get; private set; }

    /// <summary>
    /// The two self markers that ActivateAutoBattleSelfMarker switches between. They are assigned
    /// only in AddSelfMarker's load callbacks, so they stay null until each effect has finished
    /// loading.
    /// </summary>
    private GameObject m_defaultSelfMarker = null;
    private GameObject m_autoBattleSelfMarker = null;

    /// <summary>
    /// NPC生成イベント発行
    /// </summary>
    /// <param name="npc"></param>
    private void NPCCreateNotify(BattleData npc)
    {
        // Subscribers run synchronously, at the end of CreateBattleMob, after the mob is
        // registered and fully set up.
        if (NPCCreateNotifyEvent != null) {
            NPCCreateNotifyEvent(npc);
        }
    }

    /// <summary>
    /// 操作を強制
    /// </summary>
    /// <param name="uid"></param>
    public void AddUnderControl(uint uid)
    {
        // m_underControl is a plain List, so adding the same uid twice stores it twice. One
        // RemoveUnderControl call then removes a single copy, and IsUnderControl stays true.
        this.m_underControl.Add(uid);
    }

    /// <summary>
    /// 操作を強制停止
    /// </summary>
    /// <param name="uid"></param>
    public void RemoveUnderControl(uint uid)
    {
        // List.Remove takes out only the first occurrence and does nothing when the uid is absent.
        this.m_underControl.Remove(uid);
    }

    /// <summary>
    /// 操作を強制主体判定
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public bool IsUnderControl(uint uid)
    {
        // Linear scan of the list. PauseAllAI and ResumeAllAI call this once per registered
        // character.
        return this.m_underControl.Contains(uid);
    }

    /// <summary>
    /// 操作を強制LIST
    /// </summary>
    private List<uint> m_underControl = new List<uint>();

    /// <summary>
    /// InstallAI applies this value to each AI it installs, so an AI added during a global pause
    /// starts paused. Only PauseAllAI, ResumeAllAI and InitializeManager set it in this class.
    /// </summary>
    public bool IsPauseAllAI { get; set; }

    /// <summary>
    /// キャラクターデータ取得.
    /// </summary>
    /// <returns>キャラクター情報</returns>
    /// <param name="uid">キャラクターUID</param>
    public BattleData GetCharacterData(uint uid)
    {
        // IndexOfKey is a binary search over the sorted keys and returns -1 when the key is
        // absent. An unknown uid therefore yields null instead of the KeyNotFoundException the
        // indexer would throw.
        if (CharacterList.IndexOfKey(uid) < 0)
        {
            return null;
        }
        BattleData battleData = CharacterList[uid];
        return battleData;
    }

    /// <summary>
    /// キャラクターデータ取得
    /// </summary>
    /// <returns></returns>
    /// <param name="charaGameObject"></param>
    public BattleData GetCharacterData(GameObject charaGameObject)
    {
        // Linear scan in ascending object ID order; the first entry whose GameObject equals the
        // argument wins, and null is returned when none does.
        foreach (KeyValuePair<uint, BattleData> key_value in CharacterList)
        {
            if (key_value.Value.gameObject.Equals(charaGameObject))
            {
                return key_value.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// キャラクター存在確認
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public bool IsExistCharacter(uint uid)
    {
        // Also false when the uid is registered but mapped to a null entry.
        return GetCharacterData(uid) != null;
    }

    /// <summary>
    /// 自キャラオブジェクト
    /// </summary>
    public BattleData SelfObject { get; set; }


    /// <summary>
    /// 自キャラ一時停止
    /// </summary>
    /// <param name="pause"></param>
    public void PauseSelf(bool pause)
    {
        // Pausing disables the character, forces it to IDLE and clears input. Unpausing only sets
        // IsEnable back to true and does not restore the previous state.
        if (SelfObject != null)
        {
            SelfObject.IsEnable = !pause;
            if (pause)
            {
                this.StopSelf();
            }
        }
    }

    /// <summary>
    /// 自キャラ停止
    /// </summary>
    private void StopSelf()
    {
        if (SelfObject != null)
        {
            ObjectStateController state = SelfObject.StateCtrl;
            // A dead character keeps its current state, so pausing never replaces a death with
            // IDLE.
            if (state != null && !SelfObject.IsDead)
            {
                state.ForceChangeState(Griffon.ObjectState.OBJECT_STATE.IDLE);
            }

            PlayerController playerCtrl = SelfObject.GetComponent<PlayerController>();
            if (playerCtrl != null)
            {
                // Clears any input held by the controller so that it does not act once the
                // character is re-enabled.
                playerCtrl.ClearInput();
            }
        }
    }

    /// <summary>
    /// 自キャラObjectID
    /// </summary>
    public uint SelfObjectID { get; set; }

    /// <summary>
    /// 自キャラ情報か判定
    /// </summary>
    /// <returns>自キャラの情報の場合trueを返します</returns>
    public static bool IsSelfObjectID(uint objectid)
    {
        // Static, so callers can test an ID without holding the manager; returns false when no
        // instance exists. SelfObjectID starts at 0, so an ID of 0 matches until a self ID is set.
        CharaManager mgr = CharaManager.GetInstance();
        return mgr != null && mgr.SelfObjectID == objectid;
    }

    /// <summary>
    /// 自キャラのチームID
    /// </summary>
    public int SelfTeamID { get; set; }

    /// <summary>
    /// チームメイト判定
    /// </summary>
    /// <param name="teamID"></param>
    /// <returns></returns>
    public static bool IsMyTeammate(int teamID)
    {
        // Unlike IsSelfObjectID, this does not check for a missing instance. SelfTeamID starts at
        // 0, so team 0 counts as a teammate until a team is assigned.
        return CharaManager.GetInstance().SelfTeamID == teamID;
    }

    /// <summary>
    /// 不和の更新が必要か
    /// </summary>
    public bool IsNeedUpdateEnvervation { get; set; }


    /// <summary>
    /// マネージャー初期化
    /// </summary>
    public void InitializeManager()
    {
         //CHARACTER ROOT 
        GameObject characterRootGameObject = new GameObject("CharacterRootObject");
        // A new root object is created on every call, so each manager initialisation parents its
        // characters under its own root.
        characterRoot = characterRootGameObject.AddComponent<CharacterObjectRootController>();

        // The dispatcher's events are routed through the Raise methods, so outside listeners
        // subscribe to this manager rather than to the dispatcher itself.
        ObjectProtocolDispatcher = new BattleObjectProtocolDispatcher();
        ObjectProtocolDispatcher.AttackNotifyEvent += this.RaiseAttackNotifyEvent;
        ObjectProtocolDispatcher.NPCDeadEvent += this.RaiseNPCDeadEvent;
        // Clears any global AI pause left from earlier use before new AIs are installed.
        this.IsPauseAllAI = false;

        // キャラクターリストの初期化
        CharacterList = new SortedList<uint, BattleData>();

        // エフェクトルートコントローラー検索
        effectRoot = EffectRootController.FindEffectRoot();
    }

    /// <summary>
    /// マネージャー破棄
    /// </summary>
    public void FinalizeManager()
    {
		// Effects loaded through effectOwner are released before the dispatcher is torn down.
		effectOwner.Dispose();

        // Handlers are detached before Dispose, so the disposed dispatcher holds no reference back
        // to this manager.
        this.ObjectProtocolDispatcher.AttackNotifyEvent -= this.RaiseAttackNotifyEvent;
        this.ObjectProtocolDispatcher.NPCDeadEvent -= this.RaiseNPCDeadEvent;

        this.ObjectProtocolDispatcher.Dispose();
        // Left null afterwards, so creation and deletion methods that call the dispatcher must not
        // run after FinalizeManager.
        this.ObjectProtocolDispatcher = null;

        // Called last, so the instance is released only after its own resources are.
        CharaManager.RemoveInstance();
    }

    /// <summary>
    /// アタックのレイズイベント
    /// </summary>
    /// <param name="attack"></param>
    private void RaiseAttackNotifyEvent(attack_param_struct attack)
    {
        // Forwards the dispatcher's attack notification unchanged; nothing happens when there are
        // no subscribers.
        if (AttackNotifyEvent != null) {
            AttackNotifyEvent(attack);
        }
    }

    /// <summary>
    /// NPC死亡レイズイベント
    /// </summary>
    /// <param name="npcobjectid"></param>
    private void RaiseNPCDeadEvent(uint npcobjectid)
    {
        if (NPCDeadEvent != null)
        {
            NPCDeadEvent(npcobjectid);
        }
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void OnUpdate()
    {
        // Lazy self lookup. CreateBattlePlayer and CreateChatRoomPlayer tag manually controlled
        // characters "Player", so after DeleteAllCharacter clears SelfObject, the next update
        // picks up the tagged character again.
        if (this.SelfObject == null) {
            GameObject selfObject = GameObject.FindWithTag("Player");
            if (selfObject != null) {
                this.SelfObject = selfObject.GetComponent<BattleData>();
            }
        }

        // Queued deletions are applied here, once per update, so a character passed to
        // RequestDelete stays in CharacterList until the next OnUpdate.
        UpateRequestedDelete();

        if (IsNeedUpdateEnvervation)
        {
            // UpdateEnvervation must not add or remove entries in CharacterList, because a
            // SortedList enumerator fails once its list changes.
            IEnumerator<KeyValuePair<uint, BattleData>> iter = this.CharacterList.GetEnumerator();
            while (iter.MoveNext())
            {
                iter.Current.Value.UpdateEnvervation();
            }
            // One-shot flag: a caller sets it and this update refreshes every character once, then
            // clears it.
            IsNeedUpdateEnvervation = false;
        }

        // ステージ変更とブロックイベントのチェック
        if (SelfObject != null && SelfObject.IsEnable) {
            // Stage change and block events run only while the self character is enabled. They are
            // therefore suppressed while creation leaves it disabled and while PauseSelf(true) is
            // in effect.
            Game.Manager.ManagerBase<Game.Stage.StageManager>.GetInstance().RunStageChange(SelfObject.gameObject);
            Game.Manager.ManagerBase<Game.Blocks.BlockManager>.GetInstance().RunEventRects(SelfObject.ObjectID, SelfObject.gameObject);
        }
    }

    /// <summary>
    /// すべてのキャラクターを消す(実際はリストにあるものを削除)
    /// </summary>
    public void DeleteAllCharacter()
    {
        // Effect roots go first. Unity defers Destroy to the end of the frame, so these objects,
        // and the characters below, still exist for the rest of this frame.
        DeleteAllEquipEffect();
        DeleteAllTargetMaker();

        SelfObject = null;

        // Only GameObjects are destroyed here: there is no DeleteCharaCallback, no pool recycling
        // and no part traversal as in DeleteCharacter. Pooled mobs are therefore destroyed rather
        // than returned.
        foreach (KeyValuePair<uint, BattleData> pair in CharacterList)
        {
            if (pair.Value == null || pair.Value.gameObject == null)
            {
                continue;
            }
            GameObject.Destroy(pair.Value.gameObject);
        }
        // Dispatcher and list are emptied together so that neither holds objects the other has
        // dropped.
        this.ObjectProtocolDispatcher.RemoveAllObject();
        CharacterList.Clear();
        ClearGuardTargetList();
        coreList.Clear();
    }


    /// <summary>
    /// すべてのエネミー敵キャラクターを削除
    /// </summary>
    public void DeleteAllEnemy()
    {
        // Any exception inside the loop is caught and reported only as a generic log line. For
        // example, a null SelfObject makes the team comparison throw, which ends the whole pass.
        try
        {
            foreach (KeyValuePair<uint, BattleData> pair in CharacterList)
            {
                BattleData battleData = pair.Value;
                if (battleData == null)
                {
                    break;
                }

                // Targets mobs that are not destruction objects and are on a team other than the
                // self character's. Entries stay in CharacterList; the state controller's
                // stage-end death handles them.
                if ((battleData.IsMob) && (!battleData.IsDestructionObject) && (battleData.TeamId != SelfObject.TeamId))
                {
                    if (battleData.StateCtrl != null)
                    {
                        battleData.StateCtrl.ChangeStageEndDeadNPC();
                    }
                }
            }
        }
        catch
        {
            Logger.Error("DeleteAllEnemy Error");
        }
    }

    /// <summary>
    /// すべてのエネミーを消す(ラッシュマネージャなどで死亡したことを前提で死亡処理を通すと問題があるので作成）
    /// </summary>
    public void VanishAllEnemy()
    {
        // Unlike DeleteAllEnemy, this ignores teams. Every mob that is not a destruction object is
        // removed outright, allied ones included, without going through death states.
        VanishAllCharacterForType((BattleData data) => {

            if ((data.IsMob) && (!data.IsDestructionObject))
            {
                return true;
            }

            return false;
        });


    }

    /// <summary>
    /// 破壊可能オブジェクトをすべて退避させる。
    /// </summary>
    public void VanishAllDestructionObject()
    {
        // The mirror of VanishAllEnemy's filter: only mobs flagged as destruction objects are
        // removed.
        VanishAllCharacterForType((BattleData data) => {

            if ((data.IsMob) && (data.IsDestructionObject))
            {
                return true;
            }
            return false;
        });
    }

    /// <summary>
    /// 条件に合うキャラクターを消す
    /// </summary>
    /// <param name="IsVanish"></param>
    private void VanishAllCharacterForType(Func<BattleData, bool> IsVanish)
    {
        // Matching IDs are collected and removed after the loop, because removing from a
        // SortedList while enumerating it would make the enumerator throw. The capacity is the
        // worst case, where every entry matches.
        List<uint> vanishedCharacterIDs = new List<uint>(CharacterList.Count);
        foreach (KeyValuePair<uint, BattleData> pair in CharacterList)
        {
            BattleData battleData = pair.Value;
            // Null entries, and entries whose GameObject is already destroyed, are skipped and
            // stay in the list.
            if ((battleData == null) || (battleData.gameObject == null))
            {
                continue;
            }

            if (IsVanish(battleData))
            {
                // Each match is removed from the dispatcher and destroyed directly. Unlike
                // DeleteCharacter, this skips DeleteCharaCallback, pooling and part removal.
                this.ObjectProtocolDispatcher.RemoveObject(battleData.ObjectID);
                GameObject.Destroy(battleData.gameObject);
                vanishedCharacterIDs.Add(pair.Key);
            }
        }
        foreach (uint objID in vanishedCharacterIDs)
        {
            CharacterList.Remove(objID);
        }
    }

    /// <summary>
    /// 生存状態のキャラクターを自分以外を消す
    /// </summary>
    public void DeleteAllCharacterOutsideSelf()
    {
        // Destroys every character except the self character, then rebuilds both the list and the
        // dispatcher with SelfObject alone. SelfObject must be non-null, or the comparison below
        // throws.
        foreach (KeyValuePair<uint, BattleData> pair in CharacterList)
        {
            if (pair.Value == null || pair.Value.gameObject == null)
            {
                continue;
            }

            // Compares GameObjects, so the self character is recognised even if it were registered
            // under a different key.
            if (SelfObject.gameObject.Equals(pair.Value.gameObject))
            {
                continue;
            }

            GameObject.Destroy(pair.Value.gameObject);
        }
        // RemoveAllObject also drops the self character from the dispatcher, which is why it is
        // added back at the end.
        this.ObjectProtocolDispatcher.RemoveAllObject();
        CharacterList.Clear();
        ClearGuardTargetList();
        coreList.Clear();

        // Re-registered under SelfObject.ObjectID after the full clear, so afterwards
        // CharacterList holds exactly one entry.
        CharacterList.Add(SelfObject.ObjectID, SelfObject);
        this.ObjectProtocolDispatcher.AddObject(SelfObject);
    }

    /// <summary>
    /// 護衛ターゲットリストクリア
    /// </summary>
    private void ClearGuardTargetList()
    {
        m_guardTargetList.Clear();
        m_guardTargetNum = 0;
    }

    /// <summary>
    /// character 削除要求リストに追加
    /// </summary>
    /// <param name="uid"></param>
    public void RequestDelete(uint uid)
    {
        // Deletion is deferred to the next OnUpdate. The same uid may be queued twice; the second
        // DeleteCharacter returns early because the key is already gone.
        m_deleteRequestList.Add(uid);
    }

    private List<uint> m_deleteRequestList = new List<uint>();

    /// <summary>
    /// character 削除リクエストの処理
    /// </summary>
    private void UpateRequestedDelete()
    {
        // character 削除リクエストを処理
        foreach (uint uid in m_deleteRequestList)
        {
            // DeleteCharaCallback runs inside this loop, so a callback must not call
            // RequestDelete, or the list being enumerated would change.
            DeleteCharacter(uid);
        }
        // Cleared only after every request has been handled, so each queued uid is processed
        // exactly once.
        m_deleteRequestList.Clear();
    }

    /// <summary>
    /// キャラクター削除
    /// </summary>
    /// <param name="uid"></param>
    private void DeleteCharacter(uint uid)
    {
        // Unknown IDs are ignored, so repeated requests and part IDs that are already removed
        // cause no error.
        if (!CharacterList.ContainsKey(uid))
        {
            return;
        }

        BattleData battleData = CharacterList[uid];
        if (null == battleData)
        {
            // A null entry is simply dropped, without the callback or dispatcher removal.
            CharacterList.Remove(uid);
            return;
        }
        if (DeleteCharaCallback != null)
        {
            // The callback runs before anything is destroyed or recycled, so handlers still see a
            // live object.
            DeleteCharaCallback(battleData);
        }

        bool isRecycled = false;
        // The pool is used only when the client setting allows it, the character is a mob, and
        // IsAllowedToUseObjectPool accepts its mob data. The cast assumes every mob's BattleData
        // is a MobBattleData.
        if (UseMobPoolManager && battleData.IsMob)
        {
            MobBattleData mobBattleData = (MobBattleData)battleData;
            if (IsAllowedToUseObjectPool(mobBattleData.mobData))
            {
                // TryRecycle reports whether the pool took the object. On success the AI is
                // swapped back to remote control, the mob is reset to its recycled state, and the
                // GameObject is kept.
                isRecycled = ObjectPoolManager.GetInstance().TryRecycle(mobBattleData.mobData.id, battleData.gameObject);
                if (isRecycled)
                {
                    this.UninstallAI(uid);
                    mobBattleData.OnRecycleState();
                }
            }
        }

        // Pooled mobs never have parts, because IsAllowedToUseObjectPool rejects mobs with parts,
        // so only this destroy path needs to walk Parts.
        if (!isRecycled)
        {
            if (battleData.gameObject != null)
            {
                GameObject.Destroy(battleData.gameObject);
            }

            foreach (BattleData part in battleData.Parts.Values)
            {
                // Recursive removal: each part is taken out of CharacterList and the dispatcher
                // under its own object ID, which was registered in CreateBattleMobBattleData.
                this.DeleteCharacter(part.ObjectID);
            }
        }

        // Runs on both the recycled and the destroyed path, so the ID leaves the registry either
        // way.
        this.ObjectProtocolDispatcher.RemoveObject(uid);
        CharacterList.Remove(uid);
    }

    /// <summary>
    /// バトルプレイヤー情報作成
    /// </summary>
    /// <remarks>
    /// オブジェクトUIDをキーにしてキャラクターリストに登録
    /// </remarks>
    /// <returns>生成したバトルプレイヤー情報</returns>
    /// <param name="objectID">オブジェクトUID.</param>
    /// <param name="playerInfo">プレイヤー情報.</param>
    public BattleData CreateBattlePlayer(uint objectID, playerinformation playerInfo, OBJECT_CONTROL_TYPE controlType, bool isWaitingRoom, bool isJoin)
    {
        // Idempotent by object ID: an existing character is returned as it is, and the new
        // playerInfo is ignored.
        BattleData battleData = GetCharacterData(objectID);
        if (battleData != null)
        {
            Logger.Debug(String.Format("createBattlePlayer({0:d} : {1}) already exist", objectID, battleData.name));
            return battleData;
        }

        // The constructor takes the struct by ref, so the builder reads the caller's copy of
        // playerInfo.
        BattlePlayerCharacter player = new BattlePlayerCharacter(ref playerInfo);
        GameObject gameObject = player.MakePlayerCharacter(objectID, isJoin);

        battleData = gameObject.GetComponent<BattleData>();
        battleData.ObjectID = objectID;
        battleData.IsEnable = true;

        characterRoot.AddPlayerCharacter(battleData.gameObject);

        // Player type 0 may become the self character or a remote player. Any other type never
        // becomes self: it gets RemoteObjectController for REMOTE, or an AI through
        // InstallMercenaryAI for AI control.
        if(playerInfo.playertype == 0)
        {
            // MANUAL and MANUAL_STANDBYROOM both make this the local character. Only MANUAL also
            // gets the hit, network and skill components from SetupClientControlComponent.
            bool isSelf = ((controlType == OBJECT_CONTROL_TYPE.MANUAL) || (controlType == OBJECT_CONTROL_TYPE.MANUAL_STANDBYROOM));
            if (isSelf)
            {
                PlayerController playerController = gameObject.AddComponent<PlayerController>();
                playerController.SetPlayerData(Griffon.Models.UserInfoModel.Get().GetSelectedCharacter());

                gameObject.tag = "Player";

                if (controlType == OBJECT_CONTROL_TYPE.MANUAL)
                {
                    SetupClientControlComponent(battleData);
                }

                BtlUIMain.AttachPlayer(battleData);
                // The first manual character becomes SelfObject, and later ones do not replace it.
                // The 2D sound listener is therefore always attached to whichever character holds
                // SelfObject.
                if (SelfObject == null)
                {
                    SelfObject = battleData;
                }
                SoundManager.AttachSE2DListener(SelfObject.gameObject);

                // The character stays disabled until something re-enables it, for example
                // PauseSelf(false). Until then OnUpdate skips stage change and block events for
                // it.
                battleData.IsEnable = false; // 初期化が終わるまで一時停止
            }
            else if (controlType == OBJECT_CONTROL_TYPE.REMOTE)
            {
                gameObject.AddComponent<RemoteObjectController>();
            }
            else
            {
                // Unsupported control types are logged but still registered, with no controller
                // component added.
                Logger.Error("Player Type : " + controlType.ToString() + " not supported");
            }

            BtlUIMain.NotifyCreateCharacter(battleData, isSelf, isWaitingRoom);

            CharacterList.Add(objectID, battleData);
        }
        else
        {
            BtlUIMain.NotifyCreateCharacter(battleData, false);
            CharacterList.Add(objectID, battleData);

            if (controlType == OBJECT_CONTROL_TYPE.REMOTE)
            {
                gameObject.AddComponent<RemoteObjectController>();
            }
            else if (controlType == OBJECT_CONTROL_TYPE.AI)
            {
                // Runs after the list registration, though InstallMercenaryAI is given battleData
                // directly and does not look it up.
                this.InstallMercenaryAI(playerInfo, battleData);
            }
        }

        // Initial abnormal status comes from the server info; the debug log fires only when at
        // least one flag is set.
        battleData.AbnormalStatusFlags = playerInfo.baseinfo.abnormal_status_flag;
        if (battleData.AbnormalStatusFlags != 0)
        {
            Logger.Debug("Ininal Abnormal Status : " + gameObject.name + " : " + battleData.AbnormalStatusFlags);
        }

        // Dispatcher registration comes last, once the components and status are in place.
        this.ObjectProtocolDispatcher.AddObject(battleData);


        return battleData;
    }

    /// <summary>
    /// 自由行動のみできる ChatRoomプレイヤー情報作成
    /// </summary>
    /// <param name="objectID"></param>
    /// <param name="characterInfo"></param>
    /// <returns></returns>
    public BattleData CreateChatRoomPlayer(uint objectID, ChatRoomMemberInfo characterInfo, OBJECT_CONTROL_TYPE controlType, bool isSelf)
    {
        // Same idempotent check as CreateBattlePlayer: an existing object ID returns the existing
        // character.
        BattleData battleData = GetCharacterData(objectID);
        if (battleData != null)
        {
            Logger.Debug(String.Format("CreateVisualLobbyPlayer({0:d} : {1}) already exist", objectID, battleData.name));
            return battleData;
        }

        ChatRoomPlayerCharacter player = new ChatRoomPlayerCharacter(characterInfo);
        GameObject gameObject = player.MakePlayerCharacter(objectID, isSelf);

        battleData = gameObject.GetComponent<BattleData>();
        battleData.ObjectID = objectID;
        battleData.IsEnable = true;

        characterRoot.AddPlayerCharacter(battleData.gameObject);
        // Chat room characters always use free rotation, whatever their control type.
        battleData.StateCtrl.IsFreeRotateMode = true;

        if (controlType == OBJECT_CONTROL_TYPE.MANUAL)
        {
            PlayerController playerController = gameObject.AddComponent<PlayerController>();
            playerController.SetupChatRoomControl();

            gameObject.tag = "Player";
            // The local chat room character gets the MyCharacter layer and a
            // NetworkMoveController, but none of the other client control components.
            gameObject.layer = LayerMask.NameToLayer("MyCharacter");

            battleData.NetworkMoveCtrl = gameObject.AddComponent<NetworkMoveController>();

            BtlUIMain.AttachPlayer(battleData);

            if (SelfObject == null)
            {
                SelfObject = battleData;
            }
            SoundManager.AttachSE2DListener(SelfObject.gameObject);

            battleData.IsEnable = false;    // 初期化が終わるまで一時停止
        }
        else if (controlType == OBJECT_CONTROL_TYPE.REMOTE)
        {
            gameObject.AddComponent<RemoteObjectController>();
            // Remote chat room members are put on the Friend layer.
            gameObject.layer = LayerMask.NameToLayer("Friend");
        }
        else
        {
            Logger.Error("Player Type : " + controlType.ToString() + " not supported");
        }

        CharacterList.Add(objectID, battleData);
        this.ObjectProtocolDispatcher.AddObject(battleData);

        // Position and facing come from the member's server data. They are set after registration,
        // so ResetTransformCallback sees a character that is already registered.
        ResetTransform(gameObject, ref characterInfo.BaseInfo.position);
        // Starts in IDLE. No advent handling happens on this path.
        battleData.StateCtrl.SetInitializeState(Griffon.ObjectState.OBJECT_STATE.IDLE);

        return battleData;
    }


    /// <summary>
    /// 敵キャラクター情報作成
    /// </summary>
    /// <returns>生成したバトルプレイヤー情報</returns>
    /// <param name="uid">オブジェクトUID.</param>
    /// <param name="mobID">モブID.</param>
    /// <param name="controlType">操作タイプ.</param>
    public BattleData CreateBattleMob(uint uid, uint mobID, OBJECT_CONTROL_TYPE controlType)
    {
        // Builds a placeholder npcinformation locally, carrying only the object ID and master ID,
        // so a mob can be spawned without server-provided NPC data.
        npcinformation ni = new npcinformation();
        // NPC情報を疑似作成
        ni.baseinfo.battlestatus = new status_value_struct[ 32 ] ;
        ni.objectid = uid;
        ni.masterid = mobID;
        // One hate entry with object ID 0. InstallAI skips ID 0 entries, so in effect no hate is
        // applied.
        ni.hates = new hatevalue_struct[1];
        ni.hates[0].objectid = 0;
        ni.hates[0].static_hate = 0;
        ni.hates[0].volatiliy_hate = 0;

        // モブデータ取得
        GriffonData.MOB_DATA mobData = MobTableHelper.GetMobData(mobID);
        ni.baseinfo.hp = 0;

        // isAdvent is true, so the mob starts hidden and appears through its ADVENT state. niList
        // is null, so no parts are built.
        BattleData battleData = CreateBattleMob(ni, null, true);

        // CreateBattleMob returns null when the mob data lookup fails, so the null check here also
        // keeps mobData.aiName from being read when mobData is null.
        if (controlType == OBJECT_CONTROL_TYPE.AI && battleData != null)
        {
            this.InstallAI(ni.objectid, mobData.aiName, ni.hates, true);
        }

        if (battleData == null)
        {
            return null;
        }

        characterRoot.AddMobCharacter(battleData.gameObject);
        this.ObjectProtocolDispatcher.AddObject(battleData);

        return battleData;
    }


    /// <summary>
    /// 敵キャラクター情報作成
    /// </summary>
    /// <remarks>
    /// オブジェクトUIDをキーにしてキャラクターリストに登録
    /// </remarks>
    /// <returns>生成したバトルプレイヤー情報</returns>
    /// <param name="ni">Mob情報</param>
    public BattleData CreateBattleMob(npcinformation ni, List<npcinformation> niList, bool isAdvent)
    {
        GriffonData.MOB_DATA mobData;

        // An existing character is returned with no re-registration, marker or notification.
        BattleData battleData = GetCharacterData(ni.objectid);
        if (battleData != null)
        {
            return battleData;
        }

        // mobData is assigned before any failure return, so it is defined even when null comes
        // back.
        battleData = CreateBattleMobBattleData(ni, niList, out mobData);

        if (null == battleData)
        {
            return null;
        }

        // BattleData 取得
        battleData.ObjectID = ni.objectid;
        // The object type from the server is stored as the character's target marker kind.
        battleData.TargetMarker = (enum_objecttype)ni.objecttype;

        GameObject gameObject = battleData.gameObject;

        // Registered before markers, notifications and event subscribers run, so they can find it
        // by ID. Its parts were already added under their own IDs by CreateBattleMobBattleData.
        CharacterList.Add(ni.objectid, battleData);
        // A modelType below 300 is treated as a mob, and 300 or above as a destruction object,
        // matching CreateBattleMobBattleData and SetMobLayer. For example, 120 gives "Mob(...)"
        // under the mob root, while 300 gives "object(...)" under the destruction root.
        if (mobData.modelType < 300)
        {
            gameObject.name = string.Format("Mob({0:d}) : MobID({1:d})", battleData.ObjectID, mobData.id);
            if ( ! MobTableHelper.isCentipede(mobData))
            {
                characterRoot.AddMobCharacter(battleData.gameObject);
            }
            else
            {
                // For centipede mobs the parent of the BattleData's transform is what gets
                // parented under the root.
                characterRoot.AddMobCharacter(battleData.CachedTransform.parent.gameObject);
            }
        }
        else
        {
            gameObject.name = string.Format("object({0:d}) : MobID({1:d})", battleData.ObjectID, mobData.id);
            characterRoot.AddDestructionCharacter(battleData.gameObject);
        }

        // 守備対象である
        if (ni.objecttype == (int)enum_objecttype.OT_ESCORT)
        {
            // Escort objects are tracked in m_guardTargetList, and AddTargetMarker then uses the
            // escort marker.
            m_guardTargetList.Add(battleData);
        }

        // ターゲットマーカー付加
        if (ni.objecttype != (int)enum_objecttype.OT_NONE)
        {
            // The visibility check captures battleData. The marker hides once the character is
            // destroyed, which Unity treats as null, or has been returned to the pool.
            AddTargetMarker(gameObject, ni.objecttype, delegate
            {
                return (battleData != null) && ! battleData.IsInPool;
            });
        }

        // 発生時のイベント通知
        BtlUIMain.NotifyCreateNpc(battleData, ni);

        // An advent mob is hidden at once. When its state controller starts, it plays ADVENT with
        // the mob's advent type if that state exists, and otherwise just unhides, so a mob without
        // ADVENT does not stay invisible.
        if (isAdvent)
        {
            ObjectStateController obs = gameObject.GetComponent<ObjectStateController>();
            obs.Hide(true);
            obs.OnStart += delegate(ObjectStateController obj)
            {
                if ( obj.IsExistState(Griffon.ObjectState.OBJECT_STATE.ADVENT) ) { 
                    obj.RequestState( Griffon.ObjectState.OBJECT_STATE.ADVENT,
                                      new Griffon.ObjectState.AdventExtend(mobData.adventType) );
                    
                }else{
                    obj.Hide(false);
                }
            };
        }

        // Same abnormal status copy as for players, taken from the NPC info.
        battleData.AbnormalStatusFlags = ni.baseinfo.abnormal_status_flag;
        if (battleData.AbnormalStatusFlags != 0)
        {
            Logger.Debug("Ininal Abnormal Status : " + gameObject.name + " : " + battleData.AbnormalStatusFlags);
        }

        this.ObjectProtocolDispatcher.AddObject(battleData);

        //ターゲットデータの通知
        Griffon.Models.ObjectTargetModel.ObjectTargetInfo info = Griffon.Models.ObjectTargetModel.Myself.GetObjectTarget(ni.objectid);
        // Target info already held for this object ID is applied now that the character exists.
        if (info != null)
        {
            Griffon.Models.ObjectTargetModel.NotifyTarget(battleData, info);
        }

        // NPCCreateNotifyEvent is raised last, after registration, markers and target info.
        this.NPCCreateNotify(battleData);

        Logger.Debug("pop :" + battleData.name);
        return battleData;
    }

    /// <summary>
    /// Mob作成
    /// </summary>
    /// <param name="ni"></param>
    /// <param name="mobData"></param>
    private BattleData CreateBattleMobBattleData(npcinformation ni, List<npcinformation> niList, out GriffonData.MOB_DATA mobData)
    {
        GameObject gameObject;
        // モブデータ取得
        mobData = MobTableHelper.GetMobData(ni.masterid);
        if (mobData == null)
        {
            Logger.Error("Mob Data NotFound : " + ni.masterid.ToString("d"));
            return null;
        }

        // Reuse is tried only when pooling is allowed for this mob and a pool already exists for
        // its master ID. Otherwise the code builds a fresh object below.
        if (UseMobPoolManager && IsAllowedToUseObjectPool(mobData))
        {
            if (ObjectPoolManager.GetInstance().IsPoolCreated(ni.masterid))
            {
                // Spawn may return null, in which case the code falls through to a fresh build.
                gameObject = ObjectPoolManager.GetInstance().Spawn(ni.masterid);
                if (null != gameObject)
                {
                    // A pooled object is reset, reinitialised with the new NPC info and restarted,
                    // in that order. Parts are not set up here, since pooled mob types have none.
                    MobBattleData mobBattleData = (MobBattleData)gameObject.GetComponent<BattleData>();
                    ObjectType objectType = (mobData.modelType < 300) ? ObjectType.Mob : ObjectType.DestructionObject;

                    mobBattleData.Reset();

                    // 初期化
                    mobBattleData.Initialize(objectType, mobData, ref ni);
                    mobBattleData.Restart();
                    return mobBattleData;
                }
            }
        }

        // モブ作成・モブに対応した情報の設定
        CharacterBase characterBase = null;
        // Each builder has its own character class: normal mobs, centipede mobs, and (for 300 or
        // above) destruction objects, which also get a single ObjectController.
        if (mobData.modelType < 300)
        {
            if (!MobTableHelper.isCentipede(mobData))
            {
                characterBase = new BattleMobCharacter(ref ni);
                gameObject = characterBase.MakeCharacter();
            }
            else
            {
                characterBase = new BattleCentipedeCharacter(ref ni);
                gameObject = characterBase.MakeCharacter();
            }
        }
        else
        {
            characterBase = new BattleObjectCharacter(ref ni);
            gameObject = characterBase.MakeCharacter();
            Griffon.Utility.AddSingleComponent<ObjectController>(gameObject);
        }

        if (gameObject == null)
        {
            Logger.Error("Can't create mob: " + ni.masterid);
            return null;
        }

        // 共通情報の追加（行動成功失敗判定）
        gameObject.AddComponent<RemoteObjectController>();

        // When set, aiViewName must name a component type deriving from AIViewBase. Otherwise the
        // as-cast yields null and Initialize throws.
        if (!string.IsNullOrEmpty(mobData.aiViewName))
        {
            AIViewBase aiViewBase = gameObject.AddComponent(mobData.aiViewName) as AIViewBase;
            aiViewBase.Initialize(mobData);
        }

        BattleData battleData = gameObject.GetComponent<BattleData>();

        // Enabled immediately; unlike the self player, mobs do not wait in a disabled state.
        battleData.IsEnable = true;

        // パーツの設定を行う
        if (niList != null && ni.partsobject != null && ni.partsobject.Length > 0)
        {
            // Parts are built only when the caller passed niList, this NPC lists part object IDs,
            // and the model has a CharacterPartBreaker.
            CharacterPartBreaker breakablePart = gameObject.GetComponent<CharacterPartBreaker>();
            if (breakablePart != null)
            {
                // パーツ登録
                foreach (npcinformation partInfo in niList)
                {
                    // Copied to a local because a foreach variable cannot be passed by ref to
                    // Initialize, and the lambda below captures it.
                    npcinformation part = partInfo;
                    //パーツ化対象ならば破壊可能オブジェクトとして親の名前にして子オブジェクトにBreaker付けて登録
                    if (System.Array.Exists(ni.partsobject, (uint objId) => { return objId == part.objectid; }))
                    {
                        // The break number is the part's index in partsobject. For example, with
                        // partsobject {501, 502, 503}, part 502 gets break number 1 and uses break
                        // part 1 and its bone.
                        uint breakNumber = (uint)System.Array.IndexOf(ni.partsobject, part.objectid);
                        GameObject breakablePartObject = breakablePart.GetBreakPart(breakNumber);
                        GameObject breakablePartBonesObject = breakablePart.GetBreakPartsBone(breakNumber);
                        // A part is registered only if both its mesh object and its bone object
                        // exist. Otherwise it is skipped and never enters CharacterList.
                        if ((breakablePartObject != null) && (breakablePartBonesObject != null))
                        {
                            // The part's BattleData and controllers live on the bone object, while
                            // the white blink material control is attached to the mesh object.
                            Griffon.Utility.AddSingleComponent<MobBattleData>(breakablePartBonesObject);
                            MobBattleData partsData = breakablePartBonesObject.GetComponent<MobBattleData>();

                            partsData.ObjectID = part.objectid;
                            GriffonData.MOB_DATA partsDataBase = MobTableHelper.GetMobData(part.masterid);
                            partsData.Initialize(ObjectType.Mob, partsDataBase, ref part);
                            partsData.SetParentInfo(part.parentobjectid, battleData);
                            // Links part and parent both ways: SetParentInfo on the part and
                            // AddPart on the parent. DeleteCharacter later uses the parent's Parts
                            // to remove the parts.
                            battleData.AddPart(breakNumber, partsData);

                            // キャラクターリストの登録
                            CharacterList.Add(part.objectid, partsData);

                            //状態更新
                            Griffon.Utility.AddSingleComponent<ObjectStateController>(breakablePartBonesObject);
                            Griffon.Utility.AddSingleComponent<ConditionController>(breakablePartBonesObject);
                            Griffon.Utility.AddSingleComponent<ActionController>(breakablePartBonesObject);
                            Griffon.Utility.AddSingleComponent<DamageController>(breakablePartBonesObject);
                            // メッシュ白点滅
                            partsData.MaterialColorControl = Griffon.Utility.AddSingleComponent<MaterialWhiteBlink>(breakablePartObject);
                        }
                    }
                }
            }
        }

        // On the fresh-build path the new object is passed to CreatePool under its master ID, the
        // same key IsPoolCreated checks above.
        if (UseMobPoolManager && IsAllowedToUseObjectPool(mobData))
        {
            ObjectPoolManager.GetInstance().CreatePool(ni.masterid, gameObject);
        }

        return battleData;
    }

    /// <summary>
    /// 会話可能なNpc（町のNpcなど）作成
    /// </summary>
    /// <param name="talk_npc_id"></param>
    /// <returns></returns>
    public BattleData CreateTalkNpc(int talk_npc_id)
    {
        // Talk NPCs go only into TalkNpcList, keyed by talk_npc_id, and never into CharacterList
        // or the dispatcher. A second call with the same ID throws on Add.
        TalkNpcCharacter characterBase = new TalkNpcCharacter(talk_npc_id);
        GameObject gameObject = characterBase.MakeCharacter();

        if (gameObject == null)
        {
            return null;
        }

        BattleData battleData = gameObject.GetComponent<BattleData>();


        if (battleData == null)
        {
            return null;
        }

        battleData.IsEnable = true;
        battleData.StateCtrl.SetInitializeState(Griffon.ObjectState.OBJECT_STATE.IDLE);

        // The entry is added only after both the build and the BattleData checks pass, so failures
        // leave TalkNpcList unchanged.
        this.TalkNpcList.Add(talk_npc_id, battleData);
        characterRoot.AddTalkNpcCharacter(gameObject);

        return battleData;
    }

    /// <summary>
    /// Pooling is refused for PILLAR and SHEET mobs, for mobs that are parts, and for mobs whose
    /// first parts entry is non-zero. parts must therefore hold at least one element.
    /// </summary>
    private static bool IsAllowedToUseObjectPool(GriffonData.MOB_DATA mobData)
    {
        if (MOB_TYPE.PILLAR == mobData.mobType || MOB_TYPE.SHEET == mobData.mobType)
        {
            return false;
        }

        if (MobTableHelper.IsPart(mobData) || mobData.parts[0] != 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Read from client settings on every access, so a change affects later creations and
    /// deletions.
    /// </summary>
    public static bool UseMobPoolManager
    {
        get { return ClientSettingsDataHelper.Common.UseMobPoolManager; }
    }

    /// <summary>
    /// クライアント操作用コンポネントを設置
    /// </summary>
    public static void SetupClientControlComponent(BattleData battleData)
    {
        // Adds the components needed for local control, with ExternalForceController given its
        // owner right after it is added. RemoveClientControlComponent reverses exactly this set.
        GameObject gameObject = battleData.gameObject;
        battleData.HitCtrl = gameObject.AddComponent<HitController>();
        battleData.NetworkMoveCtrl = gameObject.AddComponent<NetworkMoveController>();
        battleData.NetworkSkillCtrl = gameObject.AddComponent<NetworkSkillController>();
        battleData.ExternalForceCtrl = gameObject.AddComponent<ExternalForceController>();
        battleData.ExternalForceCtrl.SetOwner(battleData);
        battleData.MultipleSkillCtrl = gameObject.AddComponent<MultipleSkillControl>();
    }

    /// <summary>
    /// クライアント操作用コンポネントを解除
    /// </summary>
    public static void RemoveClientControlComponent(BattleData battleData)
    {
        // Each field is cleared before its component is destroyed. Destroy is deferred to the end
        // of the frame, so the components still exist until then.
        GameObject gameObject = battleData.gameObject;
        battleData.HitCtrl = null;
        GameObject.Destroy(gameObject.GetComponent<HitController>());
        battleData.NetworkMoveCtrl = null;
        GameObject.Destroy(gameObject.GetComponent<NetworkMoveController>());
        battleData.NetworkSkillCtrl = null;
        GameObject.Destroy(gameObject.GetComponent<NetworkSkillController>());
        battleData.ExternalForceCtrl = null;
        GameObject.Destroy(gameObject.GetComponent<ExternalForceController>());
        battleData.MultipleSkillCtrl = null;
        GameObject.Destroy(gameObject.GetComponent<MultipleSkillControl>());
    }

    /// <summary>
    /// AI組み込み
    /// <param name="npc">対象NPC情報</param>
    /// <param name="aiName">aiスクリプト名</param>
    /// </summary>
    public void InstallAI(npcinformation npc, string aiName, bool isAdvent)
    {
        // An empty AI name or an unregistered object ID returns without any change.
        if (string.IsNullOrEmpty(aiName))
        {
            return;
        }

        BattleData battleData = GetCharacterData(npc.objectid);
        if (battleData == null)
        {
            return;
        }

        // HP values from the server info are written before the AI is installed.
        battleData.NowHp = (int)npc.baseinfo.hp;
        battleData.MaxHp = (int)npc.baseinfo.maxhp;
        InstallAI(battleData, aiName, npc.hates, isAdvent);
    }

    public void InstallAI(playerinformation playerInfo)
    {
        // Unregistered player IDs are ignored.
        BattleData battleData = GetCharacterData(playerInfo.objectid);
        if (battleData == null)
        {
            return;
        }
        InstallMercenaryAI(playerInfo, battleData);
    }

    private void InstallMercenaryAI(playerinformation playerInfo, BattleData battleData)
    {
        // HP is copied even if no AI ends up installed below.
        battleData.NowHp = (int)playerInfo.baseinfo.hp;
        battleData.MaxHp = (int)playerInfo.baseinfo.maxhp;

        string aiName = string.Empty;

        // When no GameMainObject exists, the error is logged and no AI is installed.
        GameMainObject gameMain = GameMainObject.GetInstance();
        if (null == gameMain)
        {
            Logger.Error("There is no GameMainObject");
            return;
        }

        // An unknown mercenary AI code logs an error and leaves aiName empty, so the check below
        // returns.
        GriffonData.MercenaryAiData data = MercenaryAiTableHelper.GetMercenaryAiData(playerInfo.personaldata.mercenary_ai_code);
        if (null != data)
        {
            aiName = data.aiName;
        }
        else
        {
            Logger.Error(("MercenaryAiData not found! : id(" + playerInfo.personaldata.mercenary_ai_code + ") name(" + playerInfo.personaldata.name + ")"));
        }
        

        if (string.IsNullOrEmpty(aiName))
        {
            return;
        }

        // Mercenary AIs get no hate values and no advent flag.
        InstallAI(battleData, aiName, null, false);
    }

    /// <summary>
    /// AI組み込み
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="aiName"></param>
    public void InstallAI(uint uid, string aiName, hatevalue_struct[] hateValues, bool isAdvent)
    {
        if (string.IsNullOrEmpty(aiName))
        {
            return;
        }

        BattleData battleData = GetCharacterData(uid);
        if (battleData == null)
        {
            return;
        }

        InstallAI(battleData, aiName, hateValues, isAdvent);
    }

    /// <summary>
    /// AI組み込み
    /// </summary>
    /// <param name="battleData"></param>
    /// <param name="aiName"></param>
    private void InstallAI(BattleData battleData, string aiName, hatevalue_struct[] hateValues, bool isAdvent)
    {
        // Shared by every InstallAI overload once the target is known. Other characters are
        // notified, the dispatcher and state controller are told, and the global pause flag is
        // applied.
        GameObject gameObject = battleData.gameObject;
        //AIが同じならスキップ
        if (battleData.AiName == aiName)
        {
            // Requesting the AI already installed is a no-op, so its hate values are not applied
            // either.
            return;
        }

        //操作用を外してAI用コンポネントを追加
        if (string.IsNullOrEmpty(battleData.AiName))
        {
            // First AI on this character: remote control is replaced with the client control
            // components. Later AI swaps keep those components.
            GameObject.Destroy(battleData.GetComponent<RemoteObjectController>());
            SetupClientControlComponent(battleData);
        }

        //同じ種類は必要ない
        if (battleData.AiName != aiName)
        {
            GameObject.Destroy(gameObject.GetComponent(battleData.AiName));
            // aiName must name a component type deriving from AIBase, otherwise AI becomes null
            // and the AI-dependent steps below are skipped.
            battleData.AI = gameObject.AddComponent(aiName) as AIBase;

            GriffonData.MOB_DATA mobData = null;
            if (battleData.IsMob)
            {
                mobData = MobTableHelper.GetMobData(battleData.MobID);
            }

            battleData.AiName = aiName;

            if (battleData.IsMob)
            {
                // Only mobs are initialised with their mob data; player AIs are left as
                // AddComponent made them.
                battleData.AI.Initialize(mobData);
            }
        }

        AIBase aiBase = battleData.AI;
        if (aiBase != null && hateValues != null)
        {
            foreach (hatevalue_struct value in hateValues)
            {
                // Entries with object ID 0 are placeholders, as built by CreateBattleMob and
                // dbg_InstallAllMobAI, and are skipped.
                if (value.objectid == 0)
                {
                    continue;
                }

                // Existing hate values for that object are overwritten, not added to.
                AIBase.HateData hate = aiBase.GetHateData(value.objectid);
                hate.volatilizeHate = (uint)value.volatiliy_hate;
                hate.staticHate = (uint)value.static_hate;
            }
        }

        //他のキャラは変更の無いキャラも含め更新
        foreach (KeyValuePair<uint, BattleData> pair in this.CharacterList)
        {
            // Every character with an AI, including the one just installed, gets OnAppearOther for
            // the new AI holder.
            if ((pair.Value == null) || (pair.Value.AI == null))
            {
                continue;
            }

            pair.Value.AI.OnAppearOther(battleData);
        }

        this.ObjectProtocolDispatcher.OnInstallAI(battleData);

        if (battleData.StateCtrl != null)
        {
            battleData.StateCtrl.OnInstallAI();
        }

        // A newly installed AI follows the global pause flag, so installing during PauseAllAI
        // leaves it paused.
        this.PauseAI(aiBase, this.IsPauseAllAI);
    }

    /// <summary>
    /// AI破棄
    /// </summary>
    /// <param name="uid"></param>
    private void UninstallAI(uint uid)
    {
        // Reverses InstallAI: the AI component goes, the client control components are removed,
        // and RemoteObjectController is restored. DeleteCharacter calls it when a mob is recycled
        // into the pool.
        BattleData battleData = this.GetCharacterData(uid);
        GameObject gameObject = battleData.gameObject;

        //入れていなければスキップ
        if (string.IsNullOrEmpty(battleData.AiName))
        {
            return;
        }

        battleData.AI = null;
        GameObject.Destroy(gameObject.GetComponent(battleData.AiName));
        battleData.AiName = null;

        RemoveClientControlComponent(battleData);

        gameObject.AddComponent<RemoteObjectController>();

        this.ObjectProtocolDispatcher.OnUninstallAI(battleData);
    }

    /// <summary>
    /// AIを全MOB組み込み
    ///</summary>
    public void dbg_InstallAllMobAI()
    {
        // A single placeholder hate entry with ID 0, which InstallAI skips, so no hate is set.
        hatevalue_struct[] hates = new hatevalue_struct[1];
        hates[0].objectid = 0;
        hates[0].volatiliy_hate = 0;
        hates[0].static_hate = 0;

        //全オブジェクトにAIを組み込み
        foreach (KeyValuePair<uint, BattleData> pair in CharacterList)
        {
            GameObject gameObject = pair.Value.gameObject;

            //プレイヤーは入れない
            BattleData battleData = gameObject.GetComponent<BattleData>();
            // A MobID of 0 marks a player, which gets no mob AI.
            if (battleData.MobID == 0)
            {
                continue;
            }

            GriffonData.MOB_DATA mobData = battleData.mobData;
            InstallAI(battleData.ObjectID, mobData.aiName, hates, true);
        }
    }

    /// <summary>
    /// すべてのキャラクターのAI状態のポーズを変更
    /// </summary>
    public void PauseAllAI()
    {
        // The flag is set even if nothing is paused now. Only characters whose ID is in
        // m_underControl are paused; other existing AIs keep their current Pause value.
        this.IsPauseAllAI = true;

        foreach (KeyValuePair<uint, BattleData> pair in this.CharacterList) {
            if (this.IsUnderControl(pair.Key) == true) {
                PauseAI(pair.Value.AI, true);
            }
        }
    }

    /// <summary>
    /// すべてのキャラクターのAI状態のポーズを変更
    /// </summary>
    public void ResumeAllAI()
    {
        this.IsPauseAllAI = false;

        foreach (KeyValuePair<uint, BattleData> pair in this.CharacterList) {
            if (this.IsUnderControl(pair.Key) == true) {
                PauseAI(pair.Value.AI, false);
            }
        }
    }

    /// <summary>
    /// AIポーズ
    /// </summary>
    /// <param name="pause"></param>
    private void PauseAI(AIBase ai, bool pause)
    {
        if (ai == null)
        {
            return;
        }

        ai.Pause = pause;
    }

    /// <summary>
    /// 新しいゲームオブジェクト作成
    /// </summary>
    /// <returns>The new game object.</returns>
    /// <param name="name">Name.</param>
    private GameObject CreateNewGameObject(string name)
    {
        // The object initializer sets the transform right after construction, giving a root at the
        // origin with no rotation and unit scale.
        return new GameObject(name)
        {
            transform =
            {
                position = Vector3.zero,
                rotation = Quaternion.identity,
                localScale = Vector3.one
            }
        };
    }

    /// <summary>
    /// Transform計算型エフェクトを検索する（複数同時表示状態なら走査順が若い方が戻り値)
    /// </summary>
    /// <param name="root">EffectRoot</param>
    /// <param name="targetObject">ターゲットObject</param>
    /// <param name="searchID">エフェクト区別用ID</param>
    /// <returns>成功：検索したTransform計算型エフェクト 失敗：null</returns>
    private EffectTransformController FindTransformEffect(GameObject root, GameObject targetObject, int searchID)
    {
        if ( root == null )
        {
            return null;
        }
        EffectTransformController ans = null;

        Transform rootTransfrom = root.transform;
        // Scans only direct children in order. The first active match is returned at once; if no
        // match is active, the last inactive match is returned. For example, with A inactive and B
        // active, B is returned; with C and D both inactive, D is.
        for (int i = 0; i < rootTransfrom.childCount; ++i)
        {
            Transform childTransform = rootTransfrom.GetChild(i);
            EffectTransformController transformCtrl = childTransform.GetComponent<EffectTransformController>();

            if (transformCtrl == null)
            {
                continue;
            }

            if (transformCtrl.IsEqualsTarget(targetObject) == false)
            {
                continue;
            }

            if ( searchID != transformCtrl.SearchID )
            {
                continue;
            }

            GameObject effectObject = childTransform.gameObject;
            if (effectObject.activeSelf == true)
            {
                return transformCtrl;
            }

            // Remembered only as a fallback, because a later active match takes precedence.
            ans = transformCtrl;
        }
        return ans;
    }

    /// <summary>
    /// Transform計算型エフェクトを削除
    /// </summary>
    /// <param name="root">EffectRoot</param>
    private void DeleteTransformEffectAll(GameObject root)
    {
        if (root != null)
        {
            // Destroys the root and every effect under it. The field is not cleared, but after
            // destruction it compares equal to null, so the next add creates a new root.
            GameObject.Destroy(root);
        }
    }

    /// <summary>
    /// 装備エフェクトを追加登録
    /// </summary>
    /// <param name="addEffect">追加するエフェクト</param>
    private void AddEquipEffect(GameObject addEffect)
    {
        // Kept as a single root so that searches look through one set of children.
        if (equipEffectRoot == null)
        {
            // 検索に依る負荷を排除するため、複数で生成しない設計とする。
            equipEffectRoot = CreateNewGameObject("EquipEffectRoot");
        }
        addEffect.transform.parent = equipEffectRoot.transform;
    }

    /// <summary>
    /// 装備エフェクトを検索する（複数同時表示状態なら走査順が若い方が戻り値)
    /// </summary>
    /// <param name="targetObject">ターゲットObject</param>
    /// <returns>成功：検索したTransform計算型エフェクト 失敗：null</returns>
    private EffectTransformController FindEquipEffect(GameObject targetObject, int searchID)
    {
        return FindTransformEffect(equipEffectRoot, targetObject, searchID);
    }

    /// <summary>
    /// 装備エフェクトを削除
    /// </summary>
    private void DeleteAllEquipEffect()
    {
        DeleteTransformEffectAll(equipEffectRoot);
    }

    /// <summary>
    /// チームメンバーへに全装備エフェクト追加 
    /// </summary>
    public void AddEquipEffect()
    {
        // Applies the per-player overload to every current party member.
        foreach (Game.Action.ActionPartyManager.MemberInfo member in  Game.Manager.ManagerBase<Game.Action.ActionPartyManager>.GetInstance().Members)
        {
            AddEquipEffect(ref member.PlayerInfo);
        }
    }

    /// <summary>
    /// 指定プレイヤーに武器以外のエフェクトを追加
    /// </summary>
    /// <param name="playerInfo">対象プレイヤー情報</param>
    public void AddEquipEffect(ref playerinformation playerInfo)
    {
        BattleData battleData = GetCharacterData(playerInfo.objectid);

        if (battleData != null)
        {
            // Maps equipment slots to search IDs: slot 2 gets 0, slot 1 gets 1, and slots 3 to 7
            // get 2 to 6, with slot 0 unused. Each slot's effect on a character is then found
            // separately by its search ID.
            AddEquipEffect(battleData, ref playerInfo.equip_item[2], 0);     //!< 武装部位　0
            AddEquipEffect(battleData, ref playerInfo.equip_item[1], 1);     //!< 武装部位　1
            AddEquipEffect(battleData, ref playerInfo.equip_item[3], 2);     //!< 武装部位　2
            AddEquipEffect(battleData, ref playerInfo.equip_item[4], 3);     //!< 武装部位　3
            AddEquipEffect(battleData, ref playerInfo.equip_item[5], 4);     //!< 武装部位　4
            AddEquipEffect(battleData, ref playerInfo.equip_item[6], 5);     //!< 武装部位　5
            AddEquipEffect(battleData, ref playerInfo.equip_item[7], 6);     //!< 武装部位　6
            
        }
    }

    /// <summary>
    /// 対象キャラクターに指定アイテムのエフェクトを追加する
    /// </summary>
    /// <param name="battleData">キャラクター情報</param>
    /// <param name="equip_item">アイテム情報</param>
    public void AddEquipEffect(BattleData battleData, ref equip_item_struct equip_item, int searchID)
    {
        // A master ID of 0 marks an empty slot, and an item with no effect ID is skipped too.
        if (equip_item.masterid == 0)
        {
            return;
        }

        GriffonData.EquipmentItem item = EquipmentItemTableHelper.GetEquipItem((int)equip_item.masterid);
        int effect_id = EquipmentItemTableHelper.GetItemEffect(item);

        // エフェクトが無ければスキップ
        if (effect_id == 0)
        {
            return;
        }

        // An existing effect for this character and slot, active or not, means no new effect is
        // created.
        EffectTransformController effectTransformCtrl = FindEquipEffect(battleData.gameObject, searchID);

        // 生成済のエフェクトは生成スキップ
        if (effectTransformCtrl != null)
        {
            return;
        }

        // 新規生成の場合
        EffectLoadNotification notify = new EffectLoadNotification(effectOwner);
        // Runs when the effect has loaded, possibly frames later. battleData and searchID are
        // captured for that moment.
        notify.OnResultController = delegate(EffectController controller)
        {
            if (controller == null)
            {
                return;
            }

            // Self destruct is off because the effect lives under equipEffectRoot and is removed
            // with it.
            controller.isSelfDestruct = false;                  // AddEquipEffectで親設定しているため、基本は残す
            controller.gameObject.name = effect_id.ToString() + battleData.gameObject.name;

            EffectTransformController transformCtrl = controller.myTransformCtrl;
            if (transformCtrl != null)
            {
                transformCtrl.IsVisibleObject = delegate
                {
                    // Shown only while the character still exists and its BushCtrl reports the
                    // character UI as visible.
                    return battleData != null && battleData.BushCtrl.IsVisibleCharacterUI;
                };
                transformCtrl.SearchID = searchID;
            }

            AddEquipEffect(controller.gameObject);
        };

        // The load is asynchronous; equipEffectRoot receives the effect only inside the callback
        // above.
        effectRoot.CreateTransformEffectToController(effect_id, true, battleData.gameObject, notify);
    }

    /// <summary>
    /// ターゲットマーカーを追加
    /// </summary>
    /// <param name="markerEffect"></param>
    private void AddTargetMarker(GameObject markerEffect)
    {
        if (targetMarkRoot == null)
        {
            // 検索に依る負荷を排除するため、複数で生成しない設計とする。
            targetMarkRoot = CreateNewGameObject("TargetMakerRoot");
        }
        markerEffect.transform.parent = targetMarkRoot.transform;
    }

    /// <summary>
    /// ターゲットマーカーを検索する（複数同時表示状態なら走査順が若い方が戻り値)
    /// </summary>
    /// <param name="targetObject">ターゲットObject</param>
    /// <returns>成功：検索したTransform計算型エフェクト 失敗：null</returns>
    public EffectTransformController FindTargetMarker(GameObject targetObject)
    {
        // Markers are always stored with SearchID 0, so this returns a marker on the target
        // whatever its type, using FindTransformEffect's active-first rule.
        return FindTransformEffect(targetMarkRoot, targetObject, 0);
    }

    /// <summary>
    /// ターゲットマーカーを削除
    /// </summary>
    private void DeleteAllTargetMaker()
    {
        DeleteTransformEffectAll(targetMarkRoot);
    }

    /// <summary>
    /// 種別に応じたターゲットマーカーを表示
    /// </summary>
    private void AddTargetMarker(GameObject target,
                                 int type,
                                 Func<bool> IsVisibleObject
    )
    {
        // Maps the object type to a marker effect. Unlisted types, and OT_NONE which the caller
        // already filters, get no marker.
        switch (type)
        {
            case (int)enum_objecttype.OT_TARGET:
                // ターゲット表示
                AttachTargetingObject(target, GenericTargetMakerId, IsVisibleObject, null);
                break;
            case (int)enum_objecttype.OT_BOSS:
                // ボス表示
                AttachTargetingObject(target, BossMarkerId, IsVisibleObject, null);
                break;
            case (int)enum_objecttype.OT_ESCORT:
                // 護衛表示
                uint effect_id = EscortTargetMarkerId + m_guardTargetNum;
                AttachTargetingObject(target, effect_id, IsVisibleObject, null);
                break;
            case (int)enum_objecttype.OT_STAR:
            // Star, dragon transform and dragon heart types share the star marker.
            case (int)enum_objecttype.OT_DORAGON_TRANSE_FORM:
            case (int)enum_objecttype.OT_DORAGON_HEART:
                // スターマーカー
                AttachTargetingObject(target, StarMarkerId, IsVisibleObject, null);
                break;
            case (int)enum_objecttype.OT_BONUS:
                // ボーナスキャランターマーカー表示
                AttachTargetingObject(target, BonusMarkerId, IsVisibleObject, null);
                break;
            case (int)enum_objecttype.OT_EVENT_MONSTER:
                // イベントモンスターマーカー表示
                AttachTargetingObject(target, EventMonsterMarkerId, IsVisibleObject, null);
                break;
            case (int)enum_objecttype.OT_TRIGGER:
                // トリガー(ループ)エフェクト表示
                AttachTargetingObject(target, TriggerMarkerId, IsVisibleObject, null);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// ターゲットマーカーをマーキング
    /// </summary>
    /// <param name="target">対象のオブジェクト</param>
    /// <param name="effect_id">マーカーのエフェクトID</param>
    /// <param name="IsVisibleObject">マーカー表示時の判定処理</param>
    /// <param name="OnAttached">マーカー生成時の処理</param>
    private void AttachTargetingObject(GameObject target,
                                       uint effect_id,
                                       Func<bool> IsVisibleObject,
                                       Action<GameObject> OnAttached
    )
    {
        if (target == null)
        {
            return;  //!< 情報が不完全な場合
        }

        // Creation is skipped only when the marker found has the same effect ID in its name. A
        // marker of another type on the same target does not block this one, and is not removed.
        string strName = CharaManager.strTargetEffectName + effect_id;
        EffectTransformController effectTransformCtrl = FindTargetMarker(target);
        if (effectTransformCtrl != null && effectTransformCtrl.gameObject.name == strName)
        {
            // 生成済のエフェクトは生成スキップ
            return;
        }

        GameObject targetingObject = null;
        EffectLoadNotification notify = new EffectLoadNotification(effectOwner);
        // The callback names, parents and configures the marker once it has loaded. OnAttached is
        // how AddSelfMarker captures the resulting object.
        notify.OnResultController = delegate(EffectController controller)
        {
            if (controller == null)
            {
                return;
            }

            controller.isSelfDestruct = false;  // AddTargetMarkerで親設定しているため、基本は残す            
            controller.gameObject.name = strName;
            EffectTransformController transformCtrl = controller.myTransformCtrl;
            if (transformCtrl != null)
            {
                transformCtrl.IsVisibleObject = IsVisibleObject;
                transformCtrl.SearchID = 0;
            }

            // targetingObject is assigned only in the callback, so it stays null until the load
            // completes.
            targetingObject = controller.gameObject;

            // マーカーを登録
            AddTargetMarker(targetingObject);
            // 生成時の処理を呼び出す
            if (OnAttached != null)
            {
                OnAttached(targetingObject);
            }
        };

        // The effect ID is cast to int for the effect API; marker creation is asynchronous like
        // equipment effects.
        effectRoot.CreateTransformEffectToController((int)effect_id, true, target, notify);
    }

    /// <summary>
    /// ターゲットマーカーを外す
    /// </summary>
    /// <param name="target"></param>
    private void DetachTargetingObject(GameObject target)
    {
        if (target == null)
        {
            return;
        }

        // Destroys only the marker that FindTargetMarker picks; any other markers on the same
        // target remain.
        EffectTransformController effectTransformCtrl = this.FindTargetMarker(target);
        if (effectTransformCtrl != null)
        {
            GameObject.Destroy(effectTransformCtrl.gameObject);
        }
    }

    /// <summary>
    /// 敵プレイヤーターゲットマーカーを追加
    /// </summary>
    public void AddPvpEnemyMarker()
    {
        foreach (Game.Action.ActionPartyManager.MemberInfo member in Game.Manager.ManagerBase<Game.Action.ActionPartyManager>.GetInstance().Members)
        {
            this.AddPvpEnemyMarker(this.GetCharacterData(member.PlayerInfo.objectid));
        }
    }

    /// <summary>
    /// 敵プレイヤーターゲットマーカーを追加
    /// </summary>
    /// <param name="battleData"></param>
    public void AddPvpEnemyMarker(BattleData battleData)
    {
        // Teammates and missing characters get no enemy marker; visibility follows the character's
        // bush state.
        if ((battleData != null) && !IsMyTeammate(battleData.TeamId))
        {
            this.AttachTargetingObject(battleData.gameObject,
                                       PvpEnemyMarkerId,
                                       delegate
            {
                return battleData != null && battleData.BushCtrl.IsVisibleCharacterUI;
            }, 
            null);
        }
    }

    /// <summary>
    /// Requests both self markers; SelfObject must be set. Their names differ, so the second
    /// request is not skipped as a duplicate. The auto battle marker is hidden as soon as it loads.
    /// </summary>
    public void AddSelfMarker()
    {
        this.AttachTargetingObject(this.SelfObject.gameObject,
                                   SelfMarkerId,
                                   null,
                                   (GameObject gameObject) =>
        {
            m_defaultSelfMarker = gameObject;
        });

        this.AttachTargetingObject(this.SelfObject.gameObject,
                                   SelfAutoBattleMarkerId,
                                   null,
                                   (GameObject gameObject) =>
        {
            m_autoBattleSelfMarker = gameObject;
            m_autoBattleSelfMarker.SetActive(false);
        });
    }


    public void ActivateAutoBattleSelfMarker(bool autoBattle)
    {
        GameObject activateMarker   = null;
        GameObject inactivateMarker = null;

        // Does nothing until both marker loads have completed.
        if ((null == m_autoBattleSelfMarker) || (null == m_defaultSelfMarker))
        {
            return;
        }

        if (autoBattle)
        {
            activateMarker   = m_autoBattleSelfMarker;
            inactivateMarker = m_defaultSelfMarker;
        }
        else
        {
            activateMarker   = m_defaultSelfMarker;
            inactivateMarker = m_autoBattleSelfMarker;
        }

        // The marker being shown takes the position of the one being hidden, so the swap does not
        // jump visibly.
        activateMarker.transform.position = inactivateMarker.transform.position;
        activateMarker.SetActive(true);
        inactivateMarker.SetActive(false);
    }

    /// <summary>
    /// 味方全員を味方レイヤーに設定
    /// </summary>
    public void SetPlayerLayer()
    {
        foreach (Game.Action.ActionPartyManager.MemberInfo member in Game.Manager.ManagerBase<Game.Action.ActionPartyManager>.GetInstance().Members)
        {
            this.SetPlayerLayer(Game.Manager.ManagerBase<CharaManager>.GetInstance().GetCharacterData(member.PlayerInfo.objectid));
        }
    }

    /// <summary>
    /// プレイヤーを味方レイヤーに設定
    /// </summary>
    /// <param name="battleData"></param>
    public void SetPlayerLayer(BattleData battleData)
    {
        if (battleData == null)
        {
            return;
        }

        // Order decides the layer: self first, then teammates, and everyone else goes on the Enemy
        // layer.
        if (IsSelfObjectID(battleData.ObjectID))
        {
            battleData.gameObject.layer = LayerMask.NameToLayer("MyCharacter");
        }
        else if (IsMyTeammate(battleData.TeamId))
        {
            battleData.gameObject.layer = LayerMask.NameToLayer("Friend");
        }
        else
        {
            battleData.gameObject.layer = LayerMask.NameToLayer("Enemy");
        }
    }

    /// <summary>
    /// すべてのMOBを味方〜敵レイヤーに設定
    /// </summary>
    public void SetMobLayer()
    {
        foreach (KeyValuePair<uint, BattleData> pair in CharacterList)
        {
            this.SetMobLayer(pair.Value);
        }
    }

    /// <summary>
    /// マスターデータにあるすり抜けフラグを参考にしてMobを味方〜敵レイヤーに設定
    /// </summary>
    /// <param name="battleData"></param>
    public void SetMobLayer(BattleData battleData)
    {
        if (battleData == null || false == battleData.IsMob)
        {
            return;
        }
        GriffonData.MOB_DATA mobData = battleData.mobData;
        // Only mobs with mob data and a modelType below 300 are handled. Destruction objects keep
        // their layer.
        if (mobData == null || mobData.modelType >= 300)     //壊れるオブジェクト
        {
            return;
        }
        // 味方
        if (IsMyTeammate(battleData.TeamId))
        {
            // Allied mobs whose map icon is "core01" or "tower" use MapHit. Other allies use
            // Friend, or FriendWallThrough when wall_through is set.
            switch (mobData.mapIcon)
            {
                // マップ判定用オブジェクト
                case "core01":
                case "tower":
                    battleData.gameObject.layer = LayerMask.NameToLayer("MapHit");
                    break;

                default:
                    // 通常設定
                    if (!mobData.wall_through)
                    {
                        battleData.gameObject.layer = LayerMask.NameToLayer("Friend");
                    }
                    else
                    {
                        battleData.gameObject.layer = LayerMask.NameToLayer("FriendWallThrough");
                    }
                    break;
            }
        }
        // 敵
        else
        {
            // Enemy mobs use Enemy, or EnemyWallThrough when wall_through is set.
            if (!mobData.wall_through)
            {  
                battleData.gameObject.layer = LayerMask.NameToLayer("Enemy");
            }
            else
            {
                battleData.gameObject.layer = LayerMask.NameToLayer("EnemyWallThrough");
            }
        }
    }


    /// <summary>
    /// 残骸を作成
    /// </summary>
    /// <param name="position"></param>
    /// <param name="modelType"></param>
    /// <param name="modelCategory"></param>
    /// <param name="variation"></param>
    public void CreateWreck(Vector3 position, int modelType, int modelCategory, int variation)
    {
        // Runs as a coroutine on GameMainObject. The wreck appears only after the asset bundle
        // load finishes, and the result flag is not checked before the model is loaded.
        GameMainObject.GetInstance().StartCoroutine(
            Game.NewResources.ResourcesManager.GetInstance().characterDataloader.LoadCharacterAssetBundle(0, modelType, modelCategory, variation,delegate(bool result){
                UnityEngine.Object model = Game.NewResources.ResourcesManager.GetInstance().LoadAllInOneTypeModel(modelType, modelCategory, variation);
                GameObject character = UnityEngine.Object.Instantiate(model, position, Quaternion.identity) as GameObject;
                if (character != null)
                {
                    character.layer = LayerMask.NameToLayer("Default");
                }
                // Added to wreckList even when the instantiate cast returns null. A wreck whose
                // load finishes after DeleteAllWreck stays in the list until the next call.
                wreckList.Add(character);
            })
        );
    }

    /// <summary>
    /// 残骸を全部削除
    /// </summary>
    public void DeleteAllWreck()
    {
        foreach (GameObject obj in wreckList)
        {
            GameObject.Destroy(obj);
        }
        wreckList.Clear();
    }

    private List<GameObject> wreckList = new List<GameObject>();


    /// <summary>
    /// 引数で位置と回転を変更
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="position"></param>
    public void ResetTransform(GameObject obj, ref vector2_xz_direction position)
    {
        if (obj == null)
        {
            return;
        }
        // NetworkManager.s2cVector converts the server position into a world position.
        obj.transform.position = NetworkManager.s2cVector(position);
        // direction is used as a yaw angle in degrees around the Y axis.
        obj.transform.rotation = Quaternion.Euler(new Vector3(0, (float)position.direction, 0));

        BattleData battleData = obj.GetComponent<BattleData>();
        if (battleData != null)
        {
            // The character's Direction is taken from the new forward vector's x component, so it
            // follows the rotation just set.
            battleData.Direction = BattleData.VectorToDirection(obj.transform.forward.x);
        }
        
        if (this.ResetTransformCallback != null)
        {
            this.ResetTransformCallback(obj);
        }
    }

    /// <summary>
    /// オブジェクトの表示を切り替える
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="visible"></param>
    public static void SetVisible(GameObject obj, bool visible)
    {
        // Toggles renderers and colliders on the object and its active children;
        // GetComponentsInChildren skips inactive ones by default.
        Renderer[] renders = obj.GetComponentsInChildren<Renderer>();
        foreach (Renderer render in renders)
        {
            render.enabled = visible;
        }

        Collider[] colliders = obj.GetComponentsInChildren<Collider>();
        for (int i = 0; i < colliders.Length; i++)
        {
            colliders[i].enabled = visible;
        }

        EffectTransformController effectTransformCtrl = CharaManager.GetInstance().FindTargetMarker(obj);
        if (effectTransformCtrl != null)
        {
            // 処理順序の都合で再度更新させます。
            if (visible)
            {
                // The marker is updated once before it is reactivated, so it shows at its current
                // position.
                effectTransformCtrl.Update();
            }
            effectTransformCtrl.gameObject.SetActive(visible);
        }
    }


    /// <summary>
    /// すべての移動オブジェクトの表示を切り替える
    /// </summary>
    /// <param name="visible">true表示 false非表示 </param>
    public void SetVisibleAllMoveObject(bool visible)
    {
        characterRoot.VisibleMobs(visible);
        characterRoot.VisiblePlayers(visible);
    }

    /// <summary>
    /// 自キャラ以外のキャラクターの表示を切り替える
    /// </summary>
    /// <param name="visible">true表示 false非表示 </param>
    public static void SetVisibleAllPlayerWithoutSelf(bool visible)
    {
        CharaManager mgr = CharaManager.GetInstance();
        if (mgr == null) { return; }

        BattleData self = mgr.SelfObject;

        IEnumerator<KeyValuePair<uint, BattleData>> iter = mgr.CharacterList.GetEnumerator();
        while (iter.MoveNext())
        {
            BattleData battleData = iter.Current.Value;
            // Compares by reference and covers every registered character other than SelfObject,
            // mobs included.
            if (battleData != self)
            {
                CharaManager.SetVisible(battleData.gameObject, visible);
            }
        }
    }

    public void OnRecvPvPRoundResult()
    {
        // AIs are paused first, through PauseAllAI and only for under-control IDs, and then each
        // character's state controller is told that the round ended.
        this.PauseAllAI();

        foreach (KeyValuePair<uint, BattleData> pair in this.CharacterList)
        {
            BattleData battleData = pair.Value;
            if (battleData == null || battleData.ConditionCtrl == null)
            {
                continue;
            }

            battleData.StateCtrl.OnRecvPvPRoundResult();
        }
    }

    /// <summary>
    /// Mob情報取得
    /// </summary>
    /// <param name="mobType"></param>
    /// <param name="teamID"></param>
    /// <returns></returns>
    public List<BattleData> GetMob(MOB_TYPE mobType, int teamID)
    {
        // Returns null, not an empty list, when no mob of that type and team exists, so callers
        // must check for null.
        List<BattleData> mobList = null;

        SortedList<uint, BattleData> characterList = this.CharacterList;

        foreach (KeyValuePair<uint, BattleData> pair in characterList)
        {
            BattleData battleData = pair.Value;
            if (battleData.TeamId != teamID)
            {
                continue;
            }

            if (!battleData.IsMob)
            {
                continue;
            }

            // Only mobs reach this point, so mobData is read only for mob entries.
            if (mobType == battleData.mobData.mobType)
            {
                if (mobList == null)
                {
                    mobList = new List<BattleData>();
                }


                mobList.Add(battleData);
            }
        }

        return mobList;
    }

    /// <summary>
    /// 建造物情報取得
    /// </summary>
    /// <param name="teamID"></param>
    /// <returns></returns>
    public List<BattleData> GetBuilding(int teamID)
    {
        List<BattleData> buildingList = null;

        SortedList<uint, BattleData> characterList = this.CharacterList;
        foreach (KeyValuePair<uint, BattleData> pair in characterList)
        {
            BattleData battleData = pair.Value;
            if (battleData.TeamId != teamID)
            {
                continue;
            }

            if (!battleData.IsBuilding)
            {
                continue;
            }

            if (buildingList == null)
            {
                buildingList = new List<BattleData>();
            }

            buildingList.Add(battleData);
        }

        return buildingList;
    }

    /// <summary>
    /// 建造物検索
    /// </summary>
    /// <param name="teamID"></param>
    /// <param name="compareFunc"></param>
    /// <returns></returns>
    public BattleData GetBuilding(int teamID, Func<BattleData, BattleData, bool> compareFunc)
    {
        // Keeps the current best and replaces it when compareFunc(candidate, best) is true. For
        // example, with IsOnTheLeft and x values 3, 7 and 5, the best goes from 3 to 7, then stays
        // at 7. Ties keep the earlier entry, and null means no building.
        BattleData buildingCore = null;
        List<BattleData> buildingList = this.GetBuilding(teamID);
        if (buildingList != null && buildingList.Count > 0)
        {
            buildingCore = buildingList[0];
            int listLength = buildingList.Count;
            for (int i = 1; i < listLength; ++i)
            {
                if (compareFunc(buildingList[i], buildingCore))
                {
                    buildingCore = buildingList[i];
                }
            }
        }
        return buildingCore;
    }

    /// <summary>
    /// 敵の建造物取得
    /// </summary>
    /// <returns></returns>
    public List<BattleData> GetEnemyBuilding()
    {
        List<BattleData> buildingList = null;

        SortedList<uint, BattleData> characterList = this.CharacterList;
        foreach (KeyValuePair<uint, BattleData> pair in characterList)
        {
            BattleData battleData = pair.Value;
            // "Enemy" here means any team other than SelfTeamID.
            if (battleData.TeamId == this.SelfTeamID)
            {
                continue;
            }

            if (!battleData.IsBuilding)
            {
                continue;
            }

            if (buildingList == null)
            {
                buildingList = new List<BattleData>();
            }

            buildingList.Add(battleData);
        }

        return buildingList;
    }

    /// <summary>
    /// コア取得
    /// </summary>
    /// <param name="compareFunc"></param>
    /// <returns></returns>
    public BattleData GetEnemyBuilding(Func<BattleData, BattleData, bool> compareFunc)
    {
        BattleData buildingCore = null;
        List<BattleData> buildingList = this.GetEnemyBuilding();
        if (buildingList != null && buildingList.Count > 0)
        {
            buildingCore = buildingList[0];
            int listLength = buildingList.Count;
            for (int i = 1; i < listLength; ++i)
            {
                if (compareFunc(buildingList[i], buildingCore))
                {
                    buildingCore = buildingList[i];
                }
            }
        }
        return buildingCore;
    }

    /// <summary>
    /// キャラクターの位置関係を検索
    /// </summary>
    /// <param name="battleData0"></param>
    /// <param name="battleData1"></param>
    /// <returns></returns>
    public static bool IsOnTheLeft(BattleData battleData0, BattleData battleData1)
    {
        // True when battleData0 has the larger x. Used as a compareFunc, it selects the building
        // with the greatest x.
        return battleData0.CachedTransform.position.x > battleData1.CachedTransform.position.x;
    }

    /// <summary>
    /// キャラクターの位置関係を検索
    /// </summary>
    /// <param name="battleData0"></param>
    /// <param name="battleData1"></param>
    /// <returns></returns>
    public static bool IsOnTheRight(BattleData battleData0, BattleData battleData1)
    {
        // True when battleData0 has the smaller x. As a compareFunc it selects the smallest x.
        return battleData0.CachedTransform.position.x < battleData1.CachedTransform.position.x;
    }

    /// <summary>
    /// 更新
    /// </summary>
    public static void UpdateNowWriting()
    {
        CharaManager charaMgr = CharaManager.GetInstance();
        if (charaMgr != null)
        {
            BattleData self = charaMgr.SelfObject;
            if (self != null)
            {
                // Sends only when the self character's private flags are marked dirty.
                if (self.privateFlag.isDirty)
                {
                    NetworkManager.SenderCL((SenderClient sender) =>
                    {
                        sender.update_privateflag(self.ObjectID, self.privateFlag.flagParams);
                        // The dirty flag is cleared inside the send callback, so if that callback
                        // does not run, the flags stay dirty and are sent on a later call.
                        self.privateFlag.isDirty = false;
                    });
                }
            }
        }
    }
}
