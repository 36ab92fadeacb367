/*
 * Holds the player's account state (a stored account token, the current session token and related
 * flags) and drives the login sequence against the web interface. LoginProcess is the main
 * coroutine. It runs RequestVersionAndSettingsProcess, then either DebugLogin or an optional
 * RegisterUser followed by Login, then UpdateActiveDownloadList, and finally the caller's
 * OnComplete and OnLogin. Each request method builds a task, starts it with StartTask, opens the
 * waiting window and reports back through callbacks, and the coroutines poll local flags that
 * those callbacks set. A single static instance is cached by the constructor and Get, and Dispose
 * clears it.
 */
using Solleren.Griffon.Network;
using Game.Manager;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Griffon.Models {
	public class AccountModel: System.IDisposable, IModel {

		public event Action<AccountModel> OnChange;

		/// <summary>
		/// Cached instance: the constructor sets it, Dispose clears it, and the next Get call
		/// refills it from the Database.
		/// </summary>
		static private AccountModel staticModel = null;

		static readonly string SelectedWorldKey = "SelectedWorld";

		public AccountModel() {
			staticModel = this;
			AccountInfo = new GriffonAccountInfo();
			SessionToken = string.Empty;
			IsReview = false;
		}

		public GriffonAccountInfo AccountInfo {
			get;
			private set;
		}

		public string SessionToken {
			get;
			set;
		}

		public bool IsLogged {
			get {
				// Login state comes from the session token alone: any non-empty token counts as
				// logged in, and OnRestart empties it again.
				return !string.IsNullOrEmpty(SessionToken);
			}
		}

		public bool IsReview {
			get;
			set;
		}

		public Version WebVersion {
			get;
			private set;
		}



		public bool IsNewcomer {
			get;
			private set;
		}

		// 現在のセレクトワールド
		public GameMainObject.Worlds SelectedWorld {
			// The value lives in PlayerPrefs rather than in a field, so the choice outlasts the
			// process; with nothing saved the getter falls back to 0 cast to the enum.
			get {
				return (GameMainObject.Worlds)PlayerPrefs.GetInt( SelectedWorldKey, 0 );
			}
			set {
				PlayerPrefs.SetInt( SelectedWorldKey, (int)value );
			}
		}

		/// <summary>
		/// 旧ワールドかどうか
		/// </summary>
		public static bool IsOldWorld( GameMainObject.Worlds w )
		{
			// Only W1 counts as old; every other world value gives false.
			return w == GameMainObject.Worlds.W1;
		}

		public string DebugAccountName {
			get;
			set;
		}

		public bool IsDebugLogin {
			get;
			set;
		}

		public bool IsDebugAllAssetBundleDownload
		{
			private get;
			set;
		}
		
		public string AccountName {
			get {
				// In debug login the name comes from DebugAccountName, which OnGameStart fills
				// from the network config; otherwise it is the value the keychain holds under the
				// account token key.
				if ( IsDebugLogin ) {
					return DebugAccountName;
				}
				return AccountInfo.Read();
			}
		}

		public void Dispose() {
			// Clearing the static lets a later Get fetch a model from the Database again; nulling
			// OnChange detaches every listener at once.
			staticModel = null;
			OnChange = null;
		}

		public void Refresh() {
			if ( OnChange != null ) {
				OnChange( this );
			}
		}

		public void Save() {
		}

		public void Reset() {
			// MinValue lets the next UpdateToken call send its request at once instead of waiting
			// out the interval that SetToken set.
			getTokenTimeCanBeRequested = System.DateTime.MinValue;
		}

		static public AccountModel Get() {
			if ( staticModel == null ) {
				staticModel = SingletonClass<Database>.GetInstance().GetModel<AccountModel>( "AccountModel" );
			}
			return staticModel;
		}

		/// <summary>
		/// Reports through one of three callbacks: OnComplete when the version check passes,
		/// OnVersionError when it does not, and OnError when the request itself fails.
		/// </summary>
		public void VersionCheck( System.Action OnComplete, System.Action OnVersionError, System.Action OnError = null ) {
			var version = GameMainObject.Version;
			GameMainObject.GameProgressInformation( "VersionAsync" );
			var task = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface.VersionAsync( version.Major, version.Minor, version.Revision )
			.OnComplete( t => {
				// A task that did not complete is ignored, so neither success callback runs and
				// the waiting window is not closed here.
				if ( !t.IsCompleted )
					return;
				// The server's version is kept in WebVersion and handed to the client version's
				// Check; a true result takes the OnComplete path.
				WebVersion = new Version( t.Result.Major, t.Result.Minor, t.Result.Revision );
				IsReview = false;
				if ( IsReview || version.Check( WebVersion ) ) {
					if ( OnComplete != null ) {
						OnComplete();
					}
				}else {
					if ( OnVersionError != null ) {
						OnVersionError();
					}
				}
				// The waiting window closes here when a result arrives; on a failure the network
				// error handler closes it.
				CommunicationWaiting.CloseWnd();
			} )
			.OnErrorAsOne( obj => {
				if ( OnError != null ) {
					OnError();
				}
			});

			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask( task );

			// Every request method here starts its task before opening the waiting window, and its
			// completion handler closes it.
			CommunicationWaiting.OpenWnd();
		}


		
		public string DeviceSystem {
			get {
				return SystemInfo.operatingSystem;
			}
		}
		
		public string DeviceModel {
			get {
				return SystemInfo.deviceModel;
			}
		}
		
		/// <summary>
		/// Debug chain: the returned user info is applied first, then the token is stored, then
		/// LoginUserAsync runs, then RequestUserInfo(0). OnComplete fires only after all of these,
		/// and OnError is also handed to RequestUserInfo.
		/// </summary>
		public void DebugLogin( System.Action OnComplete, System.Action OnError ) {
			var accountName = AccountName;
			var system = DeviceSystem;
			var device = DeviceModel;
			
			GameMainObject.GameProgressInformation( "DebugLoginAsync" );
			var task = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface.DebugLoginAsync( accountName, system, device, GetPlatform() )
			.OnComplete( t => {
				if ( t.IsCompleted == false ) {
					return;
				}

				UserInfoModel.UpdateFromOutside(t.Result.UserInfo);

				SetToken(t.Result.Token);
				CallLoginUserAsync( () => {
					UserInfoModel.Get().RequestUserInfo(0, obj => {
						if ( OnComplete != null ) {
							OnComplete();
						}
						CommunicationWaiting.CloseWnd();

						// The network config is written only after the whole debug chain has
						// reached this point.
						Config.GetNetWorkConfig().Write();
					}, OnError);
				} );

			})
			.OnErrorAsOne( obj => {
				if ( OnError != null ) {
					OnError();
				}
			});
			
			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask( task );

			CommunicationWaiting.OpenWnd();
		}
		
		/// <summary>
		/// Exchanges the account token stored in the keychain for a session token, then follows the
		/// same LoginUserAsync and RequestUserInfo chain as DebugLogin. LoginProcess calls
		/// RegisterUser first when the keychain holds no token.
		/// </summary>
		public void Login( System.Action OnComplete, System.Action OnError ) {
			GameMainObject.GameProgressInformation( "GetTokenAsync" );
			var task = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface.GetTokenAsync( AccountInfo.Read(), DeviceSystem, DeviceModel, "YOUR_CLIENT_SECRET", GetPlatform())
			.OnComplete( t => {
				if ( !t.IsCompleted ) {
					return;
				}

				SetToken(t.Result.SessionToken);
				CallLoginUserAsync( () => {
					UserInfoModel.Get().RequestUserInfo(0, obj => {
						if ( OnComplete != null ) {
							OnComplete();
						}
						CommunicationWaiting.CloseWnd();
					}, OnError);
				} );
			} )
			.OnErrorAsOne( obj => {
				if ( OnError != null ) {
					OnError();
				}
			});
			
			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask( task );

			CommunicationWaiting.OpenWnd();
		}
		
		private void CallLoginUserAsync( System.Action OnComplete ) {
			GameMainObject.GameProgressInformation( "LoginUserAsync" );
			
			// The callback runs on completion without reading the result.
			var task = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface.LoginUserAsync()
			.OnComplete( t2 => {
				OnComplete();
			} );
			
			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask( task );

		}

		/// <summary>
		/// Earliest time UpdateToken may ask again. It starts at MinValue, so the first call goes
		/// through; SetToken pushes it forward and Reset returns it to MinValue.
		/// </summary>
		private DateTime getTokenTimeCanBeRequested = DateTime.MinValue;
		/// <summary>
		/// Skips the request in debug login or before the allowed time. Otherwise it asks for a new
		/// session token and yields once per frame until either handler sets responce. For example,
		/// if SetToken ran at time T and UT_AccountToken were ten minutes, calls before T plus ten
		/// minutes return at once.
		/// </summary>
		public IEnumerator UpdateToken() {
			
			if ( IsDebugLogin || getTokenTimeCanBeRequested > DateTime.Now ) {
				yield break;
			}

			GameMainObject.GameProgressInformation( "GetTokenAsync" );
			var responce = false;
			var task = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface.GetTokenAsync( AccountInfo.Read(), DeviceSystem, DeviceModel, "YOUR_CLIENT_SECRET", GetPlatform())
			.OnComplete( t => {
				// The flag is set before the IsCompleted check, so the waiting loop ends even when
				// the result goes unused.
				responce = true;
				if ( !t.IsCompleted ) {
					return;
				}

				SetToken(t.Result.SessionToken);

				CommunicationWaiting.CloseWnd();
			} )
			.OnErrorAsOne( obj => {
				responce = true;
			});
			
			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask( task );

			CommunicationWaiting.OpenWnd();

			while( !responce ) {
				yield return null;
			}
		}

		private void SetToken(string token) {
			SessionToken = token;
			// The token goes to the client that talks to the server, also when dummy logic wraps it.
			var api = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Client;
			if ( api != null ) {
				api.SessionToken = token;
			}

			// The next allowed request time is now plus UT_AccountToken. DebugLogin, Login and
			// UpdateToken all store tokens through here.
			getTokenTimeCanBeRequested = System.DateTime.Now;
			getTokenTimeCanBeRequested = getTokenTimeCanBeRequested.Add(ModelConstants.UT_AccountToken);
		}
		
		/// <summary>
		/// Creates a server account and writes its account token to the keychain, where Login later
		/// reads it.
		/// </summary>
		public void RegisterUser( System.Action OnComplete, System.Action OnError ) {
			GameMainObject.GameProgressInformation( "RegisterUserAsync" );
			var task = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface.RegisterUserAsync()
			.OnComplete( t => {
				if ( !t.IsCompleted ) {
					return;
				}

				var token = t.Result.AccountToken;

				AccountInfo.Write( token );

				CommunicationWaiting.CloseWnd();

				if ( OnComplete != null ) {
					OnComplete();
				}
			} )
			.OnErrorAsOne( obj => {
				if ( OnError != null ) {
					OnError();
				}
			});
			
			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask( task );

			CommunicationWaiting.OpenWnd();
		}
		
		/// <summary>
		/// The debug path sends only the name and applies user info. The normal path sends the name
		/// and invitation code, then applies user info, stacked items and invite items.
		/// NotifyRegistered runs only when a callback was passed.
		/// </summary>
		public void UpdateUserName( string name, string invitation_code, System.Action OnComplete ) {

			Solleren.IteratorTasks.Task task;
			if ( IsDebugLogin ) {
				GameMainObject.GameProgressInformation( "DebugUpdateUserAsync" );
				task = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface.DebugUpdateUserAsync( name )
					.OnComplete( t => {
						if ( t.IsCompleted == false ) {
							return;
						}

						// ユーザー情報
						UserInfoModel.UpdateFromOutside(t.Result.UserInfo);

						CommunicationWaiting.CloseWnd();

						if ( OnComplete != null ) {
							OnComplete();
						}
					} );
			}
			else {
				GameMainObject.GameProgressInformation( "UpdateUserNameAsync" );
				task = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface.UpdateUserNameAsync( name, invitation_code )
					.OnComplete( t => {
						if ( t.IsCompleted == false ) {
							return;
						}
						// ユーザー情報
						UserInfoModel.UpdateFromOutside(t.Result.UserInfo);
						// アイテム情報
						StackItemModel.UpdateFromOutside(t.Result.StackeItemInfos);
						// 招待チケット
						InviteItemModel.Get().UpdateAcquisitionInviteItemList( t.Result.InviteItem );

						CommunicationWaiting.CloseWnd();

						if ( OnComplete != null ) {
							OnComplete();
                            //Analytics
                            Analytics.GetInstance().NotifyRegistered();
						}
					} );
			}
			
			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask( task );

			CommunicationWaiting.OpenWnd();
		}


		/// <summary>
		/// Two steps, version check and then settings, each awaited by polling next. An error
		/// reported through on_error ends the coroutine at the next check. On a version mismatch a
		/// dialog opens that launches the download site on OK, and the login error is also
		/// reported.
		/// </summary>
		public static IEnumerator RequestVersionAndSettingsProcess(System.Action OnLoginError) {
			bool next = false;
			bool error = false;

			var account_model = Get();

			// One next flag serves both steps, so it is reset after each wait.
			Action on_next = () => next = true;

			Action on_error = () => {
				error = true;
				OnLoginError();
			};

			account_model.VersionCheck(on_next, () => {
				CommonDialog.Open_Ok( StringTableHelper.GetStringData(4, 0), (result, select_btn, dialog) => {
					OpenDownloadSite();
					dialog.Close();
				});
				on_error();
			}, on_error);

			while ( !next ) {
				if ( error ) {
					yield break; // ログイン通信が失敗していたら終了
				}
				yield return null;
			}
			next = false; // 初期化
			/*──────────────────────────────*/

			yield return null;

			//    設定情報
			SettingsModel.Get().Request((model) => {
				// This step has no error callback of its own, so the loop below ends when settings
				// arrive or when an earlier error set the flag.
				on_next();
			});
			while ( !next ) {
				if ( error ) {
					yield break; // ログイン通信が失敗していたら終了
				}
				yield return false;
			}
			next = false; // 初期化
			/*──────────────────────────────*/
		}
		


		/// <summary>
		/// Each wait loop checks error before yielding, so any on_error call stops the login at the
		/// next frame. OnLoginError runs once for every on_error call.
		/// </summary>
		public static IEnumerator LoginProcess( System.Action OnComplete, System.Action OnLoginError ) {

			bool next = false;
			bool error = false;

			var account_model = Get();
			
			Action on_next = () => next = true;
			
			Action on_error = () => {
				error = true;
				OnLoginError();
			};


			var waitVersionCheck = RequestVersionAndSettingsProcess(on_error);
			// The inner coroutine is stepped by hand, one frame per MoveNext, and its error
			// surfaces through the shared error flag.
			while ( waitVersionCheck.MoveNext() ) {
				yield return null;
			}
			if ( error ) {
				yield break; // ログイン通信が失敗していたら終了
			}


			if ( account_model.IsDebugLogin ) {
				//			DEBUG
				account_model.DebugLogin( on_next, on_error );

				while ( !next ) {
					if ( error ) {
						yield break; // ログイン通信が失敗していたら終了
					}
					yield return false;
				}
				next = false; // 初期化
				/*──────────────────────────────*/
			}
			else {

				//	通常ログイン
				account_model.IsNewcomer = String.IsNullOrEmpty( account_model.AccountInfo.Read() );
				// IsNewcomer is true when the keychain holds no account token; RegisterUser then
				// writes one before Login reads it. Otherwise next is set at once so the wait loop
				// passes straight through.
				if ( account_model.IsNewcomer ) {
					//	ユーザー情報作成
					account_model.RegisterUser(on_next, on_error);
				}
				else {
					next = true;
				}

				while ( !next ) {
					if ( error ) {
						yield break; // ログイン通信が失敗していたら終了
					}
					yield return false;
				}
				next = false; // 初期化

				//	ログイン
				account_model.Login( on_next, on_error );

				while ( !next ) {
					if ( error ) {
						yield break; // ログイン通信が失敗していたら終了
					}
					yield return false;
				}
				next = false; // 初期化・・・

				//Analytics
				Analytics.GetInstance().NotifyTapToStart();


				// A UUID saved under this key is sent in a task with no callbacks or waiting
				// window, and login does not wait for it.
				var uuid = PlayerPrefs.GetString( "UUIDFORCAR" );
				if ( !string.IsNullOrEmpty( uuid ) ) {
					GameMainObject.GameProgressInformation( "UpdateCaRewardUUIDAsync" );
					var api = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
					var task = api.UpdateCaRewardUUIDAsync( uuid );
					Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask( task );
				}
			}


			// Reached by both the debug and the normal branch.
			GuildMemberSnapshot.FlushSnapshots();
			

			Logger.Debug( " == Begin AssetBundle download. == " );
			Analytics.GetInstance().NotifyAssetBundleDownloadStart();
			// マスターとアセットバンドルの入れ替え
			var downloadAssetBundle = UpdateActiveDownloadList(() => {
				on_error();
			});
			while ( downloadAssetBundle.MoveNext() ) {
				yield return null;
			}
			Logger.Debug( " == End AssetBundle download. == " );
			Analytics.GetInstance().NotifyAssetBundleDownloadEnd();
			// The end notification is sent before this check, so it also fires when the download
			// failed.
			if ( error ) {
				yield break; // ログイン通信が失敗していたら終了
			}

			GameMainObject.GameProgressInformation( string.Empty );

			if ( OnComplete != null ) {
				OnComplete();
			}

			// Runs after the caller's OnComplete: it resets mail and inventory, then raises
			// OnLoginComplete.
			account_model.OnLogin();
		}

		/// <summary>
		/// Runs the AssetBundleModel stages in order (master list, master data, shader creation,
		/// first-download catalog), driving each iterator to its end. After a checked stage fails
		/// it closes the window, calls OnError and stops. The window closes before the final bulk
		/// download, which reports its own errors through OnError.
		/// </summary>
		private static IEnumerator UpdateActiveDownloadList(System.Action OnError) {
			CommunicationWaiting.OpenWnd();

			bool isError = false;

			var assetbundle = AssetBundleModel.Get();
			
			// マスターデータの存在確認を行い ローカルやDLをする
			var waitMasterDownload = assetbundle.DownloadMasterAssetBundleList(() => {
				isError = true;
			});
			while ( waitMasterDownload.MoveNext() ) {
				yield return null;
			}
			if ( isError ) {
				CommunicationWaiting.CloseWnd();
				OnError();
				yield break; // ログイン通信が失敗していたら終了
			}
			
			//	マスターデータの中身をチェックする
			var waitMaserDataLoad = assetbundle.DownloadAndLoadMasterData(() => {
				isError = true;
			});
			while ( waitMaserDataLoad.MoveNext() ) {
				yield return null;
			}
			if ( isError ) {
				CommunicationWaiting.CloseWnd();
				OnError();
				yield break; // ログイン通信が失敗していたら終了
			}

			//           シェーダー初期化処理
			var waitShaderInitialize = assetbundle.DownloadAndCreateShader(() => {
				isError = true;
			});
			// No check follows this stage, but isError is never reset, so a shader error stops the
			// run at the check after the catalog step.
			while ( waitShaderInitialize.MoveNext() ) {
				yield return null;
			}
			/*──────────────────────────────*/

			Dictionary<string, AssetBundleModel.AssetBundleDataInfo> downloadList = null;
			// downloadList stays null unless the catalog callback fires.
			var waitCatalogDownload = assetbundle.GetFirstDownloadAssetBundleList(catalog => {
				downloadList = catalog;
			}, () => {
				isError = true;
			});
			while ( waitCatalogDownload.MoveNext() ) {
				yield return null;
			}
			if ( isError ) {
				CommunicationWaiting.CloseWnd();
				OnError();
				yield break; // ログイン通信が失敗していたら終了
			}

			CommunicationWaiting.CloseWnd();

			GameMainObject.GameProgressInformation( "FirstDownloadAssetBundle : Donwload" );


			//	最初に一括ロードで頒布する内容
			var waitFirstSetdownload = AssetBundleModel.Get().AssetBundleDownload( downloadList, OnError );
			while ( waitFirstSetdownload.MoveNext() ) {
				yield return null;
			}
		}

		#region "移譲・引き継ぎ"
		public string TakeOverTicket { get; private set; }
		public string TakeOverPass { get; private set; }
		/// <summary>
		/// The ticket is cached: once one is held, the callback runs at once and no request is
		/// sent.
		/// </summary>
		public void RequestTicket(Action<AccountModel> OnComplete) {
			if ( !string.IsNullOrEmpty( TakeOverTicket ) ) {
				OnComplete(this);
				return;
			}

			var task = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface.GetTicketAsync().OnComplete(t => {
				if ( !t.IsCompleted ) {
					return;
				}
				TakeOverTicket = t.Result.Ticket;

				CommunicationWaiting.CloseWnd();
				OnComplete(this);
			});

			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask( task );

			CommunicationWaiting.OpenWnd();
		}

		public void RequestUpdateTicketToken(string password, Action OnComplete) {
			var task = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface.UpdateTicketTokenAsync( password ).OnComplete( t => {
				if ( !t.IsCompleted ) {
					return;
				}
				// The password is kept only after the request completes.
				TakeOverPass = password;

				CommunicationWaiting.CloseWnd();
				OnComplete();
			} );

			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask( task );

			CommunicationWaiting.OpenWnd();
		}

		/// <summary>
		/// Replaces the stored account token with the returned one and leaves the session token
		/// alone, so the next Login uses the new account.
		/// </summary>
		public void RequestChangeTrains( string ticket, string password, Action OnComplete ) {
			var task = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface.ChangeTrainsAsync(ticket, password).OnComplete( t => {
				if ( !t.IsCompleted ) {
					return;
				}

				AccountInfo.Write(t.Result.AccountToken);
				CommunicationWaiting.CloseWnd();
				OnComplete();
			} );

			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask( task );

			CommunicationWaiting.OpenWnd();
		}

		#endregion

		public void OnRestart() {
			// Empties the session token on both the model and the web client, so IsLogged becomes
			// false.
			SessionToken = string.Empty;
			var api = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Client;
			if ( api != null ) {
				api.SessionToken = string.Empty;
			}

			CPShopModel.IsAgreeTransferThisWorld = false;
		}
		public void OnGameStart() {
			DebugAccountName = Config.GetNetWorkConfig().debugAccountName;
		}

		public event Action<AccountModel> OnLoginComplete;

		public void OnLogin() {
			MailModel.Get().Reset();
			ItemInventoryModel.Get().Reset();


			if ( OnLoginComplete != null ) {
				OnLoginComplete( this );
			}
		}

		public static void OpenDownloadSite() {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.railgame");
		}

		private int? GetPlatform() {
				return 2;
		}
	}
	
	/// <summary>
	/// Wraps a keychain made by KeychainFactory and keeps one value under the AccountToken key;
	/// Read, Write and Reset all act on that key.
	/// </summary>
	public class GriffonAccountInfo {
		static readonly string AccountKey = "AccountToken";
		
		IKeychain Info {
			get;
			set;
		}

		public GriffonAccountInfo()
		{
			Info = KeychainFactory.Create();
		}

		public string Read() {
			return Info.Read(AccountKey);
		}
		
		public void Write(string value) {
			Info.Write(AccountKey, value);
			
		}
		
		public void Reset() {
			Info.Reset(AccountKey);
		}
	}

}
