/*
 * Caches the player's campaign ranking and chain-bonus state from the web API and limits how often
 * it is fetched again. RequestRanking either answers from the cached CampaignQuestRankingModelInfo
 * while the throttle window is open, or starts an async GetCampaignRanking call. That call's
 * completion copies the response into Info, closes the waiting window and notifies both the caller
 * and OnChange subscribers. Reset reopens the window so the next request goes to the server.
 */
using System;
using Game;
using Game.Manager;
using Solleren;
using Solleren.IteratorTasks;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	public class CampaignQuestRankingModelInfo
	{
		public CampaignQuestRankingModelInfo() { }
		
		public int Point { get; private set; }
		public int UserRanking { get; private set; }
		public string UserRank { get; private set; }
		public string UserGroup { get; private set; }
		public int GuildRanking { get; private set; }
		public string GuildRank { get; private set; }
		public string GuildGroup { get; private set; }
		public string GuildMaxStratum { get; private set; }
		public int chainRate { get; private set; }
		public DateTime chainExpiredAt { get; private set; }

		/// <summary>
		/// Copies each response field as is, with two exceptions: Point takes GuildPoint and
		/// GuildMaxStratum takes Icon. The Unix expiry is converted to a DateTime, which the
		/// members below compare against UtcNow.
		/// </summary>
		public void UpdateInfo( GetCampaignRankingResponse t ) {
			Point = t.GuildPoint;
			UserRanking = t.UserRanking;
			UserRank = t.UserRank;
			UserGroup = t.UserGroup;
			GuildRanking = t.GuildRanking;
			GuildRank = t.GuildRank;
			GuildGroup = t.GuildGroup;
			GuildMaxStratum = t.Icon;
			chainRate = t.ChainRate;
			chainExpiredAt = UnixTime.Convert(t.ChainExpiredAt);
		}

		public bool IsChainExpired { get { return chainExpiredAt <= DateTime.UtcNow; } }

		/// <summary>
		/// Remaining chain time, clamped at zero: with expiry at 10:05 UTC and the clock at 10:00
		/// it gives 5 minutes, and any time at or past expiry gives an empty span.
		/// </summary>
		public TimeSpan ChainRestTime {
			get {
				if( IsChainExpired ) return new TimeSpan(0);
				else return chainExpiredAt - DateTime.UtcNow;
			}
		}
	}

	public class CampaignQuestRankingModel : System.IDisposable, IModel
	{
		
		//-----------------------------------------
		// プロパティ
		//-----------------------------------------

		public CampaignQuestRankingModelInfo Info { get; private set; }
		/// <summary>
		/// Earliest local time at which RequestRanking contacts the server again; MinValue means
		/// the next call goes out.
		/// </summary>
		DateTime timeCanBeRequested = DateTime.MinValue;

		//-----------------------------------------
		// メソッド
		//-----------------------------------------

		public CampaignQuestRankingModel() {
			Info = new CampaignQuestRankingModelInfo();
		}

		public event System.Action<CampaignQuestRankingModel> OnChange;

		//-----------------------------------------
		// IModelの実装
		//-----------------------------------------

		public void Dispose() {
			this.OnChange = null;
		}
		
		public void Refresh() {
			if( this.OnChange != null ) this.OnChange( this );
		}

		public void Save() {
			// 無し
			return;
		}

		public void Reset() {
			timeCanBeRequested = DateTime.MinValue;
		}

		//-----------------------------------------
		// 通信
		//-----------------------------------------

		public void RequestRanking( int? campaignCode, Action<CampaignQuestRankingModel> OnComplete ) {
			// Inside the throttle window the cached Info goes to the caller and OnChange is
			// raised, with no network call and no waiting window.
			if( timeCanBeRequested > DateTime.Now ) {
				if( OnComplete != null ) OnComplete(this);
				Refresh();
				return;
			}
			// The window is moved forward before the request starts, so a failed request also
			// blocks retries until UT_CampaignRanking has passed.
			timeCanBeRequested = DateTime.Now;
			timeCanBeRequested = timeCanBeRequested.Add( ModelConstants.UT_CampaignRanking );

			GWAPIInterface api = NetworkManager.GetInstance().Web.Interface;
			Task ret_task = api.GetCampaignRankingAsync( campaignCode )
				.OnComplete(
					delegate(Task<GetCampaignRankingResponse> t)
					{
						// On failure OnComplete runs with the cached Info; the network error
						// handler closes the waiting window.
						if( !t.IsCompleted ) {
							if( OnComplete != null ) OnComplete(this);
							return;
						}

						Info.UpdateInfo( t.Result );
						
						CommunicationWaiting.CloseWnd();
						if( OnComplete != null ) OnComplete(this);
						Refresh();
					}
				);
			NetworkManager.GetInstance().Web.StartTask( ret_task );

			// Opened after the task is started; the success path closes it inside the completion
			// delegate.
			CommunicationWaiting.OpenWnd();
		}

		public static CampaignQuestRankingModel Get() {
			return SingletonClass<Database>.GetInstance().GetModel<CampaignQuestRankingModel>("CampaignQuestRanking");
		}
	}
}
