/*
 * Shows PvP kill-log entries from the PvPKillLogModel queue as a stack of pooled rows that
 * scrolls. Start creates one row per itemRoot slot, closes each one and subscribes to the model.
 * The change callback only records whether the queue holds entries. While entries exist, Update
 * does one of two things. If the visible count has reached capacity, it shortens the second row's
 * time. Otherwise, once no row is still playing its open animation, it dequeues one entry into
 * items[0], opens it and rotates the array so that row becomes the newest slot.
 */
using UnityEngine;

using System.Linq;

using Griffon.Models;
using Griffon.mission_protocol;

public class UIBattlePvPKillLog : GriffonBehaviour
{
	private const float MaxDisplayTime = 5.0f;
	private const float MinDisplayTime = 2.0f;

	[SerializeField]
	private GameObject itemPrefab;

	[SerializeField]
	private GameObject itemParent;

	// 表示箇所の座標
	[SerializeField]
	private GameObject[] itemRoot;

	// バトル画面上に表示しているログアイテム
	private UIBattlePvPKillLogItem[] items;
	private bool isExistLog;
	private int MaxDisplayCount;

	#region UnityMessage

	void Start()
	{
		// There is one row fewer visible than there are slots, and the spare slot is the one
		// recycled. For example, 4 roots give a capacity of 3.
		MaxDisplayCount = Mathf.Max(0, itemRoot.Length - 1);

		items = new UIBattlePvPKillLogItem[itemRoot.Length];

		for (int i = 0; i < items.Length; ++i)
		{
			var item = UIUtility.InstantiateGetComponent<UIBattlePvPKillLogItem>(itemParent, itemPrefab);
			item.name = "LogItem" + i;
			item.transform.localPosition = Vector3.zero;
			item.Close();
			items[i] = item;
		}

		var model = SingletonClass<Griffon.Models.Database>.GetInstance().GetModel<Griffon.Models.PvPKillLogModel>(
			Griffon.Models.PvPKillLogModel.ModelName);
		model.OnChange += CallbackPvPKillLogModel;

	}

	void OnDestroy()
	{
		var model = SingletonClass<Griffon.Models.Database>.GetInstance().GetModel<Griffon.Models.PvPKillLogModel>(
			Griffon.Models.PvPKillLogModel.ModelName);
		model.OnChange -= CallbackPvPKillLogModel;
	}

	void Update()
	{
		if (isExistLog)
		{
			// 画面上の最大表示数に達している
			if (IsFull())
			{
				// 2番目に古いログの残り表示時間を最小表示時間にする
				var item = items[1];
				// Mathf.Min can only shorten the time, never extend it. That row then closes after
				// at most 2 s, which frees room for the next entry.
				item.RemainingTime = Mathf.Min(item.RemainingTime, MinDisplayTime);
			}
			// 最も古いログが表示中でない
			else if (!IsExistOpeningLog())
			{
				// モデルから先頭取り出し、表示
				var model = SingletonClass<Griffon.Models.Database>.GetInstance().GetModel<Griffon.Models.PvPKillLogModel>(
					Griffon.Models.PvPKillLogModel.ModelName);
				var item = items[0];
				// isExistLog is only true while the model reports entries, so this Dequeue runs
				// only then.
				item.SetData(model.Log.Dequeue());
				item.Open(MaxDisplayTime);
				// The flag is read again right after dequeuing, so the next frame acts on the
				// queue as it now stands.
				isExistLog = model.IsExistLog;
				ScrollLog();
			}
		}
	}

	void CallbackPvPKillLogModel(Griffon.Models.PvPKillLogModel model)
	{
		// ログの有無が変化時
		isExistLog = model.IsExistLog;
	}

	#endregion UnityMessage

	// ログを上に移動する
	private void ScrollLog()
	{
		// 最古アイテム取り出し
		var removeItem = items[0];
		// アイテムを古いログ方向に入れ替える
		for (int i = 1; i < items.Length; ++i)
		{
			// This rotates the rows toward the oldest end. For example, [A,B,C] becomes [B,C,A],
			// so the just-opened row A lands in the newest slot.
			items[i - 1] = items[i];
		}
		// 最古アイテムを初期化して最新位置にセット
		items[items.Length - 1] = removeItem;

		for (int i = 0; i < items.Length; ++i)
		{
			// 最古アイテムを最新位置にセット
			if (i == items.Length - 1)
			{
				// from equals to here, so the newest row snaps into place without sliding.
				items[i].ResetPosition(itemRoot[i].transform.position);
			}
			else
			{
				// 1つ新しいログの位置まで移動させる
				var newLogObject = itemRoot[i + 1];
				// Each other row slides from the next slot's position into its own slot.
				items[i].MovePosition(newLogObject.transform.position, itemRoot[i].transform.position);
			}
		}
	}

	// 最大表示数に達しているか
	private bool IsFull()
	{
		int displayCount = 0;
		foreach (var data in items)
		{
			if (data.IsOpening || data.IsOpened)
			{
				displayCount++;
			}
		}
		// A row counts as visible while it is opening or still has time left.
		return displayCount >= MaxDisplayCount;
	}

	// ログを表示中のアイテムがあるか
	private bool IsExistOpeningLog()
	{
		// 開放中のアイテムが1つでもあるか
		foreach (var data in items)
		{
			// Only one row opens at a time, so the next dequeue waits until this open animation
			// ends.
			if (data.IsOpening)
			{
				return true;
			}
		}
		return false;
	}
}
