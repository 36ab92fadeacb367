/*
 * Holds feed lists keyed by filter type, creating each list lazily and fetching its entries from
 * the server with a per-list request interval. GetDicFeedModel maps a filter to a key, builds the
 * matching list subclass (gacha, new lobby/guild, or the standard user feed), sets its FilterType,
 * which fills RequestList with kind codes, then calls Initialize before caching it. RequestFeed
 * asks that list to fetch and raises OnFeedUpdate when it completes. Each subclass's Request
 * answers at once with its current entries while timeCanBeRequested is still in the future.
 * Fetched server records become FeedInfoModel entries that replace the list's previous contents.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// フィードモデル
	/// </summary>
	public class FeedModel : IDisposable, IModel
	{
		public FeedModel()
		{
			DicFeed = new Dictionary<string, FeedInfoListModel>();
		}

		/// <summary>
		/// Keyed by DicFeedKey, so there is at most one list per filter value.
		/// </summary>
		public Dictionary<string, FeedInfoListModel> DicFeed { get; private set; }

		/// <summary>
		/// OnChange is raised only by Refresh, while OnFeedUpdate is raised by RequestFeed whenever
		/// a list reports completion.
		/// </summary>
		public event System.Action<FeedModel> OnChange;
		public event System.Action<FeedInfoListModel> OnFeedUpdate;

		// リソース解放
		public void Dispose()
		{
			// Clears each list's entries, drops the lists and also detaches every event handler,
			// unlike Reset, which keeps subscribers.
			foreach (KeyValuePair<string, FeedInfoListModel> obj in DicFeed)
			{
				obj.Value.Dispose();
			}
			DicFeed.Clear();

			OnChange = null;
			OnFeedUpdate = null;
		}

		// モデルが更新された
		public void Refresh()
		{
			if (OnChange != null)
			{
				OnChange(this);
			}
		}

		public void Save()
		{
		}

		/// <summary>
		/// After this, GetDicFeedModel builds and initializes fresh list instances, so their
		/// request intervals start over from DateTime.MinValue.
		/// </summary>
		public void Reset()
		{
			foreach (KeyValuePair<string, FeedInfoListModel> obj in DicFeed)
			{
				obj.Value.Dispose();
				
			}
			DicFeed.Clear();
		}

		//----------
		public void RequestFeed(FeedFilterType type)
		{
			FeedInfoListModel sender = GetDicFeedModel(type);
			// While the list is inside its interval, the completion callback runs synchronously,
			// so OnFeedUpdate fires before RequestFeed returns; the error callback is empty, so a
			// failed fetch raises no event.
			sender.Request((FeedInfoListModel obj) =>
			{
				if (OnFeedUpdate != null)
				{
					OnFeedUpdate(obj);
				}
			}, () =>
			{
			});
		}

		public FeedInfoListModel GetDicFeedModel(FeedFilterType type)
		{
			string key = DicFeedKey(type);
			FeedInfoListModel model = null;
			if (!DicFeed.TryGetValue(key, out model))
			{
				switch (type)
				{
					case FeedFilterType.Gacha:
						model = new GachaFeedInfoListModel();
						break;
					case FeedFilterType.NewLobby:
					case FeedFilterType.NewGuild:
						model = new NewFeedInfoListModel();
						break;
					// All and every other filter not named above get the standard user feed list.
					default:
						model = new UserFeedInfoListModel();
						break;
				}
				// FilterType must be set before Initialize: the setter rebuilds RequestList, and
				// NewFeedInfoListModel.Initialize builds its preferences key from FilterType.
				model.FilterType = type;
				model.Initialize();
				DicFeed.Add(key, model);
			}
			return model;
		}

		/// <summary>
		/// Searches the lists in dictionary enumeration order and returns the first entry with a
		/// matching id, or null if no list has one.
		/// </summary>
		public FeedInfoModel GetInfo(int id)
		{
			FeedInfoModel model = null;
			foreach (KeyValuePair<string, FeedInfoListModel> obj in DicFeed)
			{
				model = obj.Value.GetInfo(id);
				if (model != null)
				{
					break;
				}
			}
			return model;
		}

		public string DicFeedKey(FeedFilterType type)
		{
			// The argument is already a string, so the result is "Feed_" plus the enum name, e.g.
			// Pvp gives "Feed_Pvp".
			return string.Format("Feed_{0:s}" ,type.ToString());
		}

		static public FeedModel Get()
		{
			// Returns the shared instance that the Database registry holds under the name "Feed".
			return SingletonClass<Database>.GetInstance().GetModel<FeedModel>("Feed");
		}

		/// <summary>
		/// The gacha filter yields only its own label, and any other filter yields the eight
		/// standard filters; SortedList orders entries by enum value, not by the order of
		/// type_list.
		/// </summary>
		static public SortedList<FeedFilterType, string> GetFeedFilterList(FeedFilterType filter_type)
		{
			SortedList<FeedFilterType, string> sorted_list = new SortedList<FeedFilterType, string>();
			var type_list = new List<FeedFilterType>(){FeedFilterType.Gacha};
		switch(filter_type){
			case FeedFilterType.Gacha:
				type_list = new List<FeedFilterType>(){FeedFilterType.Gacha};
				break;
			default:
				type_list = new List<FeedFilterType>() {
					FeedFilterType.All
					,FeedFilterType.Management
					,FeedFilterType.Pvp
					,FeedFilterType.Guild
					,FeedFilterType.Item
					,FeedFilterType.BulletinBoard
					,FeedFilterType.Chat
					,FeedFilterType.Quest
				};
				break;
		}
			foreach (var type in type_list)
			{
				// The string id is 10000 plus the filter's enum value, so a filter whose value is
				// 2 looks up id 10002.
				uint string_id = 10000 + (uint)type;
				sorted_list.Add(type, StringTableHelper.GetStringData(GLOBAL.DATA_TYPE.FEED_TEXT, string_id));
			}
			return sorted_list;
		}
	}

	public class GachaFeedInfo{
		public int Id { get; set; }

		public string  Message { get; set; }

		public int? SenderUserId { get; private set; }

		public int  MasterItemCode { get; set; }

		public int CreatedAt { get; set; }

		public GachaFeedInfo(){

		}
	}

	/// <summary>
	/// フィードモデル：フィード情報
	/// </summary>
	public class FeedInfoModel
	{
		/// <summary>
		/// Shared by all instances; it supplies the format string for gacha history messages.
		/// </summary>
		static StringDataCache gachaMessageFormat = new StringDataCache(60, 20000);

		public FeedInfoModel()
		{
			
			
		}
		public int Id { get; private set; }

		public FEED_KIND? Kind { get; private set; }

		public string Message { get; private set; }

		public int? SenderUserId { get; private set; }

		public int? SenderGuildId { get; private set; }

		public int? MasterItemCode { get; private set; }

		public DateTime FeedTime { get; private set; }

		public FeedIconType? IconType { get; private set; }

		public int? Priority { get; private set; }

		/// <summary>
		/// FeedInfoを反映。ShardLotinfo
		/// </summary>
		/// <param name="info"></param>
		public void UpdateFeedInfo(FeedInfo info)
		{
			Id = info.Id;
			Kind = (FEED_KIND)info.Kind;
			Message = Database.ConvSVString(info.Message);
			MasterItemCode = info.MasterItemCode;
			SenderUserId = info.SenderUserId;
			SenderGuildId = info.SenderGuildId;
			// CreatedAt is Unix time, which is converted and shown in local time.
			FeedTime = UnixTime.Convert(info.CreatedAt).ToLocalTime();

			// Cleared first so that an icon from an earlier update cannot remain when no branch
			// below matches.
			IconType = null;
			Priority = info.Priority;
			if (MasterItemCode != null)
			{
				IconType = FeedIconType.Item;
			}
			else if (SenderUserId != null)
			{
				IconType = FeedIconType.User;
			}
			else if (Kind == FEED_KIND.QUEST_APPEARED)
			{
				IconType = FeedIconType.Boss;
			}
		}

		/// <summary>
		/// Turns a gacha history record into a feed entry with no kind or sender. The icon is
		/// always Item, and Priority is left untouched.
		/// </summary>
		public void UpdateFeedInfo(SharedLotHistory info)
		{
			Id = info.Id;
			FeedTime = UnixTime.Convert(info.CreatedAt).ToLocalTime();
			Kind = null;
			// The user name fills {0} of the cached format and the item name fills {1}.
			Message = string.Format(
				gachaMessageFormat.Text,
				info.UserName,
				info.ItemName);
			MasterItemCode = info.ItemCode;
			SenderUserId = null;
			SenderGuildId = null;
			IconType = FeedIconType.Item;
		}
	}

	/// <summary>
	/// フィードモデル：フィード情報リスト
	/// </summary>
	public abstract class FeedInfoListModel : IDisposable
	{
		public FeedInfoListModel()
		{
			// Created here so that GetInfo, Dispose and UpdateList never see a null list.
			FeedList = new List<FeedInfoModel>();
		}
		public List<FeedInfoModel> FeedList { get; protected set; }

		private FeedFilterType filterType;
		public FeedFilterType FilterType
		{
			get { return this.filterType; }
			// Every assignment rebuilds RequestList, so the kind filter always matches the current
			// FilterType.
			set { this.filterType = value; UpdateRequestList(); }
		}

		/// <summary>
		/// リクエストするタイプのリスト
		/// </summary>
		/// <value>The request list.</value>
		public List<int?> RequestList { get; protected set; }
		/// <summary>
		/// ギルドメンバー情報を取る必要があるかどうか
		/// </summary>
		/// <value><c>true</c> if need guild member; otherwise, <c>false</c>.</value>
		public bool NeedGuildMember { get; protected set; }

		/// <summary>
		/// リクエストするIdを更新。
		/// </summary>
		private void UpdateRequestList()
		{
			// All and any unlisted filter leave RequestList null, so no kind list is passed to the
			// standard feed request.
			switch (filterType)
			{
				case FeedFilterType.All:
					RequestList = null;
					break;
				case FeedFilterType.Management:
					RequestList = new List<int?>() { (int)FEED_KIND.GM, (int)FEED_KIND.BONUS, (int)FEED_KIND.SYSTEM };
					break;
				case FeedFilterType.Pvp:
					RequestList = new List<int?>() { (int)FEED_KIND.PLAYER_ARENA_2VS2 };
					break;
				case FeedFilterType.Guild:
					RequestList = new List<int?>() { (int)FEED_KIND.GUILD };
					break;
				case FeedFilterType.Item:
					RequestList = new List<int?>() { (int)FEED_KIND.LOT };
					break;
				case FeedFilterType.BulletinBoard:
					RequestList = new List<int?>() { (int)FEED_KIND.FLAG };
					break;
				case FeedFilterType.Chat:
					RequestList = new List<int?>() { (int)FEED_KIND.FLAG };
					break;
				case FeedFilterType.Quest:
					RequestList = new List<int?>() { (int)FEED_KIND.QUEST_APPEARED };
					break;
				default:
					RequestList = null;
					break;
			}

		}

		/// <summary>
		/// リクエストのインターバル
		/// </summary>
		protected DateTime timeCanBeRequested = DateTime.MinValue;

		/// <summary>
		/// モデルを初期化する
		/// </summary>
		public virtual void Initialize()
		{
		}

		/// <summary>
		/// モデルの情報をサーバから取得する
		/// </summary>
		/// <param name="OnComplete">On complete.</param>
		/// <param name="OnError">On error.</param>
		public abstract void Request(Action<FeedInfoListModel> OnComplete, Action OnError);

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			// Only the entries are cleared; RequestList and the request interval stay as they are.
			FeedList.Clear();
		}

		/// <summary>
		/// Feed情報を取得。
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public FeedInfoModel GetInfo(int id)
		{
			// Returns the first entry whose Id matches, or null.
			return FeedList.Find((FeedInfoModel obj) =>
			{
				return (obj.Id == id);
			});
		}

		/// <summary>
		/// Feedクエスト、ガチャ用による更新より優先的に取得。
		/// </summary>
		public void ResetRequestTime()
		{
			// Setting MinValue makes the next Request go to the server regardless of the interval.
			this.timeCanBeRequested = DateTime.MinValue;
		}
	}

	/// <summary>
	/// フィードモデル：フィード情報リスト：Griffon標準
	/// </summary>
	public class UserFeedInfoListModel : FeedInfoListModel
	{
		public UserFeedInfoListModel()
		{

		}

		/// <summary>
		/// モデルの情報をサーバから取得する
		/// </summary>
		/// <param name="OnComplete">On complete.</param>
		/// <param name="OnError">On error.</param>
		public override void Request(Action<FeedInfoListModel> OnComplete, Action OnError)
		{
			// Inside the interval, completes immediately with the current entries and makes no
			// network call.
			if (timeCanBeRequested > DateTime.Now)
			{
				if (OnComplete != null)
				{
					OnComplete(this);
				}
				return;
			}
			// The interval is set before the task starts, so a failed request also blocks another
			// fetch until the interval has passed.
			timeCanBeRequested = DateTime.Now;
			timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_UserFeed);

			var task = NetworkManager.GetInstance().Web.Interface.GetFeedInfosAsync(RequestList)
				.OnComplete((t) =>
				{
					if (t.IsCompleted)
					{
						UpdateList(t.Result.FeedInfos);
						if (OnComplete != null)
						{
							OnComplete(this);
						}
					}
				})
				.OnErrorAsOne((t) =>
				{
					if (OnError != null)
					{
						OnError();
					}
				}
				);
			NetworkManager.GetInstance().Web.StartTask(task);
		}

		/// <summary>
		/// 取得したコンバートを宗家情報を反映。
		/// </summary>
		/// <param name="list"></param>
		private void UpdateList(List<FeedInfo> list)
		{
			// The fetched records replace the list rather than merge into it, and NeedGuildMember
			// is recomputed from scratch.
			FeedList.Clear();
			NeedGuildMember = false;
			foreach (var x in list)
			{
				var info = new FeedInfoModel();
				info.UpdateFeedInfo(x);

				int? sender_id = info.SenderUserId;
				// Because a null int? also compares as != 0, the flag is set for every entry
				// except one whose sender id is exactly 0.
				if (sender_id != 0 || sender_id == null)
				{
					NeedGuildMember = true;
				}
				FeedList.Add(info);
			}
		}
	}
	/// <summary>
	/// Gacha draw history list, fetched from the shared lot history and ignoring RequestList.
	/// </summary>
	public class GachaFeedInfoListModel : FeedInfoListModel
	{
		public GachaFeedInfoListModel()
		{

		}

		/// <summary>
		/// モデルの情報をサーバから取得する
		/// </summary>
		/// <param name="OnComplete">On complete.</param>
		/// <param name="OnError">On error.</param>
		public override void Request(Action<FeedInfoListModel> OnComplete, Action OnError)
		{
			if (timeCanBeRequested > DateTime.Now)
			{
				if (OnComplete != null)
				{
					OnComplete(this);
				}
				return;
			}
			timeCanBeRequested = DateTime.Now;
			timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_GachaFeed);

			var task = NetworkManager.GetInstance().Web.Interface.GetSharedLotHistoryAsync()
				.OnComplete((t) =>
				{
					if (t.IsCompleted)
					{
						UpdateList(t.Result.SharedLotHistories);
						if (OnComplete != null)
						{
							OnComplete(this);
						}
					}
				})
				.OnErrorAsOne((t) =>
				{
					if (OnError != null)
					{
						OnError();
					}
				}
				);
			NetworkManager.GetInstance().Web.StartTask(task);
		}

		/// <summary>
		/// 取得したコンバートを宗家情報を反映。
		/// </summary>
		/// <param name="list"></param>
		private void UpdateList(List<Solleren.Griffon.Network.SharedLotHistory> list)
		{
			// Gacha entries always have a null SenderUserId, so NeedGuildMember ends up true
			// whenever this list is non-empty.
			FeedList.Clear();
			NeedGuildMember = false;
			foreach (var x in list)
			{
				var info = new FeedInfoModel();
				info.UpdateFeedInfo(x);

				int? sender_id = info.SenderUserId;
				if (sender_id != 0 || sender_id == null)
				{
					NeedGuildMember = true;
				}
				FeedList.Add(info);
			}
		}
	}

	/// <summary>
	/// フィードモデル：フィード情報リスト：詳細
	/// </summary>
	public class NewFeedInfoListModel : FeedInfoListModel
	{
		public NewFeedInfoListModel()
		{

		}

		/// <summary>
		/// 履歴の更新情報
		/// </summary>
		public DateTime? UpdateAt { get; protected set; }

		/// <summary>
		/// Returns UpdateAt as Unix seconds cast to int, or null when no fetch has been stored yet;
		/// this value is passed to the lobby and guild requests.
		/// </summary>
		private int? GetUpdateTicks()
		{
			if (UpdateAt != null)
			{
				return (int)UnixTime.DateTime2UnixTime(UpdateAt.Value);
			}
			return null;
		}

		/// <summary>
		/// Records the current UTC time and saves its Ticks under the filter-specific key, so
		/// Initialize can restore it in a later session.
		/// </summary>
		private void UpdateTicks()
		{
			UpdateAt = DateTime.UtcNow;
			WorldPlayerPrefs.SetString(GetPlayerPrefsKey(), UpdateAt.Value.Ticks.ToString());
		}

		private string GetPlayerPrefsKey()
		{
			// For example, NewLobby gives the key "NewLobbyTicks"; this is why FilterType must be
			// set before it is used.
			return FilterType.ToString() + "Ticks";
		}

		public override void Initialize()
		{
			// A missing or empty saved value leaves UpdateAt null, so the first request sends
			// null.
			string ticks = WorldPlayerPrefs.GetString(GetPlayerPrefsKey());
			if (!string.IsNullOrEmpty(ticks))
			{
				UpdateAt = new DateTime(System.Convert.ToInt64(ticks));
			}
		}

		/// <summary>
		///  モデルの情報をサーバから取得する
		/// </summary>
		/// <param name="OnComplete">On complete.</param>
		/// <param name="OnError">On error.</param>
		public override void Request(Action<FeedInfoListModel> OnComplete, Action OnError)
		{
			if (timeCanBeRequested > DateTime.Now)
			{
				if (OnComplete != null)
				{
					OnComplete(this);
				}
				return;
			}
			timeCanBeRequested = DateTime.Now;
			timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_NewFeed);

			var task = NetworkManager.GetInstance().Web.Interface;
			Solleren.IteratorTasks.Task req = null;
			// Adapts the plain error callback to the exception-list signature that OnErrorAsOne
			// expects; it is also called directly for unsupported filters.
			var OnError2 = new Action<System.Collections.Generic.IEnumerable<Exception>>((obj) =>
			{
				if (OnError != null)
				{
					OnError();
				}
			});

			switch (FilterType)
			{
				case FeedFilterType.NewLobby:
					req = task.GetNewLobbyFeedInfosAsync(GetUpdateTicks())
						.OnComplete((t) =>
						{
							if (t.IsCompleted)
							{
								UpdateList(t.Result.FeedInfos);
								if (OnComplete != null)
								{
									OnComplete(this);
								}
							}
						})
						.OnErrorAsOne(OnError2);
					break;
				case FeedFilterType.NewGuild:
					req = task.GetNewGuildFeedInfosAsync(GetUpdateTicks())
						.OnComplete((t) =>
						{
							if (t.IsCompleted)
							{
								UpdateList(t.Result.FeedInfos);
								if (OnComplete != null)
								{
									OnComplete(this);
								}
							}
						})
						.OnErrorAsOne(OnError2);
					break;
				default:
					// Any filter other than NewLobby or NewGuild reports an error and starts no
					// task, even though the interval has already been advanced.
					OnError2(null);
					return;
			}
			NetworkManager.GetInstance().Web.StartTask(req);
		}

		/// <summary>
		/// 取得したコンバートを宗家情報を反映。
		/// </summary>
		/// <param name="list"></param>
		private void UpdateList(List<FeedInfo> list)
		{
			// The time is stamped only after the list has been applied, so the next request sends
			// the time of this successful fetch; NeedGuildMember is not touched here.
			FeedList.Clear();
			foreach (var x in list)
			{
				var info = new FeedInfoModel();
				info.UpdateFeedInfo(x);
				FeedList.Add(info);
			}
			UpdateTicks();
		}
	}
}
