/*
 * Keeps a small list of skill actions that can each be fired once within a time limit, looked up
 * by a numeric ID. Adding an action raises OnValid with its ID, and popping it returns its data,
 * raises OnInvalid and removes it. Each frame, Update raises OnInvalid for entries whose deadline
 * has passed and then drops them. An action therefore leaves the list either by being popped or by
 * expiring, with OnInvalid raised in both cases. Both callbacks are invoked directly, so they need
 * to be assigned before any action is added.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 複数スキルを次々に発射するための充填機構
/// </summary>
public class MultipleSkillControl : MonoBehaviour
{
    /// <summary>処理が有効になった際に呼ばれます。</summary>
    public Action<uint> OnValid;

    /// <summary>処理が無効になった際に呼ばれます。</summary>
    public Action<uint> OnInvalid;

    /// <summary>削除条件用述語</summary>
    private static readonly Predicate<IMultipleSkillAction> isInvalidPredicate =
        new Predicate<IMultipleSkillAction>((IMultipleSkillAction item) => { return item.IsInvalid(); });

    /// <summary>複数のSkillActionDataを処理します</summary>
    private List<IMultipleSkillAction> list = new List<IMultipleSkillAction>(4);

    /// <summary>
    /// 指定した時間内のみ、指定したスキルアクションが使用できるように登録します
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="skillActionData">スキルアクションデータ</param>
    /// <param name="timeLimit">制限時間(秒)</param>
    public void AddTimeLimitMultipleSkillAction(uint id, GriffonData.SKILL_ACTION_DATA skillActionData, float timeLimit)
    {
        //重複登録チェック
        if (list.Exists(new Predicate<IMultipleSkillAction>((IMultipleSkillAction item) => { return item.IsEqual(id); })))
        {
            // A second request for an ID that is still listed is logged and ignored, so the first
            // entry keeps its deadline and OnValid is not raised again.
            Logger.Error("MultipleSkillControl : duplicate request error : " + id);
            return;
        }

        //追加
        list.Add(new TimeLimitMultipleSkillAction(id, skillActionData, timeLimit));

        //有効になったら通知
        OnValid(id);
    }

    /// <summary>
    /// 指定したスキルアクションを取得し、待ち行列から削除します。
    /// </summary>
    /// <param name="id">ID</param>
    /// <returns>見つからない場合は null を返します。</returns>
    public GriffonData.SKILL_ACTION_DATA PopSkillAction(uint id)
    {
        //条件を満たす要素を取得
        var item = list.Find(new Predicate<IMultipleSkillAction>((IMultipleSkillAction foo) => { return foo.IsEqual(id); }));
        if (item == null)
        {
            // Null also covers an ID that was already popped or was removed by Update after
            // expiring.
            return null;
        }

        //データを確保
        var result = item.SkillActionData;

        //無効になったことを通知
        OnInvalid(item.Id);

        //削除
        list.Remove(item);

        return result;
    }

    /// <summary>
    /// 指定したIDのスキルアクションが登録されているかチェックする
    /// </summary>
    /// <param name="id">ID</param>
    /// <returns>登録されている場合は true を返す</returns>
    public bool IsActiveSkillAction(uint id)
    {
        // An entry whose deadline has passed still counts as active until the next Update removes
        // it.
        return list.Exists(new Predicate<IMultipleSkillAction>((IMultipleSkillAction foo) => { return foo.IsEqual(id); }));
    }

    /**************************************************************************
     * MonoBehaviour
     **************************************************************************/
    /// <summary>
    /// 毎フレーム更新
    /// </summary>
    private void Update()
    {
        //無効かチェックする
        list.ForEach(new Action<IMultipleSkillAction>((IMultipleSkillAction item) => { if (item.IsInvalid()) { OnInvalid(item.Id); } }));

        //無効の要素を全て削除
        list.RemoveAll(isInvalidPredicate);
    }

    /// <summary>全処理に適用する内部インターフェイス</summary>
    private interface IMultipleSkillAction
    {
        /// <summary>
        /// Used for duplicate checks, lookups and as the argument of both callbacks.
        /// </summary>
        uint Id { get; }
        GriffonData.SKILL_ACTION_DATA SkillActionData { get; }
        bool IsEqual(uint _id);
		/// <summary>
		/// Update polls this every frame to decide which entries to report and remove.
		/// </summary>
		bool IsInvalid();
    }

    /// <summary>TimeLimit用</summary>
    private class TimeLimitMultipleSkillAction : IMultipleSkillAction
    {
        public TimeLimitMultipleSkillAction(uint _id, GriffonData.SKILL_ACTION_DATA _skillActionData, float _timeLimit)
        {
            Id = _id;
            SkillActionData = _skillActionData;
            // The deadline uses wall-clock time, so it keeps running regardless of Unity's time
            // scale. For example, an entry added at time T with a limit of 3 expires once the
            // clock passes T+3 seconds.
            TimeLimit = DateTime.Now;
            TimeLimit = TimeLimit.AddSeconds(_timeLimit);
        }

        public uint Id { get; private set; }
        public GriffonData.SKILL_ACTION_DATA SkillActionData { get; private set; }
        private DateTime TimeLimit { get; set; }

        public bool IsEqual(uint _id)
        {
            return Id == _id;
        }

        public bool IsInvalid()
        {
            // The comparison is strict, so an entry is still valid at exactly its deadline.
            return TimeLimit < DateTime.Now;
        }
    }

}
