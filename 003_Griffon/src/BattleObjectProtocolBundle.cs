/*
 * Collects battle network messages raised by game objects (hate, damage, added and removed
 * abnormal conditions, normal and charge moves) and sends them to the server in batches. Static
 * entry points look up the bundle owned by the running BattleScene or ChatRoomScene and drop the
 * call when neither exists; instance methods then merge the data into per-object dictionaries or
 * lists. Hate is flushed once per second through InvokeRepeating, damage and conditions every
 * Update, and moves in LateUpdate, after the frame's Update calls. The hate, damage and condition
 * flushes clear their buffers even when no sender is available. Queuing an add and a removal of
 * the same condition for one object cancels the earlier pending entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Game.Manager;
using UnityEngine;
using Griffon.mission_protocol;
using Griffon.Lorlavik;

using static AIBase;
using DAMAGE_DATA = GriffonData.DAMAGE_DATA;

/// <summary>
/// 通知サーバーにバトルオブジェクトのプロトコルを溜め込むクラス
/// バトルオブジェクトが持つメソッドから、サーバーが求める時間粒度で送信する役割を持ちます。
/// </summary>
public class BattleObjectProtocolBundle : MonoBehaviour
{
    // 状態異常のリスト 使いまわしが目的なのでClearしながら、都度中身を詰め替える
    private List<condition_status_struct> m_conditionStatusStructList = new List<condition_status_struct>(64);

    // ヘイトリスト<ID, ヘイト>
    private Dictionary<uint, List<HateData>> hateBundle = new Dictionary<uint, List<HateData>>();

    // ダメージリスト<ID, ダメージタプル>
    private Dictionary<uint, List<DAMAGE_DATA>> damageList = new Dictionary<uint, List<DAMAGE_DATA>>();

    // 状態追加異常リスト<自分のID, プロトコル>
    private Dictionary<uint, List<battle_condition_struct>> addAbnormalConditionList = new Dictionary<uint, List<battle_condition_struct>>();

    // 状態解除異常リスト<自分のID, プロトコル>
    private Dictionary<uint, List<battle_condition_struct>> subAbnormalConditionList = new Dictionary<uint, List<battle_condition_struct>>();

    /// <summary>
    /// 移動プロトコルリスト
    /// </summary>
    public NetworkDataList<move_struct> moveprotocols = new NetworkDataList<move_struct>(1024u);

    /// <summary>
    /// チャージ移動プロトコルリスト
    /// </summary>
    public List<charge_move_struct> chargemoveprotocols = new List<charge_move_struct>();

    /// <summary>
    /// 開始時
    /// </summary>
    void Start()
    {
        // 1秒に一回までのヘイトを送信
        InvokeRepeating("SendHate", 0.1f, 1.0f);
    }

    /// <summary>
    /// 毎フレーム
    /// </summary>
    void Update()
    {
        // Damage goes first, then additions, then removals; each flush empties its own buffer, so
        // data queued later in this frame waits for the next Update.
        SendDamage();

        SendAddAbnormalCondition();
        SendSubAbnormalCondition();
    }

    /// <summary>
    /// フレーム内更新処理が終わったあと
    /// </summary>
    void LateUpdate()
    {
        // Runs in LateUpdate so moves queued during this frame's Update calls go out in the same
        // frame.
        SendMove();
    }

    /// <summary>
    /// シーンにセットしているプロトコルバンドル
    /// </summary>
    private static BattleObjectProtocolBundle ActiveProtocolBundle
    {
        // BattleScene is checked first, so if both scenes have instances the battle scene's bundle
        // wins.
        get
        {
            // バトルシーンが動いていたら
            if (MonoInstance<BattleScene>.GetInstance() != null)
            {
                return MonoInstance<BattleScene>.GetInstance().battleObjectProtocolBandle;
            }
            // チャットルームシーンが動いていたら
            else if (MonoInstance<ChatRoomScene>.GetInstance() != null)
            {
                return MonoInstance<ChatRoomScene>.GetInstance().battleObjectProtocolBandle;
            }

            // どちらのシーンも動いていなければ、null
            return null;
        }
    }

    /// <summary>
    /// アクティブなプロトコルバンドルがあれば、引数がデリゲートを実行します。
    /// </summary>
    /// <param name="OnSend">アクティブなプロトコルバンドルに行う処理</param>
    private static void SendProtocol(Action<BattleObjectProtocolBundle> OnSend)
    {
        // Read once into a local so the scene lookup happens a single time per call.
        var battleObjectProtocolBundle = ActiveProtocolBundle;

        if (battleObjectProtocolBundle == null)
        {
            // With no active scene the data is discarded, not buffered for later.
            return;
        }

        OnSend(battleObjectProtocolBundle);
    }

    /// <summary>
    /// ヘイトの値を更新する
    /// </summary>
    /// <param name="objectid">ヘイトホルダ</param>
    /// <param name="holdHates">ヘイトのリスト</param>
    public static void UpdateHate(uint objectid, List<HateData> holdHates)
    {
        // The lambda captures objectid and holdHates; the list is read when _UpdateHate runs,
        // which is inside this same call.
        SendProtocol((obj) => obj._UpdateHate(objectid, holdHates));
    }

    /// <summary>
    /// ヘイトの値を更新する
    /// 変化の無いヘイトを省いて登録し直します。
    /// </summary>
    /// <param name="holdHates">ヘイトのリスト</param>
    private void _UpdateHate(uint objectid, List<HateData> holdHates)
    {
        // 変化があるヘイト
        IEnumerable<HateData> changeHate = holdHates.Where((HateData element) =>
        {
            // Only entries flagged as changed are sent; the Where is lazy and is enumerated again
            // by each later use of changeHate.
            return element.IsChange;
        });

        // Linear scan; a miss returns the default pair (key 0, null list), which the next check
        // uses to detect an unregistered holder.
        var hate = hateBundle.FirstOrDefault((obj) => obj.Key == objectid);

        // 登録済みのエンティティならヘイトを追加
        if (!hate.Equals(default(KeyValuePair<uint, List<HateData>>)))
        {
            List<HateData> bundleHate = hate.Value;

            // キーのマージ
            foreach (var newHate in changeHate)
            {
                var h = newHate;
                // Matches by target object id; example: holder 5 already holds target 7 with
                // static hate 10, and a new changed entry for target 7 with 12 updates that entry
                // to 12, while an unchanged entry for target 9 was filtered out above.
                var oldHate = bundleHate.Find((obj) => obj.objectid == h.objectid);

                // 存在すれば古い値を上書き
                if (oldHate != null)
                {
                    // Overwrites the fields of the entry already held in the bundle, so the latest
                    // value per target wins until the next send.
                    oldHate.staticHate = h.staticHate;
                    oldHate.volatilizeHate = h.volatilizeHate;
                }
                else
                {
                    bundleHate.Add(h);
                }
            }
        }
        // 新規ならリスト追加
        else
        {
            // Count() enumerates the filtered sequence once for sizing, and ToList enumerates it
            // again for the copy.
            List<HateData> newHate = new List<HateData>(changeHate.Count());
            newHate.AddRange(changeHate.ToList());
            // Even an empty changed list is registered, so the holder still appears in the next
            // send with zero hate values.
            hateBundle.Add(objectid, newHate);
        }
    }

    /// <summary>
    /// ヘイトの値を送信し終わる
    /// </summary>
    private void SendHate()
    {
        // ヘイトが一件もなければ終了
        if (hateBundle.Count == 0)
        {
            // Runs every second from InvokeRepeating, so an empty bundle is the common case.
            return;
        }

        // オフライン中なら何もしない
        if (Game.Manager.ManagerBase<NetworkManager>.GetInstance() == null ||
            Game.Manager.ManagerBase<NetworkManager>.GetInstance().GetSender() == null)
        {
            // Without a network manager or sender the buffered hate is discarded so it does not
            // pile up while offline.
            hateBundle.Clear();
            return;
        }

        // One hate_struct per holder; array elements are structs, so fields are assigned in place
        // by index.
        hate_struct[] a_hates = new hate_struct[hateBundle.Count];

        int i = 0;
        foreach (var pair in hateBundle)
        {
            a_hates[i].objectid = pair.Key;
            List<HateData> hate = pair.Value;

            // One hatevalue_struct per buffered target of this holder.
            hatevalue_struct[] hatevalues = new hatevalue_struct[hate.Count()];
            for (int j = 0; j < hate.Count(); j++)
            {
                HateData data = hate.ElementAt(j);
                hatevalues[j].objectid = data.objectid;
                // Both hate values are cast to int for the wire format.
                hatevalues[j].static_hate = (int)data.staticHate;
                hatevalues[j].volatiliy_hate = (int)data.volatilizeHate;
            }

            a_hates[i].hates = hatevalues;

            ++i;
        }

        // Sent through SenderCL, unlike damage and conditions, which call GetSender directly.
        NetworkManager.SenderCL((obj) => obj.Sendupdate_hate(a_hates));
        // Cleared after sending so each target's hate is reported again only after it changes.
        hateBundle.Clear();
    }

    /// <summary>
    /// ダメージ
    /// </summary>
    /// <param name="damageData">ダメージ情報</param>
    public static void UpdateDamage(DAMAGE_DATA damageData)
    {
        // Damage is keyed by the attacker's UID, not the target's.
        SendProtocol((obj) => obj._UpdateDamage(damageData.attackerUID, damageData));
    }

    /// <summary>
    /// ダメージ
    /// </summary>
    /// <param name="objectId">エンティティID</param>
    /// <param name="damageData">ダメージ情報</param>
    public void _UpdateDamage(uint objectId, DAMAGE_DATA damageData)
    {
        // Same linear lookup as the hate path; the default pair marks an attacker not seen since
        // the last send.
        var tuple = damageList.FirstOrDefault((arg) => arg.Key == objectId);

        // 登録済みのエンティティなら追加
        if (!tuple.Equals(default(KeyValuePair<uint, List<DAMAGE_DATA>>)))
        {
            // Every hit is kept, so several hits by one attacker in a frame are all sent.
            tuple.Value.Add(damageData);
        }
        // 新規ならリスト追加
        else
        {
            List<DAMAGE_DATA> damageDataList = new List<DAMAGE_DATA>();
            damageDataList.Add(damageData);
            damageList.Add(objectId, damageDataList);
        }
    }

    /// <summary>
    /// ダメージ
    /// </summary>
    private void SendDamage()
    {
        // ダメージがなければ終了
        if (damageList.Count == 0)
        {
            // Runs every frame, so an empty buffer returns at once.
            return;
        }

        NetworkManager networkManager = ManagerBase<NetworkManager>.GetInstance();

        if (networkManager == null ||
            networkManager.GetSender() == null)
        {
            // Offline damage is dropped instead of being sent on reconnect.
            damageList.Clear();
            return;
        }

        // Counts all hits across attackers so the attack array can be allocated once.
        int attackCount = 0;
        foreach (var list in damageList)
        {
            attackCount += list.Value.Count;
        }

        attack_param_struct[] attacks = new attack_param_struct[attackCount];

        int arrayCounter = 0;
        // The angle is measured from this bundle's own GameObject position, not from the attacker.
        Transform objectTransform = gameObject.transform;
        foreach (var list in damageList)
        {
            foreach (DAMAGE_DATA attackData in list.Value)
            {
                // Vector from this object to the hit point, used for a yaw angle.
                Vector3 dir = attackData.damagePosition - objectTransform.position;
                // Near-zero vectors get angle 0 because normalizing them is unstable; example: a
                // hit point one unit along +x gives a LookRotation yaw of 90 degrees.
                float directionY = dir.sqrMagnitude < 1e-05f ?
                                    0 :
                                    Quaternion.LookRotation(dir.normalized).eulerAngles.y;
                // The yaw is cast to uint, so the fractional part of the angle is truncated before
                // it is packed with the position.
                vector2_xz_direction directionData = NetworkManager.c2sVectorDirection(attackData.damagePosition, (uint)directionY);

                // objectid holds the attacker UID, the dictionary key, while targetobjectid holds
                // the hit target.
                attacks[arrayCounter].objectid = list.Key;
                attacks[arrayCounter].skillid = attackData.skillID;
                attacks[arrayCounter].skillactionid = attackData.skillActionData.id;
                attacks[arrayCounter].position = directionData;
                attacks[arrayCounter].targetobjectid = attackData.targetUID;
                attacks[arrayCounter].damage = attackData.damageArray;
                // Conditions are sent as an empty array here; condition changes go through the
                // separate add and remove messages.
                attacks[arrayCounter].conditions = new battle_condition_struct[0];

                ++arrayCounter;
            }
        }

        // All attacks buffered this frame go out in one Sendattack call.
        networkManager.GetSender().Sendattack(attacks);
        damageList.Clear();
    }

    /// <summary>
    /// 状態異常を追加した時に呼ばれる
    /// </summary>
    /// <param name="objectId">パラメータID</param>
    /// <param name="abnormalConditions">状態異常条件</param>
    public static void AddAbnormalCondition(uint objectId, List<battle_condition_struct> abnormalConditions)
    {
        // Queues an added condition; any pending removal of the same condition is dropped inside
        // _UpdateAddAbnormalCondition.
        SendProtocol((obj) => obj._UpdateAddAbnormalCondition(objectId, abnormalConditions));
    }

    /// <summary>
    /// 状態異常追加の通知をセットする
    /// </summary>
    /// <param name="abnormalConditions">発動状態異常情報</param>
    private void _UpdateAddAbnormalCondition(uint objectId, List<battle_condition_struct> abnormalConditions)
    {
        var chk = addAbnormalConditionList.FirstOrDefault((arg) => arg.Key == objectId);

        // 登録済みのエンティティなら追加
        if (!chk.Equals(default(KeyValuePair<uint, List<battle_condition_struct>>)))
        {
            foreach (battle_condition_struct cond in abnormalConditions)
            {
                var oldCond = chk.Value.FirstOrDefault((obj) => obj.master_condtion_id == cond.master_condtion_id);

                // 存在しないならリストに追加
                if (!oldCond.Equals(default(condition_status_struct)))
                {
                    chk.Value.Add(cond);
                }
                // 存在すれば古い値を上書き
                else
                {
                    oldCond.time = cond.time;
                }
            }
        }
        // 新規ならリスト追加
        else
        {
            // First additions for this object since the last send are copied into a new list, so
            // later changes to the caller's list do not affect the buffer.
            List<battle_condition_struct> battleConditionStructList = new List<battle_condition_struct>(abnormalConditions.Count);
            battleConditionStructList.AddRange(abnormalConditions);

            addAbnormalConditionList.Add(objectId, battleConditionStructList);
        }

        // 残り時間などの理由で存在する状態異常削除
        removeSubAbnormalCondition(objectId, abnormalConditions);
    }

    /// <summary>
    /// 状態異常を追加から解除した時に呼ばれる
    /// </summary>
    /// <param name="objectId">パラメータID</param>
    /// <param name="subAbnormalConditions">状態異常条件</param>
    private void removeAddCondition(uint objectId, List<battle_condition_struct> subAbnormalConditions)
    {
        // Called when a condition is removed, to cancel an addition still waiting to be sent.
        var chk = addAbnormalConditionList.FirstOrDefault((arg) => arg.Key == objectId);

        // 発動済みのエンティティなら削除
        if (!chk.Equals(default(KeyValuePair<uint, List<battle_condition_struct>>)))
        {
            foreach (battle_condition_struct cond in subAbnormalConditions)
            {
                // Matches by master_condtion_id, so every pending addition of that condition for
                // this object is removed.
                chk.Value.RemoveAll((obj) => obj.master_condtion_id == cond.master_condtion_id);
            }

            // 通知を送る予定が無くなったらエンティティ情報ごと削除
            if (chk.Value.Count == 0)
            {
                // Removing the empty entry keeps the dictionary count check in
                // SendAddAbnormalCondition accurate, so no empty message is sent; example: add
                // poison then remove poison in one frame leaves only the removal to send.
                addAbnormalConditionList.Remove(chk.Key);
            }
        }
    }

    /// <summary>
    /// 状態異常を追加した時に呼ばれる
    /// </summary>
    private void SendAddAbnormalCondition()
    {
        // 状態異常がなければ終了
        if (addAbnormalConditionList.Count == 0)
        {
            return;
        }

        // オフライン中なら何もしない
        NetworkManager networkManager = ManagerBase<NetworkManager>.GetInstance();
        if (networkManager == null ||
            networkManager.GetSender() == null)
        {
            // Offline additions are dropped, as with damage.
            addAbnormalConditionList.Clear();
            return;
        }

        // Fills the shared reused list with one condition_status_struct per object.
        SetConditionStatusStructList(addAbnormalConditionList);

        // ToArray copies the reused list, so clearing it later does not affect the array passed to
        // the sender.
        networkManager.GetSender().update_condition(m_conditionStatusStructList.ToArray());

        addAbnormalConditionList.Clear();
    }

    /// <summary>
    /// 状態異常を追加から解除した時に呼ばれる
    /// </summary>
    /// <param name="objectId">パラメータID</param>
    /// <param name="abnormalConditions">状態異常条件</param>
    public static void SubAbnormalCondition(uint objectId, List<battle_condition_struct> abnormalConditions)
    {
        // Queues a removed condition; any pending addition of the same condition is dropped inside
        // _UpdateSubAbnormalCondition.
        SendProtocol((obj) => obj._UpdateSubAbnormalCondition(objectId, abnormalConditions));
    }

    /// <summary>
    /// 状態異常解除の通知をセットする
    /// </summary>
    /// <param name="abnormalConditions">発動状態異常情報</param>
    private void _UpdateSubAbnormalCondition(uint objectId, List<battle_condition_struct> abnormalConditions)
    {
        var chk = subAbnormalConditionList.FirstOrDefault((arg) => arg.Key == objectId);

        // 登録済みのエンティティなら追加
        if (!chk.Equals(default(KeyValuePair<uint, List<battle_condition_struct>>)))
        {
            foreach (battle_condition_struct cond in abnormalConditions)
            {
                var oldCond = chk.Value.FirstOrDefault((obj) => obj.master_condtion_id == cond.master_condtion_id);

                // 存在しないならリストに追加
                if (!oldCond.Equals(default(condition_status_struct)))
                {
                    chk.Value.Add(cond);
                }
                // 存在すれば古い値を上書き
                else
                {
                    oldCond.time = cond.time;
                }
            }
        }
        // 新規ならリスト追加
        else
        {
            // First removals for this object since the last send are copied into a new list.
            List<battle_condition_struct> battleConditionStructList = new List<battle_condition_struct>(abnormalConditions.Count);
            battleConditionStructList.AddRange(abnormalConditions);

            subAbnormalConditionList.Add(objectId, battleConditionStructList);
        }

        // 同時に発動してしまった状態異常はキャンセル
        removeAddCondition(objectId, abnormalConditions);
    }

    /// <summary>
    /// 状態異常を追加した時に呼ばれる
    /// </summary>
    /// <param name="objectId">パラメータID</param>
    /// <param name="subAbnormalConditions">状態異常条件</param>
    private void removeSubAbnormalCondition(uint objectId, List<battle_condition_struct> subAbnormalConditions)
    {
        // Called after an addition, to cancel a removal still waiting to be sent for the same
        // condition.
        var chk = subAbnormalConditionList.FirstOrDefault((arg) => arg.Key == objectId);

        // 発動済みのエンティティなら削除
        if (!chk.Equals(default(KeyValuePair<uint, List<battle_condition_struct>>)))
        {
            foreach (battle_condition_struct cond in subAbnormalConditions)
            {
                chk.Value.RemoveAll((obj) => obj.master_condtion_id == cond.master_condtion_id);
            }

            // 通知を送る予定が無くなったらエンティティ情報ごと削除
            if (chk.Value.Count == 0)
            {
                // Drops the object once it has no pending removals, so the count check in
                // SendSubAbnormalCondition sees only real work.
                subAbnormalConditionList.Remove(chk.Key);
            }
        }
    }

    /// <summary>
    /// 状態異常解除済みの時に呼ばれる
    /// </summary>
    private void SendSubAbnormalCondition()
    {
        // 状態異常がなければ終了
        if (subAbnormalConditionList.Count == 0)
        {
            return;
        }

        // オフライン中なら何もしない
        NetworkManager networkManager = ManagerBase<NetworkManager>.GetInstance();
        if (networkManager == null ||
            networkManager.GetSender() == null)
        {
            // Offline removals are dropped, as with additions.
            subAbnormalConditionList.Clear();
            return;
        }

        // Overwrites the shared list that the add flush filled earlier in the same Update.
        SetConditionStatusStructList(subAbnormalConditionList);

        networkManager.GetSender().sub_condition(m_conditionStatusStructList.ToArray());

        subAbnormalConditionList.Clear();
    }

    /// <summary>
    /// 状態異常リストから状態異常構造体を生成する。(使いまわし対応)
    /// 内部処理として使用
    /// </summary>
    /// <param name="battleConditionStructList">状態異常リスト</param>
    private void SetConditionStatusStructList(Dictionary<uint, List<battle_condition_struct>> battleConditionStructList)
    {
        // The list is reused between flushes; clearing first keeps entries from the previous call
        // out of this one.
        m_conditionStatusStructList.Clear();

        foreach (var battleConditionData in battleConditionStructList)
        {
            condition_status_struct conditionStatusStruct;
            conditionStatusStruct.objectid = battleConditionData.Key;
            // Each object's conditions are copied into a new array, so clearing the dictionary
            // afterwards does not change the message.
            conditionStatusStruct.conditions = battleConditionData.Value.ToArray();

            m_conditionStatusStructList.Add(conditionStatusStruct);
        }
    }
    
    /// <summary>
    /// 通常移動の通知
    /// </summary>
    /// <param name="moveData">移動情報</param>
    public static void UpdateNormalMove(move_struct moveData)
    {
        SendProtocol((obj) => obj._UpdateNormalMove(moveData));
    }

    /// <summary>
    /// 通常移動がされていることをセットする。
    /// </summary>
    /// <param name="moveData">移動情報</param>
    private void _UpdateNormalMove(move_struct moveData)
    {
        // Moves are appended without merging, so every move in the frame is sent in order.
        moveprotocols.Add(moveData);
    }

    /// <summary>
    /// チャージ移動の通知
    /// </summary>
    /// <param name="chargeMoveData">チャージ移動情報</param>
    public static void UpdateChargeMove(charge_move_struct chargeMoveData)
    {
        SendProtocol((obj) => obj._UpdateChargeMove(chargeMoveData));
    }

    /// <summary>
    /// チャージ移動がされていることをセットする。
    /// </summary>
    /// <param name="chargeMoveData">チャージ移動情報</param>
    private void _UpdateChargeMove(charge_move_struct chargeMoveData)
    {
        // Charge moves are buffered the same way but in a plain List.
        chargemoveprotocols.Add(chargeMoveData);
    }

    /// <summary>
    /// 移動
    /// </summary>
    private void SendMove()
    {
        // The buffers are cleared inside the SenderCL callback, so they are emptied only when that
        // callback runs.
        NetworkManager.SenderCL((sender) =>
        {
            if (moveprotocols.Count != 0)
            {
                // The backing array is passed with Count, so only the first Count entries are
                // meant to be sent.
                sender.Sendmove(moveprotocols.GetArray(), moveprotocols.Count);
            }
            moveprotocols.Clear();

            if (chargemoveprotocols.Count != 0)
            {
                // Charge moves go out in their own message, after normal moves.
                sender.Sendcharge_move(chargemoveprotocols.ToArray());
            }
            chargemoveprotocols.Clear();
        });
    }
}
