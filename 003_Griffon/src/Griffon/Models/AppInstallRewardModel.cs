/*
 * Runs the app install reward flow as a coroutine the caller steps. It checks eligibility,
 * refreshes the install reward banner to get a link, asks the player in a request window, and on
 * acceptance calls the reward API and opens the banner's link. The player's rejection and the time
 * of the last request are kept in PlayerPrefs. A rejection stops every later attempt.
 * OpenAppInstallRewardForChatRoomScene also requires a day to have passed since the last request
 * before running the same flow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Game.Manager;
using UnityEngine;

namespace Griffon.Models
{
	/// <summary>アプリインストール報酬INT900_アプリインストール促進・達成Model/// </summary>
    public class AppInstallRewardModel : IDisposable, IModel
	{
		/// <summary>値が更新された時のイベント</summary>
		public event Action<AppInstallRewardModel> OnChange;

        /// <summary>
        /// Set by the banner OnChange handler and polled by OpenAppInstallReward. It is reset to
        /// false after each wait so the next call waits for a fresh change.
        /// </summary>
        private bool isChangeBannerModel;

		#region 生成
		/// <summary>インスタンスの取得</summary>
		public static AppInstallRewardModel Get()
		{
		    return Database.GetInstance().GetModel<AppInstallRewardModel>( "AppInstallRewardModel" );
		}

		/// <summary>コンストラクタ</summary>
		public AppInstallRewardModel()
		{
		}
		#endregion 生成

        #region PlayerPrefs
        bool IsAppInstallReject
        {
            get
            {
                return ( PlayerPrefs.GetInt( "IsAppInstallReject", 0 ) != 0 );
            }
            set
            {
                PlayerPrefs.SetInt( "IsAppInstallReject", value ? 1 : 0 );
            }
        }

        /// <summary>
        /// Kept as a decimal string because PlayerPrefs has no 64-bit integer type. The default "0"
        /// and an empty string both read as never requested.
        /// </summary>
        ulong LastAppInstallRequestTime
        {
            get
            {
                string timeString = PlayerPrefs.GetString( "IsAppInstallRequestTime", "0" );
                if ( string.IsNullOrEmpty( timeString ) )
                {
                    return 0;
                }
                return ulong.Parse( timeString );
            }
            set
            {
                PlayerPrefs.SetString( "IsAppInstallRequestTime", value.ToString() );
            }
        }
        #endregion PlayerPrefs

        public bool IsRequestAgain()
        {
            // 拒否されている場合は告知にアクセスしない
            if ( IsAppInstallReject )
            {
                return false;
            }

            // 前回表示してから1日経過しているかを取得
            ulong lastRequestTime = LastAppInstallRequestTime;
            if ( lastRequestTime == 0 )
            {
                // 未表示ならアクセスする
                return true;
            }
            // The threshold is 1000 × 60 × 60 × 24 = 86,400,000, a day in milliseconds. The
            // subtraction is unsigned, so a stored time later than now wraps to a huge value and
            // also returns true.
            return ( ( UnixTime.Now - lastRequestTime ) > ( 1000UL * 60UL * 60UL * 24UL ) );
        }

        void OnChangeBannerModel( BannerModel model )
        {
            isChangeBannerModel = true;
        }

        public IEnumerator OpenAppInstallReward()
        {
            // レビュー中はアクセスしない
            if ( AccountModel.Get().IsReview )
                yield break;

            // 連携導線アカウント、既に認証済みの場合はアクセスしない
            if ( UserInfoModel.Get().IsLokAppInstalled )
                yield break;

            // チュートリアル3完了前はアクセスしない
            if ( UserInfoModel.Get().GetSelectedCharacter().StateId < EventTutorialConstants.TutorialProgress_3 )
                yield break;

            // 拒否されている場合はアクセスしない
            if ( IsAppInstallReject )
            {
                yield break;
            }

            // バナーからURLを取得
            BannerModel bannerModel = BannerModel.Get( SCENE.ApplicationInstallReward );
            // The handler is attached before Request so a change raised during the refresh is not
            // missed. It only sets isChangeBannerModel, and it is detached again once the flag is
            // seen.
            bannerModel.OnChange += OnChangeBannerModel;
            // バナー更新リクエスト
            bannerModel.Request();
            // Waits one frame at a time with no time limit, so the flow stays here until the
            // banner model raises OnChange.
            while ( !isChangeBannerModel )
            {
                yield return null;
            }
            bannerModel.OnChange -= OnChangeBannerModel;
            isChangeBannerModel = false;
            List<BannerModelInfo> banners = bannerModel.GetInSessionBanners();
            if ( banners.Count <= 0 )
            {
                // バナーが取得できないの場合、終了
                yield break;
            }

            // アプリインストール許可申請
            bool isWaiting = true;
            // The request time is saved before the window opens, so postponing or rejecting also
            // starts the one-day wait checked by IsRequestAgain.
            LastAppInstallRequestTime = UnixTime.Now;
            // Postpone is the default, so closing the window without the callback ever firing is
            // treated as a postpone.
            UIAppInstallRequest.Choice choice = UIAppInstallRequest.Choice.Postpone;
            UIAppInstallRequest wnd = null;
            WindowManager.PerformedToCreateAndWindow<UIAppInstallRequest>( window =>
            {
                wnd = window;
                window.SetCallback( obj =>
                {
                    choice = obj;
                } );
                window.Open();
            } , Window.WindowIndex.AppInstallReward );
            // wnd stays null until the creation callback runs, so this loop first waits for the
            // window to be created and then for it to close.
            while ( wnd == null || wnd.IsOpen() )
            {
                yield return null;
            }

            // Only a choice other than Reject or Postpone goes on to the reward request. Reject is
            // persisted, so later calls stop at the rejection checks.
            switch ( choice )
            {
                case UIAppInstallRequest.Choice.Reject:
                    IsAppInstallReject = true;
                    yield break;

                case UIAppInstallRequest.Choice.Postpone:
                    yield break;
            }

            // アプリインストール報酬受取りリクエスト
            isWaiting  = true;
            GWAPIInterface api = NetworkManager.GetInstance().Web.Interface;
            // The completion callback does not inspect t. The wait window closes and the link
            // below opens without checking the request's outcome.
            Solleren.IteratorTasks.Task task = api.RewardForAppInstallAsync().OnComplete(t =>
            {
                isWaiting = false;
            });
            NetworkManager.GetInstance().Web.StartTask( task );
            CommunicationWaiting.OpenWnd();
            while ( isWaiting )
            {
                yield return null;
            }
            CommunicationWaiting.CloseWnd();

            // ブラウザでリンク先を開く
            if ( !string.IsNullOrEmpty( banners[ 0 ].Option ) )
            {
                // Only the first in-session banner is used, and its Option value is treated as the
                // URL to open.
                Application.OpenURL( banners[ 0 ].Option );
            }
        }

        public IEnumerator OpenAppInstallRewardForChatRoomScene()
        {
            // 1日経過してない時は何もしない
            if ( !IsRequestAgain() )
                yield break;

            // Steps the inner coroutine by hand, turning each of its steps into one frame wait
            // here.
            var enumrator = OpenAppInstallReward();
            while ( enumrator.MoveNext() )
            {
                yield return null;
            }
        }

        /// <summary>廃棄処理</summary>
        public void Dispose()
        {
        }
        /// <summary>保存された値をリフレッシュするための処理</summary>
        public void Refresh()
        {
			if( OnChange != null ) { OnChange( this ); }
        }
        /// <summary>保存メソッド</summary>
        public void Save()
        {
        }
        /// <summary>リセットメソッド</summary>
        public void Reset()
        {
        }
		public void Request()
		{
			// Request performs no server call. It only raises OnChange with this instance.
			Refresh();
		}
    }
}
