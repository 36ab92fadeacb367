/*
 * Shows PvP point-gain entries from the PvPPointLogModel queue in pooled rows that scroll upward.
 * One row is created per itemRoot slot, and the model's change event only sets whether entries are
 * waiting. Each frame with entries waiting, either capacity is reached and the second row's time
 * is cut, or, when no row is mid-open, one entry is dequeued into the recycled row at items[0],
 * opened, and rotated to the newest slot.
 */
using UnityEngine;

using System.Linq;

using Griffon.Models;
using Griffon.mission_protocol;

public class UIBattlePvPPointLog : GriffonBehaviour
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
	private UIBattlePvPPointLogItem[] items;
	private bool isExistLog;
	private int MaxDisplayCount;

	#region UnityMessage

	void Start()
	{
		// This keeps one slot spare for recycling. For example, 5 roots allow 4 visible rows.
		MaxDisplayCount = Mathf.Max(0, itemRoot.Length - 1);

		items = new UIBattlePvPPointLogItem[itemRoot.Length];

		for (int i = 0; i < items.Length; ++i)
		{
			var item = UIUtility.InstantiateGetComponent<UIBattlePvPPointLogItem>(itemParent, itemPrefab);
			item.name = "LogItem" + i;
			item.transform.localPosition = Vector3.zero;
			item.Close();
			items[i] = item;
		}

		var model = SingletonClass<Griffon.Models.Database>.GetInstance().GetModel<Griffon.Models.PvPPointLogModel>(
			Griffon.Models.PvPPointLogModel.ModelName);
		model.OnChange += CallbackPvPPointLogModel;

	}

	void OnDestroy()
	{
		var model = SingletonClass<Griffon.Models.Database>.GetInstance().GetModel<Griffon.Models.PvPPointLogModel>(
			Griffon.Models.PvPPointLogModel.ModelName);
		model.OnChange -= CallbackPvPPointLogModel;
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
				// This only ever lowers the time, to at most 2 s, so that row frees a place soon.
				item.RemainingTime = Mathf.Min(item.RemainingTime, MinDisplayTime);
			}
			// 最も古いログが表示中でない
			else if (!IsExistOpeningLog())
			{
				// モデルから先頭取り出し、表示
				var model = SingletonClass<Griffon.Models.Database>.GetInstance().GetModel<Griffon.Models.PvPPointLogModel>(
					Griffon.Models.PvPPointLogModel.ModelName);
				var item = items[0];
				// Dequeue happens only while the model flag says entries exist.
				item.SetPoint(model.Log.Dequeue());
				item.Open(MaxDisplayTime);
				// The flag is refreshed immediately after taking an entry.
				isExistLog = model.IsExistLog;
				ScrollLog();
			}
		}
	}

	void CallbackPvPPointLogModel(Griffon.Models.PvPPointLogModel model)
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
			// Shifting left moves the oldest row to the end. For example, [A,B,C,D] becomes
			// [B,C,D,A].
			items[i - 1] = items[i];
		}
		// 最古アイテムを初期化して最新位置にセット
		items[items.Length - 1] = removeItem;

		for (int i = 0; i < items.Length; ++i)
		{
			// 最古アイテムを最新位置にセット
			if (i == items.Length - 1)
			{
				// The recycled row is placed at the last root with no slide, since both tween ends
				// are the same.
				items[i].ResetPosition(itemRoot[i].transform.position);
			}
			else
			{
				// 1つ新しいログの位置まで移動させる
				var newLogObject = itemRoot[i + 1];
				// The remaining rows animate from the next root's position down into their own
				// root.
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
		// Rows that are opening or have time left both count toward capacity.
		return displayCount >= MaxDisplayCount;
	}

	// ログを表示中のアイテムがあるか
	private bool IsExistOpeningLog()
	{
		// 開放中のアイテムが1つでもあるか
		foreach (var data in items)
		{
			// A row still opening blocks the next dequeue, so entries appear one at a time.
			if (data.IsOpening)
			{
				return true;
			}
		}
		return false;
	}
}
