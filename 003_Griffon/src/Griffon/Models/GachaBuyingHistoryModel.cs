/*
 * Holds the gacha purchase history as a list of GachaBuyingHistoryModelInfo entries, shared
 * through the Database singleton. Request fetches the lot history at most once every 30 seconds,
 * shows the communication-waiting window meanwhile, and rebuilds the list. Listeners learn of the
 * result only through the OnChange event raised by Refresh. Reset clears the throttle so the next
 * Request fetches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Game.Manager;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	public class GachaBuyingHistoryModel : System.IDisposable, IModel
	{
		public event Action<GachaBuyingHistoryModel> OnChange;

		/// <summary>
		/// Rebuilt in full on each fetch; created empty in the constructor, so it is never null.
		/// </summary>
		public List< GachaBuyingHistoryModelInfo > BuyingHistoryList { private set; get; }

		private DateTime timeCanBeRequested = DateTime.MinValue;

		public GachaBuyingHistoryModel()
			: base()
		{
			BuyingHistoryList = new List<GachaBuyingHistoryModelInfo>();
		}
		#region IDisposable メンバ

		public void Dispose ()
		{
			OnChange = null;
		}
		#endregion

		public void Refresh()
		{
			if( OnChange != null )
				OnChange( this );
		}

		public void Save()
		{

		}

		public void Reset()
		{
			timeCanBeRequested = DateTime.MinValue;
		}

		public void Request()
		{
			// リクエスト制限時間内不正
			if( timeCanBeRequested > DateTime.Now )
			{
				// No callback here; a throttled call only raises OnChange with the existing list.
				Refresh();
				return;
			}
			timeCanBeRequested = DateTime.Now;
			// A fixed 30-second throttle, set before the call is made.
			timeCanBeRequested = timeCanBeRequested.Add( new TimeSpan(0,0,30) );

			//通信を開始する
			Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.StartTask(
				Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.Interface.GetLotHistoryAsync()
				.OnComplete(
					( t ) =>
					{
						if( !t.IsCompleted )
						{
							return;
						}

						// 購入履歴を更新する
						UpdateHistoryList( t.Result.LotHistories );
						
						CommunicationWaiting.CloseWnd();
						Refresh();
					}
				)
			 );
			
			CommunicationWaiting.OpenWnd();
		}

		public void UpdateHistoryList( List<LotHistory> list )
		{
			// The list must not be null, or the foreach throws after the old entries are already
			// cleared.
			BuyingHistoryList.Clear();
			foreach( LotHistory item in list )
			{
				GachaBuyingHistoryModelInfo buyingHistory = new GachaBuyingHistoryModelInfo();
				// Each server entry is converted into a new info object instead of being stored
				// directly.
				buyingHistory.UpdateInfo( item );
				BuyingHistoryList.Add( buyingHistory );
			}
		}

		public static GachaBuyingHistoryModel Get()
		{
			return SingletonClass< Database >.GetInstance().GetModel<GachaBuyingHistoryModel>("GachaBuyingHistoryModel");
		}
	}
}
