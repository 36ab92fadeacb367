/*
 * Holds the client copy of server schedules, split into PvP kinds and all other kinds, and answers
 * queries about what is running now. RequestSchedule calls the web API at most once per
 * ModelConstants.UT_Schedules interval. Inside that window it only re-notifies listeners with the
 * cached lists. A completed fetch rebuilds both lists in UpdateSchedules and then fires OnChange.
 * Queries filter by kind, code and each entry's IsInSession, and the shared instance comes from
 * the Database under "ScheduleModel".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// スケジュールモデル
	/// </summary>
	public partial class ScheduleModel : IDisposable, IModel
	{
		/// <summary>
		/// 情報が更新されました
		/// </summary>
		public event Action<ScheduleModel> OnChange = null;

		/// <summary>
		/// リクエストから可能になる時間
		/// </summary>
		DateTime timeCanBeRequested = DateTime.MinValue;
		
		/// <summary>
		/// プレイヤがアクセスする Schedule
		/// </summary>
		public List<ScheduleModelInfo> Infos { get; private set; }

		/// <summary>
		/// PvPで利用している Schedule
		/// </summary>
		public List<ScheduleModelInfo> PvpInfos { get; private set; }

		/// <summary>
		/// デイリーボーナスリスト
		/// </summary>
		List<SCHEDULE_KIND> dailyBonusKinds = new List<SCHEDULE_KIND>();


		/// <summary>
		/// The insertion order here sets the order of GetInSessionDailyBonusList's result.
		/// </summary>
		public ScheduleModel()
		{
			Infos = new List<ScheduleModelInfo>();
			PvpInfos = new List<ScheduleModelInfo>();

			dailyBonusKinds.Add( SCHEDULE_KIND.DAILY_BONUS_TIGAMINUTE );
			dailyBonusKinds.Add( SCHEDULE_KIND.DAILY_BONUS_AKIDSUKI );
			dailyBonusKinds.Add( SCHEDULE_KIND.DAILY_BONUS_SIROMA );
			dailyBonusKinds.Add( SCHEDULE_KIND.DAILY_BONUS_FUITATOKI );
			dailyBonusKinds.Add( SCHEDULE_KIND.DAILY_BONUS_FUITATOKI_HARF );
			dailyBonusKinds.Add( SCHEDULE_KIND.DAILY_BONUS_AKIDSUKI_HARF );
			dailyBonusKinds.Add( SCHEDULE_KIND.DAILY_BONUS_SIROMA_HARF );
			dailyBonusKinds.Add( SCHEDULE_KIND.DAILY_BONUS_TIGAMINUTE_HARF );

			dailyBonusKinds.Add( SCHEDULE_KIND.DAILY_BONUS_TIGAMINUTE_DOUBLE );
		}

		/// <summary>
		/// スケジュールモデルを取得
		/// </summary>
		/// <returns>The model.</returns>
		public static ScheduleModel Get()
		{
			return Database.GetInstance().GetModel<ScheduleModel>( "ScheduleModel" );
		}
		
		#region IModel
		public void Dispose()
		{
			OnChange = null;
		}

		/// <summary>
		/// 更新通知を送る
		/// </summary>
		public void Refresh()
		{
			if ( OnChange != null ){ OnChange(this); }
		}
		
		/// <summary>
		/// データベースに値を保存
		/// ※通信が切れた時に反映させる
		/// </summary>
		public void Save()
		{
		}

		/// <summary>
		/// モデルを初期化
		/// </summary>
		public void Reset()
		{
			Infos.Clear();
			PvpInfos.Clear();
			// A MinValue time lets the next RequestSchedule reach the network at once.
			timeCanBeRequested = DateTime.MinValue;
		}
		#endregion

		/// <summary>
		/// Yields null once per step until RequestSchedule's callback runs. That happens
		/// immediately on a throttled call, or after the web task finishes whether or not it
		/// succeeded.
		/// </summary>
		public System.Collections.IEnumerator WaitForRequestSchedule()
		{
			bool end = false;
			RequestSchedule( ()=>{ end = true; } );
			while (!end){
				yield return null;
			}
		}

		/// <summary>
		/// スケジュールリクエスト
		/// </summary>
		/// <param name="OnFinished">On finished.</param>
		public void RequestSchedule( Action OnFinished )
		{
			// 前回から規定時間以上たってなければリクエスト飛ばさない
			if( timeCanBeRequested > DateTime.Now ){
				// Inside the throttle window, listeners still get OnChange with the cached lists,
				// and the callback runs synchronously.
				Refresh();
				if ( OnFinished != null ){ OnFinished(); }
				return;
			}

			// リクエスト可能時刻を決める
			timeCanBeRequested = DateTime.Now.Add(ModelConstants.UT_Schedules);

			// The next allowed time is set before sending, so a failed request also blocks retries
			// until the interval passes.
			var api = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
			var task = api.GetSchedulesAsync()
				.OnComplete(
				_ =>
				{
					// レスポンスを取得して保存
					if( _.IsCompleted ){
						// The lists are replaced only when the task completed. Otherwise the
						// cached lists stay and no OnChange fires, but OnFinished still runs.
						UpdateSchedules( _.Result.Schedules );
						Refresh();
					}
					
					if ( OnFinished != null ){ OnFinished(); }
				});
			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
		}

		/// <summary>
		/// 情報を更新
		/// </summary>
		/// <param name="schedules">Schedules.</param>
		void UpdateSchedules( List<Schedule> schedules )
		{
			// A full replace, so schedules missing from the new response disappear.
			Infos.Clear();
			PvpInfos.Clear();

			var enr = schedules.GetEnumerator();
			ScheduleModelInfo info = null;
			while( enr.MoveNext() )
			{ 
				info = new ScheduleModelInfo( enr.Current );
				switch( info.Kind )
				{
				// PVP and PVP_DISCLOSED go only to PvpInfos, so queries over Infos never see them.
				case SCHEDULE_KIND.PVP:
				case SCHEDULE_KIND.PVP_DISCLOSED:
					PvpInfos.Add( info );
					break;
				default:
					Infos.Add( info );
					break;
				}
			}
		}

		public bool IsInSession( int code, SCHEDULE_KIND kind )
		{
			return Infos.Exists( (ScheduleModelInfo obj) => {
				return obj.Code == code && obj.Kind == kind && obj.IsInSession();
			});
		}
		
		public bool IsInSession( SCHEDULE_KIND kind )
		{
			return Infos.Exists( (ScheduleModelInfo obj) => {
				return obj.Kind == kind && obj.IsInSession();
			});
		}
		
		public SCHEDULE_KIND? IsInPvpSession()
		{
			int code;
			TimeSpan span;
			return IsInPvpSession( out span, out code );
		}

		/// <summary>
		/// The PvP schedule in session, its time left and its code (the round); null when none is.
		/// </summary>
		public SCHEDULE_KIND? IsInPvpSession( out TimeSpan rest, out int code )
		{
			// When several PvP schedules are in session, the first in server order wins. With
			// none, rest is zero and code is 0.
			ScheduleModelInfo info = PvpInfos.Find( (ScheduleModelInfo obj) => obj.IsInSession() );
			rest = info != null ? info.GetRemainingTimeTillEnd() : TimeSpan.Zero;
			code = info != null ? info.Code : 0;
			return info != null ? info.Kind : (SCHEDULE_KIND?)null;
		}

		/// <summary>
		/// 現在のスケジュールのコードを取得する
		/// </summary>
		/// <returns>The code in session.</returns>
		/// <param name="kind">Kind.</param>
		public int GetCodeInSession( SCHEDULE_KIND kind )
		{
			ScheduleModelInfo info = Infos.Find( (ScheduleModelInfo obj) => {
				return obj.Kind == kind && obj.IsInSession();
			});
			
			// Returns 0 when nothing is running, which looks the same as a running schedule whose
			// code is 0.
			return info != null ? info.Code : 0;
		}

		public ScheduleModelInfo GetInfoInSession( SCHEDULE_KIND kind )
		{
			return Infos.Find( (ScheduleModelInfo obj) => {
				return obj.Kind == kind && obj.IsInSession();
			});
		}

		/// <summary>
		/// 現在のスケジュールのリストを取得する
		/// </summary>
		/// <returns>The codes in session.</returns>
		/// <param name="kind">Kind.</param>
		public List<ScheduleModelInfo> GetSchedulesInSession( SCHEDULE_KIND kind )
		{
			return Infos.FindAll( (ScheduleModelInfo obj) => {
				return obj.Kind == kind && obj.IsInSession();
			});
		}

		/// <summary>
		/// スケジュールを取得する
		/// </summary>
		/// <returns>The schedule.</returns>
		/// <param name="kind">Kind.</param>
		public ScheduleModelInfo GetSchedules( int code, SCHEDULE_KIND kind )
		{
			// Matches code and kind whether or not the schedule is in session.
			return Infos.Find( (ScheduleModelInfo obj) => {
				return obj.Code == code && obj.Kind == kind;
			});
		}

		/// <summary>
		/// 最短で開始する section を取得する.
		/// </summary>
		/// <returns>The next schedule.</returns>
		/// <param name="kind">Kind.</param>
		public ScheduleModelInfo GetNextSchedule( SCHEDULE_KIND kind )
		{
			List<ScheduleModelInfo> list = Infos.FindAll( (ScheduleModelInfo obj) => {
				return obj.Kind == kind;
			});
			// Sorting by BeginAt makes the first entry later than DateTime.UtcNow the earliest
			// upcoming one. Started schedules are skipped, and null means none is upcoming.
			list.Sort( (ScheduleModelInfo x, ScheduleModelInfo y) => {
				return x.BeginAt.CompareTo( y.BeginAt );
			});
			
			DateTime now = DateTime.UtcNow;
			for( int i = 0 ; i < list.Count ; ++i ){
				ScheduleModelInfo sch = list[i];
				if( sch.BeginAt > now ){
					return sch;
				}
			}
			return null;
		}

		/// <summary>
		/// 現在のデイリーボーナスリストを取得する
		/// </summary>
		/// <returns>The in session daily bonus list.</returns>
		public List< ScheduleModelInfo > GetInSessionDailyBonusList()
		{
			List<ScheduleModelInfo> infoList = new List<ScheduleModelInfo>();
			ScheduleModelInfo info = null;
			for( int i = 0, cnt = dailyBonusKinds.Count ; i < cnt ; ++i ) 
			{
				// Takes at most one entry per kind, the first one in session.
				info = GetInfoInSession( dailyBonusKinds[i] );
				if ( info != null ) { infoList.Add( info); }
			}

			return infoList;
		}
		
		/// <summary>
		/// PvPの開催されるステージIDを取得する
		/// </summary>
		/// <returns>The P vP stage.</returns>
		public int[] GetPvPStageIds()
		{
			List<int> idList = new List<int>();

			var enr = PvpInfos.GetEnumerator();
			while( enr.MoveNext() )
			{ 
				ScheduleModelInfo info = enr.Current;
				if( info.Kind == SCHEDULE_KIND.PVP ||
				    info.Kind == SCHEDULE_KIND.PVP_DISCLOSED ) {
					if( info.IsInSession() ) {
						// ビギナースケジュールの場合、ビギナー用ステージを指定する
						if( info.Kind == SCHEDULE_KIND.PVP_DISCLOSED ) {
							// For disclosed schedules, the beginner stage from SettingsModel is
							// added before the schedule's Effect, and both are deduplicated. A
							// beginner stage 3 plus Effect 3 yields [3].
							int beinnerId = SettingsModel.Get().GetPvPBeginnerStageId();
							if( !idList.Exists((int id)=>{ return id == beinnerId; }) ) {
								idList.Add( beinnerId );
							}
						}
						if( !idList.Exists((int id)=>{ return id == info.Effect; }) ) {
							idList.Add( info.Effect );
						}
					}
				}
			}
			return idList.ToArray();
		}
	}
}
