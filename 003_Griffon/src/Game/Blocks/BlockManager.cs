/*
 * Keeps the stage data, event locations, NPCs and items that the server sends for a battle, and
 * builds or updates the matching scene objects. The server's Init* and Set* calls fill the lists
 * first. InitStage then runs four coroutines in a fixed order: event rectangles, NPCs, item
 * objects and poles. Each coroutine loads asset bundles and waits for them before it instantiates
 * anything. Later Update*, ChangeEventState and OnPopNpc calls compare server data with what is
 * already in the scene, then create, delete or toggle objects to match. RunEventRects tests
 * characters against the event rectangles, reports touches to the server, and keeps each pole in
 * step with its linked rectangle.
 */
using Griffon.mission_protocol;
using Griffon.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Game.NewResources;
using UnityEngine;

namespace Game.Blocks
{
    // ステージ情報管理.
    public class BlockManager : Manager.ManagerBase<BlockManager>
    {
        /// <summary>
        /// Event locations with an id of 5001 or more fail the id check in CreateEventRects, so
        /// they never get an event rectangle.
        /// </summary>
        private const uint PvPResultPlaceStartID = 5001U;

        // トリガーされたのを通知したらonの通知がサーバーから無いと行けなくなったので。。
        // 通知は0にしておく
        private const int EVENT_TRIGGERID = 0;

        /// <summary>
        /// Parent for the drop item and stage event effects; InitializeManager sets it, and the
        /// effect methods below read it.
        /// </summary>
        private EffectRootController effectRoot;
        /// <summary>
        /// One entry per stage from SetStageInformation; each entry also holds that stage's NPC and
        /// object lists from the server.
        /// </summary>
        private List<StageData> m_stages = new List<StageData>();
        /// <summary>
        /// Server copy of every event location; CreateEventRects and CreatePole filter it by stage,
        /// and ChangeEventState overwrites entries in place.
        /// </summary>
        private List<eventlocation> m_eventLocations = new List<eventlocation>();
        /// <summary>
        /// Rectangles built by CreateEventRects; entries are matched by eventID against server
        /// event ids.
        /// </summary>
        private List<RectInfo> m_eventRects = new List<RectInfo>();
        /// <summary>
        /// Pole objects from CreatePole; for these entries contains[0] holds the id of the event
        /// rectangle the pole follows, not character ids.
        /// </summary>
        private List<RectInfo> m_poles = new List<RectInfo>();
        /// <summary>
        /// Owns the effects loaded through EffectLoadNotification; FinalizeManager disposes it.
        /// </summary>
        private EffectOwner effectOwner = new EffectOwner();


        /// <summary>ステージ情報.</summary>
        public class StageData
        {
            /// <summary>ベースデータ</summary>
            public stage_information stage = new stage_information();
            /// <summary>NPCデータ</summary>
            public List<npcinformation> npc = new List<npcinformation>();
            /// <summary>オブジェクトデータ</summary>
            public List<objectinformation> objects = new List<objectinformation>();
        }

        // 外部へ公開
        public List<StageData> StageDatas
        {
            get { return m_stages; }
        }

        public StageData GetStageData(uint stageid)
        {
            // If SetStageInformation added the same id twice, Find returns the first entry; it
            // returns null for an unknown id, and most callers below use the result without a
            // check.
            return m_stages.Find(obj => obj.stage.stage_noid == stageid);
        }

        public void InitializeManager()
        {
            // Must run before InitStage or any drop or effect call, since those use effectRoot
            // without a null check.
            effectRoot = EffectRootController.FindEffectRoot();
        }

        public void FinalizeManager()
        {
            // The effects are released before the singleton is removed, so nothing reaches this
            // manager through GetInstance afterwards.
            effectOwner.Dispose();
            Game.Manager.ManagerBase<BlockManager>.RemoveInstance();
        }

        /// <summary>
        /// Each step starts on GameMainObject and must finish before the next one starts, with one
        /// extra frame between steps. The stage's event locations, NPC list and object list must
        /// already be set for this stageid, because every step reads them.
        /// </summary>
        public System.Collections.IEnumerator InitStage(uint stageid, Action<string> onError)
        {
            yield return GameMainObject.GetInstance().StartCoroutine(CreateEventRects(stageid));
            yield return null;

            yield return GameMainObject.GetInstance().StartCoroutine(CreateNpc(stageid, onError));
            yield return null;

            yield return GameMainObject.GetInstance().StartCoroutine(CreateObjects(stageid));
            yield return null;

            yield return GameMainObject.GetInstance().StartCoroutine(CreatePole(stageid));
            yield return null;
        }

        /// <summary>
        /// バトル終了時に呼ばれる..
        /// </summary>
        public void DestroyAllResources()
        {
            // 登録済みのイベント矩形を全て破棄.
            DestroyAllStageEvent();
            // m_eventLocations and m_ai_npc are not cleared here; only the stage list, the
            // rectangles and the poles are reset.
            m_stages.Clear();
        }

        public void DestroyAllStageEvent()
        {
            // 登録済みのイベント矩形を全て破棄.
            DestroyEventRects();
            DestroyPoles();
        }

        /// <summary>
        /// ステージ情報をセット
        /// </summary>
        /// <param name="stages"></param>
        public void SetStageInformation(stage_information[] stages)
        {
            // The new stages are added to any already stored ones; nothing is replaced.
            foreach (var baseStage in stages)
            {
                var stage = new StageData();
                stage.stage = baseStage;
                m_stages.Add(stage);
            }
        }

        public void InitEventLocation(eventlocation[] eventloc)
        {
            Logger.Warning("InitEventLocation(" + eventloc.Length + ")");
            // This replaces the full list. UpdateEventLocation later changes only ids that are
            // already in it.
            m_eventLocations.Clear();

            foreach (var el in eventloc)
            {
                m_eventLocations.Add(el);
            }
        }

        /// <summary>
        /// サーバーからの指示で状態を更新
        /// </summary>
        /// <param name="eventloc"></param>
        public void UpdateEventLocation(eventlocation[] eventloc)
        {
            Logger.Warning("UpdateEventLocation(" + eventloc.Length + ")");
            foreach (var el in eventloc)
            {
                // 登録済みの情報を更新
                int index = m_eventLocations.FindIndex(obj => obj.eventlocid == el.eventlocid);
                // An id that InitEventLocation never sent is logged and ignored, so an update
                // cannot add a new location.
                if (index < 0)
                {
                    Logger.Warning("Unknown EventLocation " + el.eventlocid);
                    continue;
                }

                // An entry goes on only when its active flag changed. ChangeEventState then stores
                // it; entries whose flag did not change are not written back.
                if (m_eventLocations[index].active != el.active)
                {
                    // 状態変更がある場合、共通処理として設定する
                    // 初回ロード以外は全てロード終了済み
                    ChangeEventState(new eventlocation[] { el }, true);
                }
            }
        }

        /// <summary>
        /// ステージイベントのタイプを判定
        /// </summary>
        /// <param name="code"></param>
        /// <param name="typecode"></param>
        /// <returns></returns>
        bool IsStageEventType(string code, STAGEEVENT_TYPE typecode)
        {
            // The comparison is case sensitive: the server string must equal the enum member's
            // name exactly.
            return (code == typecode.ToString());
        }

        System.Collections.IEnumerator CreateEventRects(uint stageID)
        {
            // イベント情報を取得したら先に削除
            DestroyEventRects();

            // First pass: start loading the stage event bundle for each matching location, one
            // after another, stepping each loader a frame at a time until it ends.
            foreach (var el in ((IEnumerable<eventlocation>)m_eventLocations).Where(p => p.onstageid == stageID && p.eventlocid < PvPResultPlaceStartID && (IsStageEventType(p.type, STAGEEVENT_TYPE.SCROLLSTOPPER) || IsStageEventType(p.type, STAGEEVENT_TYPE.RECT_EFFECT))))
            {
                var waitLoading = ResourcesManager.GetInstance().characterDataloader.LoadCharacterAssetBundle(el.eventlocid, (int)AssetBundleDefine.ATTACHMENT_TYPE.STAGE_EVENT, 1, 0, b => { });
                while (waitLoading.MoveNext())
                {
                    yield return null;
                }
            }
            // Even after each loader has ended, the manager can still be busy, so this waits until
            // all bundles report done.
            while (!ResourcesManager.GetInstance().IsDoneLoadAllAssetBundle())
            {
                yield return null;
            }

            // One shared model is loaded here; every scroll stopper rectangle below is a new
            // instance of this same object.
            UnityEngine.Object loadedObject = ResourcesManager.GetInstance().LoadAllInOneTypeModel((int)AssetBundleDefine.ATTACHMENT_TYPE.STAGE_EVENT, 1, 0);

            // イベント情報を追加
            foreach (var el in ((IEnumerable<eventlocation>)m_eventLocations).Where(p => p.onstageid == stageID && p.eventlocid < PvPResultPlaceStartID && (IsStageEventType(p.type, STAGEEVENT_TYPE.SCROLLSTOPPER) || IsStageEventType(p.type, STAGEEVENT_TYPE.RECT_EFFECT))))
            {
                // エフェクト表示イベントならエフェクトだけ表示する
                if (IsStageEventType(el.type, STAGEEVENT_TYPE.RECT_EFFECT))
                {
                    // RECT_EFFECT entries get an effect and a RectInfo without a collider in m_eventRects.
                    var effectInfo = new BlockManager.RectInfo();
                    // This entry has no collider, so RunEventRects always skips it. Its gameObj is
                    // set only later, when the effect callback in CreateStageEffectForRectEffect
                    // runs.
                    effectInfo.eventID = el.eventlocid;
                    effectInfo.isActive = el.active;
                    m_eventRects.Add(effectInfo);
                    CreateStageEffectForRectEffect(el);
                    continue;
                }

                // Any other location that passed the filter is a scroll stopper and gets a
                // rectangle with a collider.
                var info = new BlockManager.RectInfo();
                info.eventID = el.eventlocid;
                info.isActive = el.active;

                // 初期化時は強制的にEVENT_TRIGGERIDを含めておく
                info.contains.Add(EVENT_TRIGGERID);
                info.gameObj = (GameObject)GameObject.Instantiate(loadedObject);
                if (info.gameObj != null)
                {
                    info.gameObj.name = "rect_" + el.eventlocid;

                    // Linearに変換が必要
                    info.gameObj.transform.position = NetworkManager.s2cVector(el.position);

                    // RunEventRects tests this collider's bounds; if the prefab has no BoxCollider
                    // the value is null and the rectangle is never tested.
                    info.collider = info.gameObj.GetComponent<BoxCollider>();

                    if (IsStageEventType(el.type, STAGEEVENT_TYPE.SCROLLSTOPPER))
                    {
                        // この処理でスクロールストッパーの展開が終了する
                        var scrollStoppers = info.gameObj.GetComponents<ScrollStopController>();
                        foreach (var ctrl in scrollStoppers)
                        {
                            // Each ScrollStopController on the instance gets the event location it
                            // belongs to.
                            ctrl.SetEventLocationInstance(el);
                        }
                    }

                    m_eventRects.Add(info);

                    if (IsStageEventType(el.type, STAGEEVENT_TYPE.BUSH))
                    {
                        Rigidbody rigidbody = null;
                        // イベント矩形内にある普通のBush用のタグに変更する
                        foreach (var obj in info.gameObj.transform)
                        {
                            var child = ((Transform)obj).gameObject;
                            if (child.tag == "EventRect")
                            {
                                child.tag = "Bush";
                                // 当たり判定消.
                                var boxCollider = child.GetComponent<BoxCollider>();
                                boxCollider.enabled = false;
                                // 草の透明化スクリプトを追加.
                                var bushEvent = child.AddComponent<BushEventController>();
                                // 当たり判定用のRigidBodyを草に追加（削除）.
                                rigidbody = child.AddComponent<Rigidbody>();
                                rigidbody.isKinematic = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 登録済みのイベント矩形を全て破棄.
        /// </summary>
        public void DestroyEventRects()
        {
            // Destroying a null gameObj, as with a RECT_EFFECT entry whose effect has not loaded,
            // is allowed by Unity; the list is then emptied.
            foreach (var info in m_eventRects)
            {
                UnityEngine.Object.Destroy(info.gameObj);
                info.gameObj = null;
            }
            m_eventRects.Clear();
        }

        /// <summary>
        /// Takes server event updates. EFFECT entries create an effect and never touch rectangles.
        /// Every other type switches the isActive of the matching rectangle and raises
        /// OnChangeEventRect. When isLoading is false and a scroll stopper turned off, one UI
        /// effect plays after the loop.
        /// </summary>
        public void ChangeEventState(eventlocation[] eventloc, bool isLoading)
        {
            Logger.Warning("UpdateEventLocation(" + eventloc.Length + "," + isLoading + ")");
            var isScrollEvented = false;

            foreach (var el in eventloc)
            {
                // 登録済みの情報を更新
                int index = m_eventLocations.FindIndex(obj => obj.eventlocid == el.eventlocid);
                // The stored entry is replaced before the type checks, so later filters in
                // CreateEventRects and CreatePole see the new state.
                if (index >= 0)
                {
                    m_eventLocations[index] = el;
                }

                if (IsStageEventType(el.type, STAGEEVENT_TYPE.EFFECT))
                {
                    // エフェクト表示処理
                    if (el.active)
                    {
                        // 生成通知きてない場合だけ生成する
                        CreateStageEventEffect(el.triggereventid, false, el.position, el.direction, (effect) =>
                        {
                            effect.SetActive(true);
                        });
                    }
                    continue;
                }
                else
                {
                    BlockManager.RectInfo rectInfo = m_eventRects.Find(obj => obj.eventID == el.eventlocid);
                    // Updates for locations that have no rectangle, such as poles or locations of
                    // another stage, stop here.
                    if (rectInfo == null)
                    {
                        continue;
                    }

                    rectInfo.isActive = el.active;

                    // デフォルトを動的に切り替え
                    if (IsStageEventType(el.type, STAGEEVENT_TYPE.SCROLLSTOPPER))
                    {
                        // Scroll stopper objects stay active either way; only the rectangle's
                        // isActive changes, and turning one off marks the UI effect.
                        if (el.active == false)
                        {
                            isScrollEvented = true;
                        }
                    }
                    else
                    {
                        if (rectInfo.gameObj != null)
                        {
                            // For other rectangles, including RECT_EFFECT entries whose effect has
                            // loaded, the scene object is shown or hidden.
                            rectInfo.gameObj.SetActive(el.active);
                        }
                    }

                    // イベント情報を切り替えた時のイベント
                    if (OnChangeEventRect != null)
                    {
                        OnChangeEventRect(rectInfo);
                    }
                }
            }

            // ドラマからのイベントで実行
            if (isScrollEvented && !isLoading)
            {
                // 展開されたらUI
                MonoInstance<UIEffectRoot>.GetInstance().Play(60002151, false);
            }
        }

        // アクションゲーム演出用に矩形イベントを実行
        public void RunEventRects(uint objID, GameObject gameobj)
        {
            foreach (var info in this.m_eventRects)
            {
                if (info.isActive == false)
                {
                    continue;
                }

                if (info.collider == null)
                {
                    continue;
                }

                // objを通知したオブジェクトの中心に近似座標をセット
                var tgtPos = new Vector3(gameobj.transform.position.x, info.collider.center.y, gameobj.transform.position.z);

                // ゲームオブジェクトがRectの中にあるか
                if (!info.collider.bounds.Contains(tgtPos))
                {
                    // Rectから出た.
                    info.contains.Remove(objID);
                    continue;
                }

                // 既に含んでいるか.
                if (info.contains.Exists((obj) => obj == objID) == true)
                {
                    continue;
                }

                Logger.Debug("Hit Rect!!! " + objID + " -> " + info.eventID);
                // サーバーにイベント矩形に触れたことを通知.
                var networkManager = Game.Manager.ManagerBase<NetworkManager>.GetInstance();
                if (networkManager != null && networkManager.GetSender() != null)
                {
					// The current stage id from ActionPartyManager is sent, not a stage id stored
					// in the rectangle.
					networkManager.GetSender().Sendrequest_eventrect_touch(Action.ActionPartyManager.GetInstance().CurrentStageID, objID, info.eventID);
                }

                // サーバーからNotifyが来るまでは同じイベント情報は送信しない。
                info.contains.Add(objID);
            }

            // Poles are checked on every call, even when no rectangle was hit.
            OnPoleUpdate();
        }
        /// <summary>
        /// Raised by ChangeEventState for each rectangle whose state it sets, after isActive and
        /// visibility are updated.
        /// </summary>
        public event Action<RectInfo> OnChangeEventRect;
        public class RectInfo
        {
            public uint eventID = 0;
            public GameObject gameObj;
            public GameObject dbgGameObj;
            public BoxCollider collider = null;
            public bool isActive = false;
            /// <summary>
            /// For poles this list holds one entry: the id of the event rectangle the pole follows.
            /// </summary>
            public List<uint> contains = new List<uint>();      // サーバーからNotifyが来る前提なので同時に複数回衝突の可能性があるのでサーバー通知済みの印
            public uint param = 0;
        };

        public BlockManager.RectInfo FindRectInfoFromGameObject(GameObject gameObject)
        {
            // Entries whose gameObj is null, such as RECT_EFFECT entries still loading, never
            // match.
            return m_eventRects.FirstOrDefault(x => x.gameObj != null && x.gameObj.Equals(gameObject));
        }

        /// <summary>
        /// Used by OnPoleUpdate to find the rectangle a pole follows; it returns null when no
        /// rectangle has that event id.
        /// </summary>
        private RectInfo GetEventRectInfo(uint id)
        {
            return m_eventRects.Find(obj => obj.eventID == id);
        }

        public void InitNpcInformation(uint stageid, npcinformation[] npcinfo)
        {
            var sd = GetStageData(stageid);
            // The stage's list is replaced with a copy of the array; the stage must already exist
            // in m_stages.
            sd.npc = npcinfo.ToList();
        }

        public void UpdateNpcInformation(uint stageid, npcinformation[] npcinfo)
        {
            var sd = GetStageData(stageid);

            // An NPC reported with 0 hp counts as gone. It is deleted below and left out of the
            // stored list.
            var exists = npcinfo.Where(arg => arg.baseinfo.hp != 0u).ToList();
            // An NPC that is in the stored list but not among the living entries of this update is
            // deleted. Example: stored {1,2,3} and update {2 hp 10, 3 hp 0, 4 hp 5} leave exists
            // {2,4}, delete 1 and 3, update 2 and load 4.
            var discardList = sd.npc.FindAll(obj => exists.Exists(exist => exist.objectid == obj.objectid) == false);
            foreach (var discard in discardList)
            {
                CharaManager.GetInstance().RequestDelete(discard.objectid);
            }

            GameMainObject go = GameMainObject.GetInstance();

            foreach (var ni in exists)
            {
                // 生成されているか取得
                var charaData = CharaManager.GetInstance().GetCharacterData(ni.objectid);
                if (charaData == null)
                {
                    go.StartCoroutine(ResourcesManager.GetInstance().characterDataloader.LoadCharacterAssetBundle(ni, (result) =>
                    {
                        // Another path may have created this character while its bundle was
                        // loading; that check stops a second copy.
                        if (CharaManager.GetInstance().GetCharacterData(ni.objectid) != null)
                        {
                            return;
                        }
                        // sd.npc is read only when the load finishes, and by then it is the exists
                        // list stored at the end of this method.
                        charaData = CreateStageNpc(ni, sd.npc, false);
                        CharaManager.GetInstance().SetMobLayer(charaData);
                    }));
                }
                else
                {
                    // Characters already in the scene only get their hp and status flags; their
                    // position is not changed here.
                    charaData.NowHp = (int)ni.baseinfo.hp;
                    charaData.AbnormalStatusFlags = ni.baseinfo.abnormal_status_flag;
                }
            }

            sd.npc = exists;
        }

        /// <summary>
        /// Returns null without creating anything when CharaManager has no instance, when the mob
        /// is a part, or when CreateBattleMob fails. Otherwise it places the character at its
        /// server position and tells BattleScene about some object types.
        /// </summary>
        BattleData CreateStageNpc(npcinformation ni, List<npcinformation> npc, bool isAdvent)
        {
            // インスタンスがない場合はロード済みの情報を保持しない
            // ロード済みの情報がない.
            if (CharaManager.GetInstance() == null)
            {
                return null;
            }

            var mobData = MobTableHelper.GetMobData(ni.masterid);
            // A masterid with no mob data is not treated as a part, so creation still goes ahead.
            var isPart = (mobData != null) ? (MobTableHelper.IsPart(mobData)) : (false);
            // 用途不明のためか、魔王パートとか格納されてないからnullでないかつPARTを除外する
            if (mobData != null)
            {
                if (isPart)
                    return null;
            }

            BattleData battleData = CharaManager.GetInstance().CreateBattleMob(ni, npc, isAdvent);
            if (battleData == null)
            {
                return null;
            }
            // The server position is passed by ref into ResetTransform.
            CharaManager.GetInstance().ResetTransform(battleData.gameObject, ref ni.baseinfo.position);
            // Object types 5 to 7 call OnPopStarMonster, 0x0a calls OnPopTower with the object,
            // and 0 calls OnPopNpc. Other types raise no event.
            switch (ni.objecttype)
            {
                case 0x05:
                case 0x06:
                case 0x07:
                    {
                        // イベント発生
                        BattleScene.GetInstance().OnPopStarMonster();
                    }
                    break;
                case 0x0a:
                    {
                        // イベント発生
                        BattleScene.GetInstance().OnPopTower(battleData.gameObject);
                    }
                    break;
                case 0x00:
                    {
                        // NPCポップアップ
                        BattleScene.GetInstance().OnPopNpc(battleData.gameObject);
                    }
                    break;
            }

            return battleData;
        }


        System.Collections.IEnumerator CreateNpc(uint stageid, Action<string> onError)
        {
            var sd = GetStageData(stageid);

            // 先にロードを開始しておく
            foreach (var ni in new List<npcinformation>(sd.npc))
            {
                var waitLoading = ResourcesManager.GetInstance().characterDataloader.LoadCharacterAssetBundle(ni, (result) =>
                {
                });

                // 終了するまでループさせる
                while (waitLoading.MoveNext())
                {
                    yield return null;
                }
            }

            // ロード中
            while (ResourcesManager.GetInstance().IsDoneLoadAllAssetBundle() == false)
            {
                yield return null;
            }

            var npcs = new List<npcinformation>(sd.npc);
            foreach (var ni in npcs)
            {
                // ここでキャラを実体化する
                if (CreateStageNpc(ni, npcs, false) == null)
                {
                    var mobData = MobTableHelper.GetMobData(ni.masterid);
                    var isPart = (mobData != null) ? (MobTableHelper.IsPart(mobData)) : (false);

                    if (isPart == false)
                    {
                        onError(("CreateNpc failed " + ni.masterid));
                        yield break;
                    }
                }

                // One character is created per frame.
                yield return null;
            }

            // These are NPCs that SetAiNpc saw before their characters existed; their AI goes in
            // now that they have been created.
            foreach (var npc in m_ai_npc)
            {
                var mobData = MobTableHelper.GetMobData(npc.masterid);
                if (mobData == null)
                {
                    // A missing mob entry stops the AI install for this NPC and for every NPC
                    // after it in m_ai_npc.
                    onError("MobData not found " + npc.masterid);
                    yield break;
                }
                CharaManager.GetInstance().InstallAI(npc, mobData.aiName, false);
            }
        }

        // 指定したステージにポップするNPC情報
        public void OnPopNpc(npcinformation[] npc)
        {
            // NPCs that appear in the middle of a battle are always added to the current party
            // stage, not to a stage passed in.
            var sd = GetStageData(Action.ActionPartyManager.GetInstance().CurrentStageID);
            if (sd == null)
            {
                return;
            }

            // バトルしてる場合はロードしてポップアップを考える
            sd.npc.AddRange(npc);

            foreach (var ni in npc)
            {
                _popNpc(ni, sd);
            }
        }

        /// <summary>
        /// Records an NPC whose bundle is still loading. SetAiNpc sets the flag when the AI arrives
        /// before the character exists.
        /// </summary>
        class NowloadingNpc
        {
            public npcinformation ni;
            public NowloadingNpc(npcinformation _ni) { ni = _ni; }
            public bool isRequestAIInstall = false;
        }

        List<NowloadingNpc> nowLoading = new List<NowloadingNpc>();

        /// <summary>
        /// Starts the bundle load at once and creates the NPC with isAdvent true in the callback.
        /// If SetAiNpc marked the entry in the meantime, the callback also installs the AI.
        /// </summary>
        private void _popNpc(npcinformation ni, StageData stageData)
        {
            nowLoading.Add(new NowloadingNpc(ni));
            GameMainObject go = GameMainObject.GetInstance();

            go.StartCoroutine(ResourcesManager.GetInstance().characterDataloader.LoadCharacterAssetBundle(ni, (result) =>
            {
                var charaData = CreateStageNpc(ni, stageData.npc, true);
                if (charaData == null)
                {
                    // nullの場合はキャラを生成できない理由がある
                    return;
                }
                CharaManager.GetInstance().SetMobLayer(charaData);

                // Entries are matched by objectid, so when two loads share an id, the first entry
                // found is the one used and removed.
                var nowste = nowLoading.Find(npc => npc.ni.objectid == ni.objectid);
                if (nowste != null)
                {
                    if (nowste.isRequestAIInstall)
                    {
                        if (charaData.mobData != null)
                        {
                            CharaManager.GetInstance().InstallAI(ni, charaData.mobData.aiName, false);
                        }
                    }

                    nowLoading.Remove(nowste);
                }
            }));
        }

        /// <summary>
        /// Holds the NPCs whose AI could not be installed yet because their characters did not
        /// exist; CreateNpc reads this list.
        /// </summary>
        List<npcinformation> m_ai_npc = new List<npcinformation>();

        /// <summary>
        /// Installs AI now for characters that already exist; the rest are kept in m_ai_npc. Any
        /// matching NPC that _popNpc is still loading is flagged so its load callback installs the
        /// AI.
        /// </summary>
        public void SetAiNpc(npcinformation[] npcinfo)
        {
            // The list is rebuilt on each call, so only the latest batch of waiting NPCs is kept.
            m_ai_npc.Clear();

            foreach (var npc in npcinfo)
            {
                if (CharaManager.GetInstance().IsExistCharacter(npc.objectid))
                {
                    var mobData = MobTableHelper.GetMobData(npc.masterid);
                    if (mobData == null)
                    {
                        // Characters without mob data get no AI and are not kept for a later
                        // install.
                        continue;
                    }

                    CharaManager.GetInstance().InstallAI(npc, mobData.aiName, false);
                }
                else
                {
                    m_ai_npc.Add(npc);
                    var nowste = nowLoading.Find(nnpc => nnpc.ni.objectid == npc.objectid);
                    if (nowste != null)
                    {
                        nowste.isRequestAIInstall = true;
                    }
                }
            }
        }

        /// <summary>
        /// オブジェクト初期化
        /// </summary>
        /// <param name="stageid"></param>
        /// <param name="objinfo"></param>
        public void InitObjectInformation(uint stageid, objectinformation[] objinfo)
        {
            var sd = GetStageData(stageid);
            // Replaces the stage's object list; nothing is created in the scene until
            // CreateObjects runs in InitStage.
            sd.objects.Clear();
            foreach (var obj in objinfo)
            {
                sd.objects.Add(obj);
            }
        }

        public void UpdateObjectInformation(uint stageid, objectinformation[] objinfo)
        {
            var sd = GetStageData(stageid);

            var exists = objinfo.ToList();
            // An object is missing from this update counts as gone.
            var discardList = sd.objects.FindAll(obj => exists.Exists(exist => exist.objectid == obj.objectid) == false);
            // Scene objects are matched only through HealItemController.ObjectId; the controller
            // is found under effectRoot.
            var controllers = effectRoot.GetComponentsInChildren<HealItemController>().ToList();
            foreach (var discard in discardList)
            {
                var controller = controllers.Find(obj => obj.ObjectId == discard.objectid);
                if (controller != null)
                {
                    UnityEngine.Object.Destroy(controller.gameObject);
                }
            }

            foreach (var obj in exists)
            {
                // Objects that already have a controller are skipped, so repeated updates do not
                // make duplicates.
                if (controllers.Exists(controller => controller.ObjectId == obj.objectid))
                {
                    continue;
                }

                CreateStageObject(effectRoot, obj);
            }

            // The update replaces the stage's stored list.
            sd.objects = exists;
        }

        System.Collections.IEnumerator CreateObjects(uint stageid)
        {
            var sd = GetStageData(stageid);

            var objects = new List<objectinformation>(sd.objects);
            foreach (var oi in objects)
            {
                CreateStageObject(effectRoot, oi);
                // One object is created per frame.
                yield return null;
            }
        }

        void CreateStageObject(EffectRootController effectRoot, objectinformation oi)
        {
            // Server objects have no item code or value; the id and the type come from the object
            // data.
            CreateDropItemEffect(effectRoot, 0, 0, oi.objectid, NetworkManager.s2cVector(oi.baseinfo.position), (dropitemtype)oi.objecttype);
        }

        /// <summary>
        /// Drops at the position of a local object; gold goes through DropGold and every other type
        /// is a single effect.
        /// </summary>
        public void DropItem(EffectRootController effectRoot, GameObject ctrlObject, private_drop_struct drop)
        {
            dropitemtype type = (dropitemtype)drop.itemtype;
            switch (type)
            {
                case dropitemtype.DROPITEM_GOLD:
                    DropGold(effectRoot, ctrlObject, drop);
                    break;
                case dropitemtype.DROPITEM_HEAL_ALLHP:   // ハート全回復
                case dropitemtype.DROPITEM_HEAL_LESSHP:   // 小回復
                case dropitemtype.DROPITEM_HEAL_MIDHP:    // 中回復
                case dropitemtype.DROPITEM_HEAL_BIGHP:    // 大回復
                case dropitemtype.DROPITEM_HEAL_MINMP:    // 小MP回復
                case dropitemtype.DROPITEM_HEAL_MIDMP:    // 中MP回復
                case dropitemtype.DROPITEM_HEAL_MAXMP:    // 大MP回復
                case dropitemtype.DROPITEM_BUFF_ATK :     // ATKバフ
                case dropitemtype.DROPITEM_BUFF_DEF:      // DEFバフ
                case dropitemtype.DROPITEM_DEBUFF_ATK:    // ATKデバフ
                case dropitemtype.DROPITEM_DEBUFF_DEF:    // DEFデバフ
                default:
                    CreateDropItemEffect(effectRoot, drop.itemcode, drop.value, 0, ctrlObject.transform.position, type);
                    break;
            }
        }
        void DropGold(EffectRootController effectRoot, GameObject ctrlObject, private_drop_struct drop)
        {
            int dropCount = 0;
            // The number of gold effects depends on the value: below 2 gives 1, 2 to 4 gives 2, 5
            // and up gives 5. Example: a value of 3 makes 2 effects, each with the full value 3.
            if (drop.value < 2)
            {
                dropCount = 1;
            }
            else if (drop.value < 5)
            {
                dropCount = 2;
            }
            else
            {
                dropCount = 5;
            }
            for (int i = 0; i < dropCount; i++)
            {
                CreateDropItemEffect(effectRoot, drop.itemcode, drop.value, 0, ctrlObject.transform.position, (dropitemtype)drop.itemtype);
            }
        }

        public void DropItem(EffectRootController effectRoot, public_drop_struct drop)
        {
            // Public drops have a server object id, so a heal or buff drop made here can later be
            // matched by UpdateObjectInformation.
            CreateDropItemEffect(effectRoot, 0, 0, drop.objectid, NetworkManager.s2cVector(drop.position), (dropitemtype)drop.itemtype);
        }

        /// <summary>
        /// Sets the position once the effect has loaded. Heal and buff types get zero rotation and
        /// a HealItemController that holds the type and the object id. Other types get a random yaw
        /// and a DropItemController.
        /// </summary>
        void CreateDropItemEffect(EffectRootController effectRoot, uint itemCode, uint value, uint objectid, Vector3 pos, dropitemtype itemtype)
        {
            CreateDropItemEffect(effectRoot, itemCode, itemtype, value, (dropObject) =>
            {
                dropObject.transform.position = pos;

                switch (itemtype)
                {
                    case dropitemtype.DROPITEM_HEAL_ALLHP:   // ハート全回復
                    case dropitemtype.DROPITEM_HEAL_LESSHP:   // 小回復
                    case dropitemtype.DROPITEM_HEAL_MIDHP:    // 中回復
                    case dropitemtype.DROPITEM_HEAL_BIGHP:    // 大回復
                    case dropitemtype.DROPITEM_HEAL_MINMP:    // 小MP回復
                    case dropitemtype.DROPITEM_HEAL_MIDMP:    // 中MP回復
                    case dropitemtype.DROPITEM_HEAL_MAXMP:    // 大MP回復
                    case dropitemtype.DROPITEM_BUFF_ATK:     // ATKバフ
                    case dropitemtype.DROPITEM_BUFF_DEF:      // DEFバフ
                    case dropitemtype.DROPITEM_DEBUFF_ATK:    // ATKデバフ
                    case dropitemtype.DROPITEM_DEBUFF_DEF:    // DEFデバフ
                        {
                            dropObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);

                            var healController = dropObject.AddComponent<HealItemController>();
                            healController.itemType = itemtype;
                            healController.ObjectId = objectid;
                        }
                        break;
                    default:
                        {
                            SplashDropItemRandomlyDirection(dropObject);
                            dropObject.AddComponent<DropItemController>();
                        }
                        break;
                }
            });
        }

        /// <summary>
        /// Looks up the effect id for the item and asks effectRoot to create that effect. OnResult
        /// runs only if a controller comes back, so a failed load creates and positions nothing.
        /// </summary>
        void CreateDropItemEffect(EffectRootController effectRoot, uint item_code, dropitemtype type, uint value, Action<GameObject> OnResult)
        {
            int effectId = GetDropItemEffectId(item_code, type, (int)value);

            var notify = new EffectLoadNotification(effectOwner);

            notify.OnResultController = (ctrl) =>
            {
                if (ctrl == null)
                {
                    return;
                }
                // Self destruct is turned off, so the drop stays in the scene until something
                // destroys it.
                ctrl.isSelfDestruct = false;
                OnResult(ctrl.gameObject);
            };
            effectRoot.CreateDropItemEffect(effectId, false, notify);
        }

        private class DropItemEffectData
        {
            dropitemtype type;
            int effectId;
        }

        void SplashDropItemRandomlyDirection(GameObject obj)
        {
            // The int overload of Random.Range leaves out the maximum, so the yaw is a whole
            // number from 0 to 359.
            var ang = UnityEngine.Random.Range(0, 360);
            obj.transform.rotation = Quaternion.Euler(0f, ang, 0f);
        }

        int GetDropItemEffectId(uint item_code, dropitemtype type, int value)
        {
            // The effect id comes from the drop entry stored for this type, using the item code,
            // the type and the value.
            return QuestDropItemModel.Get().DropItemDic[type].GetDropEffect((int)item_code, (int)type, (int)value);

        }


        /// <summary>
        /// ポールの生成.
        /// </summary>
        /// <param name="stageID"></param>
        /// <returns></returns>
        private System.Collections.IEnumerator CreatePole(uint stageID)
        {
            // Old poles are destroyed first, so calling InitStage again does not leave duplicates.
            DestroyPoles();
            yield return null;

            // The selection is kept in a list, so both passes below use the same locations.
            var selected = ((IEnumerable<eventlocation>)m_eventLocations).Where(p => p.onstageid == stageID && IsStageEventType(p.type, STAGEEVENT_TYPE.POLE)).ToList();
            foreach (var el in selected)
            {
                var waitLoading = ResourcesManager.GetInstance().characterDataloader.LoadCharacterAssetBundle(el.eventlocid, (int)AssetBundleDefine.ATTACHMENT_TYPE.POLE, 1, 0, b => { });
                while (waitLoading.MoveNext())
                {
                    yield return null;
                }
            }

            while (!ResourcesManager.GetInstance().IsDoneLoadAllAssetBundle())
            {
                yield return null;
            }

            UnityEngine.Object localObject = ResourcesManager.GetInstance().LoadAllInOneTypeModel((int)AssetBundleDefine.ATTACHMENT_TYPE.POLE, 1, 0);

            foreach (var el in selected)
            {
                var info = new RectInfo();
                info.eventID = el.eventlocid;
                info.isActive = el.active;
                // contains[0] holds the trigger event id, which OnPoleUpdate uses to find the
                // rectangle this pole follows.
                info.contains.Add(el.triggereventid);
                info.gameObj = (GameObject)GameObject.Instantiate(localObject);
                if (info.gameObj != null)
                {
                    info.gameObj.name = ("pole_" + el.eventlocid);
                    info.gameObj.transform.position = NetworkManager.s2cVector(el.position);
                    var pole = info.gameObj.GetComponent<MovePointPoleControl>();
                    if (pole != null)
                    {
                        // The pole starts in the state the server gave; after that OnPoleUpdate
                        // drives it.
                        pole.SwitchMovePoint(info.isActive);
                    }

                    m_poles.Add(info);
                }

                // One pole is created per frame.
                yield return null;
            }
        }

        /// <summary>
        /// ポール更新
        /// </summary>
        void OnPoleUpdate()
        {
            // Pole用の矩形を判定で使っているので連動でパーティクルを再生させる
            foreach (var pole in m_poles)
            {
                // Each pole is read at contains[0], which CreatePole always sets. A pole whose
                // rectangle is not found keeps its current state.
                var info = GetEventRectInfo(pole.contains[0]);
                if (info != null)
                {
                    if (pole.isActive != info.isActive)
                    {
                        var pc = pole.gameObj.GetComponent<MovePointPoleControl>();
                        if (pc != null)
                        {
                            // The pole's state changes only when the object has a
                            // MovePointPoleControl, so a pole without one is checked again on
                            // every call.
                            pole.isActive = info.isActive;
                            pc.SwitchMovePoint(pole.isActive);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 登録済みのポール情報を全て破棄.
        /// </summary>
        private void DestroyPoles()
        {
            foreach (var info in m_poles)
            {
                UnityEngine.Object.Destroy(info.gameObj);
                info.gameObj = null;
            }

            // Destroying a null gameObj is allowed by Unity; the list is then emptied.
            m_poles.Clear();
        }

        void CreateStageEffectForRectEffect(eventlocation el)
        {
            // The id is copied so that the callback can find the rectangle after loading, even if
            // the list has changed since.
            uint eventId = el.eventlocid;
            CreateStageEventEffect(el.triggereventid, true, el.position, el.direction, (effect) =>
            {
                var rectInfo = m_eventRects.Find(rect =>
                {
                    return (rect.eventID == eventId);
                });
                // The effect becomes the rectangle's scene object, so ChangeEventState and
                // DestroyEventRects act on it. It is shown only if the rectangle is active.
                rectInfo.gameObj = effect;
                rectInfo.gameObj.SetActive(rectInfo.isActive);
            });
        }

        /// <summary>
        /// Creates an effect under effectRoot at the server position, turned about y by the
        /// direction in degrees. OnCreateEnd runs only if the effect loads; a failed load only logs
        /// the id.
        /// </summary>
        void CreateStageEventEffect(uint id, bool isLoop, vector2_xz position, uint direction, Action<GameObject> OnCreateEnd)
        {
            var notify = new EffectLoadNotification(effectOwner);
            notify.OnResultGameObject = (effect) =>
            {
                if (effect != null)
                {
                    effect.transform.localPosition = NetworkManager.s2cVector(position);
                    // The direction value is used directly as the y angle in degrees.
                    effect.transform.localRotation = Quaternion.Euler(0, direction, 0);
                    OnCreateEnd(effect);
                }
                else
                {
                    Logger.Error("RECT_EFFECT effect not found! : " + id);
                }
            };
            effectRoot.CreateEffect((int)id, isLoop, notify);
        }
    }
}
