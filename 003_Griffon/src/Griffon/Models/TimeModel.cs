/*
 * Timing models for battles, each looked up by name in the Database singleton. BattleTime turns a
 * server start and end into GameTime and derives elapsed and remaining time against GameTime.Now.
 * BattleTimeLimit holds one quest timer whose meaning depends on its type. The static
 * OnRecvQuestTimeCounter routes each server message to the main or shared instance, which stores
 * the bounds, tracks extensions and raises OnChange. SharedMonsterCampaignTimeModel fetches the
 * campaign period over the web API and caches it for a set interval. RequestAndWait lets a
 * coroutine wait until that fetch ends.
 */
using System;
using UnityEngine;
using Game.Manager;
using GriffonData;
using Solleren.IteratorTasks;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	public class BattleTime : System.IDisposable, IModel
	{
		public static BattleTime LengthOfGame
		{
			get
			{
				return SingletonClass<Database>.GetInstance().GetModel<BattleTime>("LengthOfGame");
			}
		}

		public event Action<BattleTime> OnChange;

		public void Dispose()
		{

		}

		/// <summary>
		/// Until Setup runs, both bounds are the converted server time 0.
		/// </summary>
		GameTime startTime = GameTime.ConvertFromServer(0);
		GameTime endTime = GameTime.ConvertFromServer(0);

		/// <summary>
		/// 経過時間取得.
		/// </summary>
		/// <value>The now elapsed time.</value>
		public TimeSpan NowElapsedTime
		{
			get
			{
				// Before the start time, elapsed time is zero rather than negative.
				if (IsStarted)
					return GameTime.Now - startTime;
				return new TimeSpan(0);
			}
		}

		public TimeSpan NowRemainingTime
		{
			get
			{
				// Clamped to zero once endTime is reached. For example, end at 10:05 and now at
				// 10:03 gives two minutes.
				if (!IsTimeover)
					return endTime - GameTime.Now;
				return new TimeSpan(0);
			}
		}

		public bool IsStarted
		{
			get
			{
				return (GameTime.Now >= startTime);
			}
		}
		public bool IsTimeover
		{
			get
			{
				return (endTime <= GameTime.Now);
			}
		}

		bool _isSvTimeover;
		/// <summary>
		/// This server-reported flag is separate from the local clock check in IsTimeover. Every
		/// assignment raises OnChange, even when the value is unchanged.
		/// </summary>
		public bool IsSvTimeover
		{
			get
			{
				return _isSvTimeover;
			}
			set
			{
				_isSvTimeover = value;
				Refresh();
			}
		}

		/// <summary>
		/// セットアップ.
		/// </summary>
		/// <param name="svStart">Sv start.</param>
		/// <param name="svEnd">Sv end.</param>
		public void Setup(ulong svStart, ulong svEnd)
		{
			// Both setup methods clear the server flag, and that raises OnChange.
			startTime = GameTime.ConvertFromServer(svStart);
			endTime = GameTime.ConvertFromServer(svEnd);
			IsSvTimeover = false;
		}

		public void SetupEndTime(ulong svEnd)
		{
			// Start is local now, so elapsed time counts from this call.
			startTime = GameTime.Now;
			endTime = GameTime.ConvertFromServer(svEnd);
			IsSvTimeover = false;
		}

		/// <summary>
		/// イベント発行
		/// </summary>
		public void Refresh()
		{
			if (OnChange != null) OnChange(this);
		}

		/// <summary>
		/// セーブ.
		/// </summary>
		public void Save()
		{
		}

		/// <summary>
		/// リセット.
		/// </summary>
		public void Reset()
		{
		}
	}

	public class BattleTimeLimit : System.IDisposable, IModel
	{
		public static BattleTimeLimit LimitOfGame
		{
			get
			{
				return SingletonClass<Database>.GetInstance().GetModel<BattleTimeLimit>("LimitOfGame");
			}
		}

		public static BattleTimeLimit ShardLimitOfGame
		{
			get
			{
				return SingletonClass<Database>.GetInstance().GetModel<BattleTimeLimit>("ShardLimitOfGame");
			}
		}

		public event Action<BattleTimeLimit> OnChange;

		public void Dispose()
		{

		}

		GameTime timeLimitStart = GameTime.ConvertFromServer(0);
		GameTime timeLimitEnd = GameTime.ConvertFromServer(0);

		/// <summary>
		/// 制限時間取得.
		/// </summary>
		public TimeSpan GetTimeLimit()
		{
			// Begin types count up from timeLimitStart, and end and extension types count down to
			// timeLimitEnd. Outside those ranges, and for TIME_NONE, the result is zero. For
			// example, TIME_END with an end 60 seconds away returns 60 seconds.
			GameTime now = GameTime.Now;
			switch (TimeLimitType)
			{
				case mission_protocol.quest_timer_type.TIME_BEGIN:
				case mission_protocol.quest_timer_type.SHARD_TIME_BEGIN:
				case mission_protocol.quest_timer_type.QUEST_TIME_BEGIN:
					{
						if (now >= timeLimitStart)
						{
							return now - timeLimitStart;
						}
					}
					break;
				case mission_protocol.quest_timer_type.TIME_END:
				case mission_protocol.quest_timer_type.TIME_EXTENSION:
				case mission_protocol.quest_timer_type.SHARD_TIME_END:
					{
						if (now < timeLimitEnd)
						{
							return timeLimitEnd - now;
						}
					}
					break;
				default:
					break;
			}

			return new TimeSpan(0);
		}

		/// <summary>
		/// クエストタイマークリア.
		/// </summary>
		public static void ClearQuestTimeCounter()
		{
			// TIME_NONE makes the router reset both the main and shared timers.
			OnRecvQuestTimeCounter((uint)mission_protocol.quest_timer_type.TIME_NONE, 0, 0, 0
			                       , 0);
		}

		/// <summary>
		/// クエストタイマー受信.
		/// </summary>
		/// <param name="type">Type.</param>
		/// <param name="start">Start.</param>
		/// <param name="end">End.</param>
		public static void OnRecvQuestTimeCounter(uint type, ulong start, ulong end,
			ulong value1, ulong value2)
		{
			// Shard types go only to ShardLimitOfGame. Other types go to LimitOfGame after
			// TimeStreak is set from value1 in milliseconds, so 2500 becomes 2.5 seconds.
			var quest_timer_type = (mission_protocol.quest_timer_type)type;
			switch (quest_timer_type)
			{
				case mission_protocol.quest_timer_type.TIME_NONE:
				{
					LimitOfGame.OnRecvQuestTimeCounter(type, start, end);
					ShardLimitOfGame.OnRecvQuestTimeCounter(type, start, end);
				}
				break;
				case mission_protocol.quest_timer_type.SHARD_TIME_BEGIN:
				case mission_protocol.quest_timer_type.SHARD_TIME_END:
				{
					ShardLimitOfGame.OnRecvQuestTimeCounter(type, start, end);
                }
				break;
				default:
				{
					LimitOfGame.TimeStreak = (float)value1 / 1000.0f;
					LimitOfGame.OnRecvQuestTimeCounter(type, start, end);
				}
				break;
			}
		}

		public static void InitializeSharedMonsterTimer(ulong start, ulong end)
		{
			// Counts the shared timer down to end and sets the network server clock to start.
			ShardLimitOfGame.OnRecvQuestTimeCounter((uint)mission_protocol.quest_timer_type.SHARD_TIME_END, start, end);
			ManagerBase<NetworkManager>.GetInstance().ServerTime.SetNowServerTime(start);
		}

		private void OnRecvQuestTimeCounter(uint type, ulong start, ulong end)
		{
			this.TimeLimitType = (mission_protocol.quest_timer_type)type;

			if (this.TimeLimitType == mission_protocol.quest_timer_type.TIME_NONE)
			{
				this.timeLimitStart = GameTime.ConvertFromServer(0);
				this.timeLimitEnd = GameTime.ConvertFromServer(0);
				this.LastExtensionSpan = null;
				this.TotalExtensionTime = 0.0f;
			}
			else
			{
				if (this.TimeLimitType == mission_protocol.quest_timer_type.TIME_EXTENSION)
				{
					// The first extension only starts tracking, with a zero span and a reset
					// total. Later ones add the gap between the new end and the stored end, for
					// example 60 to 75 seconds adds 15. This must run before timeLimitEnd is
					// overwritten below.
					if (!LastExtensionSpan.HasValue)
					{
						LastExtensionSpan = new TimeSpan(0);
						this.TotalExtensionTime = 0.0f;
					}
					else
					{
						LastExtensionSpan = GameTime.ConvertFromServer(end) - this.timeLimitEnd;
						this.TotalExtensionTime += (float)(LastExtensionSpan.Value.TotalMilliseconds * 0.001f);
					}
				}

				this.timeLimitStart = GameTime.ConvertFromServer(start);
				this.timeLimitEnd = GameTime.ConvertFromServer(end);
			}

			this.Refresh();
		}

		/// <summary>
		/// Subtracts Unity's frame delta each call. Once TimeStreak drops below zero, the
		/// accumulated extension total is zeroed.
		/// </summary>
		public void UpdateTimeStreak ()
		{
			TimeStreak -= Time.deltaTime;
			if (TimeStreak < 0.0f)
			{
				TotalExtensionTime = 0.0f;
			}
		}

		public mission_protocol.quest_timer_type TimeLimitType { get; private set; }
		public TimeSpan? LastExtensionSpan { get; private set; }
		public float TotalExtensionTime { get; set; }
		public float TimeStreak { get; set; }

		/// <summary>
		/// イベント発行
		/// </summary>
		public void Refresh()
		{
			if (OnChange != null) OnChange(this);
		}

		/// <summary>
		/// セーブ.
		/// </summary>
		public void Save()
		{
		}

		/// <summary>
		/// リセット.
		/// </summary>
		public void Reset()
		{
		}
	}

	/// <summary>
	/// 陽滅戦イベントの開催期間のモデル.
	/// </summary>
	public class SharedMonsterCampaignTimeModel : System.IDisposable, IModel
	{
		public event Action<SharedMonsterCampaignTimeModel> OnChange;

		/// <summary>
		/// エリアID.
		/// </summary>
		public QuestAreaIdentifier AreaId { get; private set; }

		/// <summary>
		/// 開催期間開始時刻.
		/// </summary>
		public DateTime BeginAt { get; private set; }

		/// <summary>
		/// 開催期間終了時刻.
		/// </summary>
		public DateTime EndAt { get; private set; }

		/// <summary>
		/// リクエストしてデータが取得できる時刻.
		/// </summary>
		DateTime timeCanBeRequested = DateTime.MinValue;

		/// <summary>
		/// 削除.
		/// </summary>
		public void Dispose()
		{
			OnChange = null;
		}

		/// <summary>
		/// イベント発行.
		/// </summary>
		public void Refresh()
		{
			if (OnChange != null) OnChange(this);
		}

		/// <summary>
		/// 保存.
		/// </summary>
		public void Save()
		{
		}

		/// <summary>
		/// 初期化.
		/// </summary>
		public void Reset()
		{
			// Only expires the cache. AreaId, BeginAt and EndAt keep their values until the next
			// fetch.
			timeCanBeRequested = DateTime.MinValue;
        }

        /// <summary>
        /// リクエスト.
        /// </summary>
        public void Request()
		{
			Request(null, null);
		}

		/// <summary>
		/// リクエスト.
		/// </summary>
		/// <param name="OnComplete">成功した時のコールバック.</param>
		/// <param name="OnError">失敗した時のコールバック.</param>
		public void Request(System.Action OnComplete, System.Action OnError)
		{
			// モデルに保持されているデータが有効期限切れなら、通信してデータを取得する。
			if (timeCanBeRequested > DateTime.Now)
			{
				if (OnComplete != null) OnComplete();

				Refresh();
			}
			else
			{
				// The expiry moves forward before the request starts. A failed fetch therefore
				// still blocks refetching for the interval, and calls in that window report
				// success with the old data.
				timeCanBeRequested = DateTime.Now.Add(ModelConstants.UT_SharedMonsterCampaignTime);

				var task = (
					ManagerBase<NetworkManager>.GetInstance().Web.Interface.GetSharedMonsterCampaignTimeAsync()
					.OnComplete(t =>
					{
						// Returns without updating or calling back when t.IsCompleted is false.
						if (!t.IsCompleted) return;

						var response = t.Result;
						// When there is no campaign, the default area is set but the previous
						// BeginAt and EndAt are kept.
						if (response.SharedMonsterCampaignTime == null)
						{
							AreaId = QuestAreaIdentifier.Default;
						}
						else
						{
							AreaId = new QuestAreaIdentifier(response.SharedMonsterCampaignTime.AreaCode);
							// Server Unix times become local DateTime values, matching the
							// DateTime.Now used by IsSession and GetLimitTime.
							BeginAt = UnixTime.Convert(response.SharedMonsterCampaignTime.BeginAt).ToLocalTime();
							EndAt = UnixTime.Convert(response.SharedMonsterCampaignTime.EndAt).ToLocalTime();
						}

						if (OnComplete != null) OnComplete();

						Refresh();

					}).OnErrorAsOne(obj =>
					{
						if (OnError != null) OnError();
					})
				);
				// 通信開始
				ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
			}
		}

		/// <summary>
		///  開催期間中か.
		/// </summary>
		public bool IsSession()
		{
            var now = DateTime.Now;
			// Inclusive at both ends. Before any fetch, EndAt is the DateTime default, so this
			// returns false.
			return BeginAt <= now && now <= EndAt;
		}

		/// <summary>
		/// 陽滅戦のクエストを受けられる残り時間.
		/// </summary>
		public TimeSpan GetLimitTime()
		{
			// Negative once EndAt has passed.
			return EndAt - DateTime.Now;
		}

        /// <summary>
        /// ルーチン : 情報を取得できるまで待つ.
        /// </summary>
        public static System.Collections.IEnumerator RequestAndWait()
		{
			// Both callbacks set the flag, so the routine ends on success or on error, yielding
			// one frame at a time. A cached Request calls back at once, so the loop never runs.
			bool finish = false;

			Get().Request(() =>
			{
				finish = true;
			}
			,() =>
			{
				finish = true;
            });


			while (!finish)
			{
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// モデルの取得.
		/// </summary>
		public static SharedMonsterCampaignTimeModel Get()
		{
			return SingletonClass<Database>.GetInstance().GetModel<SharedMonsterCampaignTimeModel>("SharedMonsterCampaignTime");
		}
	}
}
