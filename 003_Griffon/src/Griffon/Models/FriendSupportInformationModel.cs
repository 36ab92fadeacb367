/*
 * Fetches the player's rental status: RarePoint and RentalCount, stored as SupportCount. It is
 * throttled by UT_FriendSupportInfo, and Reset clears the throttle. Request reports true only for
 * fresh data with a positive SupportCount; it reports false when throttled or when the task did
 * not complete. FriendSupportProcess is a coroutine built on Request: it waits for that answer
 * and, when true, opens the UISupportInformation window and waits until it is closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	public class FriendSupportInformationModel : System.IDisposable, IModel
	{
		public event Action<FriendSupportInformationModel> OnChange;

		public int RarePoint { get; private set; }
		public int SupportCount { get; private set; }

		protected DateTime timeCanBeRequested = DateTime.MinValue;

		public FriendSupportInformationModel()
			: base()
		{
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
			// The next Request goes to the server however recently the last one ran.
			timeCanBeRequested = DateTime.MinValue;
		}

		public void Request( Action< bool, FriendSupportInformationModel> OnComplete )
		{
			// リクエスト設計時間ではないなら、情報を更新せずに終了する
			if( timeCanBeRequested > DateTime.Now )
			{
				// A throttled call reports false, so FriendSupportProcess ends without showing the
				// window.
				if( OnComplete != null )
					OnComplete( false, this );
				return;
			}
			timeCanBeRequested = DateTime.Now;
			timeCanBeRequested = timeCanBeRequested.Add( ModelConstants.UT_FriendSupportInfo );

			//通信を開始する
			Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.StartTask(
				Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.Interface.RentedStatusAsync()
				.OnComplete(
					( t ) =>
					{
						if( !t.IsCompleted )
						{
							// An incomplete task still calls back with false. This lets the
							// waiting loop in FriendSupportProcess finish.
							if( OnComplete != null )
								OnComplete( false, this );
							return;
						}

						// 友達の情報を更新する
						RarePoint = t.Result.RarePoint;
						SupportCount = t.Result.RentalCount;
						if( OnComplete != null )
							OnComplete( 0 < SupportCount, this );
					}
				)
			 );
		}

		public IEnumerator FriendSupportProcess()
		{
			// ans marks that the callback has run; res carries its bool.
			bool ans = false;
			bool res = false;
			Request( ( act, model ) =>
				{
					ans = true;
					res = act;
				} );
			// Waits until the request reports back, whether it succeeded or not.
			while( !ans )
				yield return null;

			// サポートされていなければ終了する
			if( !res )
				yield break;

			// wnd stays null until the creation callback runs, so the wait loop below also covers
			// the time before the window exists.
			UISupportInformation wnd = null;
			WindowManager.PerformedToCreateAndWindow<UISupportInformation>(
				( obj ) =>
				{
					wnd = obj;
					wnd.Open();
				},
				Window.WindowIndex.SupportInformation );

			// ウィンドウが閉じられるまで待つ
			while( wnd == null || wnd.IsOpen() )
				yield return null;
		}

		public static FriendSupportInformationModel Get()
		{
			return SingletonClass< Database >.GetInstance().GetModel<FriendSupportInformationModel>("FriendSupportInformationModel");
		}
	}
}
