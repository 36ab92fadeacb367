/*
 * Tracks one stamp sheet per STAMP_TYPE: its rewards, achievement count, message and whether a
 * popup is due. UpdateStampSheet presses the stamp on the server, once per calendar day when asked
 * to check. IsRequesting blocks overlapping calls, and a successful press stores the result and
 * sets NeedNotify by comparing the new count with the previous one. StampSheetProcess is a
 * coroutine that waits for that update, opens the matching bonus window if needed, waits until it
 * closes and then clears NeedNotify. The query helpers find rewards by their 1-based Index
 * relative to AchievementCount and return null, -1 or 0 until a count has arrived.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using GriffonData;

namespace Griffon.Models
{
	/// <summary>
	/// スタンプシートのモデル
	/// </summary>
	public class StampSheetModel : System.IDisposable, IModel
	{
		public StampSheetModel()
		{
			RewardList = new List <StampRewardInfo>();
		}

		/// <summary>
		/// スタンプシートの内容が変更された時のイベント
		/// </summary>
		public event Action<StampSheetModel>	OnChange;

		/// <summary>
		/// スタンプのタイプ
		/// </summary>
		public STAMP_TYPE?						StampType { get; set; }

		/// <summary>
		/// スタンプの報酬一覧
		/// </summary>
		public List<StampRewardInfo>			RewardList { get; private set; }

		/// <summary>
		/// 最終回かどうか
		/// </summary>
		public bool IsLastDay { get; private set; }

		/// <summary>
		/// スタンプ達成回数
		/// </summary>
		public int? AchievementCount { get; private set; }

		/// <summary>
		/// スタンプを押した際のメッセージ
		/// </summary>
		public string Message { get; private set; }

		/// <summary>
		///　ログインボーナスのポップアップを表示する必要があるかどうか
		/// </summary>
		public bool	NeedNotify { get; private set; }

		/// <summary>
		/// レスポンスの受信待ちかどうか
		/// </summary>
		private bool IsRequesting { get; set; }

		/// <summary>
		/// リクエストを行った際の時間
		/// </summary>
		private DateTime timeCanBeRequested = DateTime.MinValue;

		/// <summary>
		/// 破棄時に呼ばれる処理
		/// </summary>
		public void Dispose ()
		{
			OnChange = null;
		}

		/// <summary>
		/// モデルの内容を変更した時に呼ぶ関数
		/// </summary>
		public void Refresh ()
		{
			if( OnChange != null )
			{
				this.OnChange (this);
			}
		}

		/// <summary>
		/// モデルの内容をセーブデータとして保存する時に呼ぶ関数
		/// </summary>
		public void Save ()
		{
		}

		/// <summary>
		/// モデルの内容をクリアする時に呼ぶ関数
		/// </summary>
		public void Reset ()
		{
			RewardList.Clear();
			// MinValue makes the next checked update count as a new day.
			this.timeCanBeRequested = DateTime.MinValue;
		}

		/// <summary>
		/// モデルの内容を更新する時に呼ぶ関数
		/// </summary>
		public void Request ()
		{
			Refresh ();
		}

		/// <summary>
		/// 今日日付が変わったかどうか
		/// </summary>
		private bool CheckDateChange()
		{
			var now = DateTime.Now;

			// Compares the day of year and the year of the last successful press with now.
			// MinValue is in year 1, so the first check after construction or Reset always counts
			// as changed.
			if (this.timeCanBeRequested.DayOfYear != now.DayOfYear) {
				return true;
			}

			if (this.timeCanBeRequested.Year != now.Year) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// ログインボーナスをサーバー側で収集した際のハンドル
		/// </summary>
		/// <param name="OnComplete">処理終了時の処理</param>
		/// <param name="OnError">エラー発生時に終了した際の処理</param>
		public void UpdateStampSheet(bool isCheck,Action OnComplete, Action OnError)
		{
			// When skipped, OnComplete runs at once and the server is not contacted.
			if (this.IsRequesting || (isCheck && !CheckDateChange()) ) {
				OnComplete();
				return;
			}
			this.IsRequesting = true;

			var api = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;

			var task =
				api
				.PressStampAsync((int)this.StampType)
				.OnComplete(t =>
				{
					// The guard is released first in both the completion and the error path, so a
					// later call can go through.
					IsRequesting = false;
					if (t.IsCompleted)
					{
						if (t.Result.AchievementCount.HasValue) {
							// A popup is due when there was no previous count or the count
							// changed: 3 then 4 gives true, 4 then 4 gives false.
							NeedNotify = ( !AchievementCount.HasValue || !( AchievementCount.Value == t.Result.AchievementCount.Value ) );
							Message	= t.Result.Message;
							IsLastDay = t.Result.LastDay;
							UpdateRewardList(t.Result.RewardInfos);
						} else {
							NeedNotify = false;
						}

						//タイマーを更新
						timeCanBeRequested = DateTime.Now;
						// ログイン回数を更新
						AchievementCount = t.Result.AchievementCount;
						// 処理完了
						CommunicationWaiting.CloseWnd();
					}else{
						NeedNotify = false;
					}
					// OnComplete runs whether or not the task completed, so the coroutine's wait
					// loop always ends.
					OnComplete();
				})
				.OnErrorAsOne(obj =>
				{
					IsRequesting = false;

					if (OnError != null)
					{
						OnError();
					}
				});

			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);

			CommunicationWaiting.OpenWnd();
		}

		private void UpdateRewardList(List<RewardInfo> list)
		{
			RewardList.Clear();
			int Max = list.Count;
			for (int i = 0; i < Max; i++) {
				// Rewards are numbered from 1 in server order, so Index lines up with
				// AchievementCount: the third reward gets Index 3.
				RewardList.Add (new StampRewardInfo (i + 1, list [i]));
			}
		}

		/// <summary>
		/// ログインボーナスの獲得処理、ダイアログ表示
		/// </summary>
		/// <param name="OnDisplayedNotice">処理実行後に発生する処理</param>
		public IEnumerator StampSheetProcess(Action OnDisplayedNotice)
		{
			var isUpdate = false;
			// With isCheck true the stamp is pressed only on a new day; the callback sets the
			// local flag that the loop polls on each resume.
			this.UpdateStampSheet(true,() => isUpdate = true, null);
			while( !isUpdate )
			{
				yield return null;
			}

			if (this.NeedNotify == false) {
				yield break;
			}

			UIStampSheet stamp_wnd = null;
			switch (this.StampType.Value) {
			case STAMP_TYPE.LOGIN:
				WindowManager.PerformedToCreateAndWindow<UILoginBonus> (wnd => {
					stamp_wnd = wnd;
					wnd.Open();
				}, Window.WindowIndex.LoginBonus);
				break;
			case STAMP_TYPE.ROOKIE_BONUS:
				WindowManager.PerformedToCreateAndWindow<UIRookieBonus> (wnd => {
					stamp_wnd = wnd;
					wnd.Open();
				}, Window.WindowIndex.RookieBonus);
				break;
			}

			// Waits until the window has been created and then until it has closed.
			while (stamp_wnd == null || stamp_wnd.IsOpen()) {
				yield return null;
			}

			if (OnDisplayedNotice != null) {
				OnDisplayedNotice();
			}
			NeedNotify = false;
			yield break;
		}

		public IEnumerator StampSheetProcess()
		{
			return StampSheetProcess (null);
		}

		public StampRewardInfo GetThisTimeStampResult()
		{
			if (IsValidSheet () == false) {
				return null;
			}
			// The reward whose Index equals the current count, which is the one just stamped; null
			// if none matches.
			return RewardList.Find (obj => obj.Index == AchievementCount.Value);
		}

		/// <summary>The list position of the stamp just got (RewardList order); -1 when none is.</summary>
		public int GetLastAchievementRewardIndex()
		{
			if (IsValidSheet () == false) {
				return -1;
			}
			return RewardList.FindIndex (obj => obj.Index == AchievementCount.Value);
		}

		public StampRewardInfo GetNextStampResult()
		{
			if (IsValidSheet () == false) {
				return null;
			}
			// The next reward is the one whose Index is the count plus one.
			var next = AchievementCount.Value + 1;
			return RewardList.Find (obj => obj.Index == next);
		}

		public StampRewardInfo GetPickupStampResult()
		{
			if (IsValidSheet () == false) {
				return null;
			}
			if (RewardList.Count <= 0) {
				return null;
			}

			// The last reward in server order.
			return RewardList [RewardList.Count-1];
		}

		public bool IsValidSheet()
		{
			return AchievementCount.HasValue;
		}

		public int GetNumberOfTimesToNeedForStampResult(StampRewardInfo target)
		{
			if (target == null) {
				return 0;
			}
			if (AchievementCount.HasValue == false) {
				return 0;
			}
			// Presses still needed: target Index 7 with count 4 gives 3, and rewards already
			// passed give a negative number.
			return target.Index - AchievementCount.Value;
		}

		public static string GetStampResultName(StampRewardInfo info)
		{
			// Equipment and stacked items take their names from the item tables, coin and rune
			// rewards format a string table entry with the count, and any other type gives an
			// empty string.
			switch (info.ItemType) {
			case ITEM_TYPE.EQUIPMENT:
				var ei = EquipmentItemTableHelper.GetEquipItem (info.Info.ItemCode.Value);
				return ei.name;
			case ITEM_TYPE.STACKED:
				var si = StackedItemTableHelper.GetStackItem (info.Info.ItemCode.Value);
				return si.name;
			case ITEM_TYPE.COIN_MULTI:
				return string.Format (StringTableHelper.GetStringData (
					67u,
					35u
					), info.Info.Count);

			case ITEM_TYPE.BLUE_RUNE:
				return string.Format (StringTableHelper.GetStringData (
					67u,
					36u
					), info.Info.Count);
			}
			return String.Empty;
		}

		/// <summary>
		/// インスタンスを取得する
		/// </summary>
		public static
		StampSheetModel Get(STAMP_TYPE type)
		{
			// Each type has its own key, so each type gets its own instance, and the type is
			// assigned only when the instance has none yet.
			var model = Database.GetInstance().GetModel<StampSheetModel>("StampSheet" + type.ToString ());
			if (model.StampType == null) {
				model.StampType = type;
			}
			return model;
		}

		/// <summary>
		/// スタンプ報酬情報クラス
		/// </summary>
		public class StampRewardInfo
		{
			/// <summary>
			/// 初期化
			/// </summary>
			public StampRewardInfo(int index, RewardInfo info)
			{
				this.Info = info;
				this.Index = index;
			}

			/// <summary>
			/// 報酬に関する情報
			/// </summary>
			public RewardInfo Info { get; set; }
			/// <summary>
			/// 報酬の種類
			/// </summary>
			public ITEM_TYPE ItemType{ get{ return (ITEM_TYPE)this.Info.ItemType;} }

			/// <summary>
			/// 何回目の報酬か
			/// </summary>
			public int Index { get; set; }

			/// <summary>
			/// アイコンに表示する数量
			/// </summary>
			public string GetCountText()
			{
				// Only stacked items show a count text.
				if (ItemType == ITEM_TYPE.STACKED) {
					return string.Format(StringTableHelper.GetStringData(
						5u,
						5u
					), Info.Count);
				}
				return string.Empty;
			}
		}
	}
}
