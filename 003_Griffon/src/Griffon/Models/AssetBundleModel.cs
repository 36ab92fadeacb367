/*
 * Keeps a master list of asset bundles, each with a download URL, version, CRC and cached flag,
 * built from a downloaded list file. It uses that list to decide which bundles named in catalog
 * files still need downloading. DownloadMasterAssetBundleList has to run first, because
 * CheckUsedAssetBundleUpdate and GetAssetBundle skip any name missing from the master list.
 * Catalog names are fetched as text, filtered down to bundles not cached at their master version,
 * and then fetched one by one through Unity's WWW cache, with progress reported to an
 * IAssetBundleDownloadNotify. All the work runs in coroutines the caller steps, and errors come
 * back through callbacks, usually after a common dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;
using Game.Manager;
using Game.NewResources;

namespace Griffon.Models
{
    /// <summary>アセットバンドルModel/// </summary>
    public class AssetBundleModel : IDisposable, IModel
    {
        /// <summary>
        /// One master list entry. url comes from FilePathToDownloadPath, version and crc are passed
        /// to Unity's cache, and cached holds Caching.IsVersionCached at creation until
        /// DownloadAssetBundles sets it true after a successful fetch.
        /// </summary>
        public class AssetBundleDataInfo
        {
            public string url;
            public int version;
            public uint crc;
            public bool cached;
            public AssetBundleDataInfo( string _url, int _version, uint _crc, bool _cached )
            {
                url = _url;
                version = _version;
                crc = _crc;
                cached = _cached;
            }
        }

        /// <summary>値が更新された時のイベント</summary>
        public event Action<AssetBundleModel> OnChange;

		/// <summary>
		/// Seconds, counted down with the scaled Time.deltaTime, so the limit runs slower while
		/// Time.timeScale is below 1.
		/// </summary>
		private const float DownloadTimeoutLimit = 60.0f;

        /// <summary>
        /// Keyed by asset name without the .asset extension. It is filled only by
        /// DownloadAllAssetBundleList and cleared only by DownloadMasterAssetBundleList.
        /// </summary>
        private Dictionary<string, AssetBundleDataInfo> masterAssetBundleList = new Dictionary<string, AssetBundleDataInfo>();

		#region 生成
		/// <summary>インスタンスの取得</summary>
		public static AssetBundleModel Get()
		{
		    return Database.GetInstance().GetModel<AssetBundleModel>( "AssetBundleModel" );
		}

		/// <summary>コンストラクタ</summary>
		public AssetBundleModel()
		{
		}
		#endregion 生成

        // マスターとなるアセットバンドルリストを整備
        IEnumerator DownloadAllAssetBundleList( Action OnError )
        {
            GameMainObject.GameProgressInformation( "DownloadAllAssetBundleList" );

            string downloadlistURL = GameMainObject.GetInstance().GetAssetBundleDownloadListURL();
            // Each entry reported by the analyzer is added under its stripped name. Dictionary.Add
            // throws ArgumentException if the list names the same asset twice.
            var listdownload = DownloadListDownloader.Download( downloadlistURL,
                                                                new AssetBundleDownloadFileAnalyzer( ( assetName, version, crc ) =>
                                                                {
                                                                    // Example: "ui_common.asset" becomes the key
                                                                    // "ui_common", and its URL becomes AssetBundleUrl +
                                                                    // "ui_common.asset?" + crc.
                                                                    string asset = assetName.Replace( ".asset", string.Empty );
                                                                    string url = FilePathToDownloadPath( asset, crc );
                                                                    masterAssetBundleList.Add( asset, new AssetBundleDataInfo( url,
                                                                                                                               version,
                                                                                                                               crc,
                                                                                                                               Caching.IsVersionCached( url, version ) ) );
                                                                } ),
                                                                () =>
                                                                {
                                                                },
                                                                error =>
                                                                {
                                                                    Logger.Error( "AssetBundleDownloadList download error : " + error );

                                                                    // OnError is the lambda from
                                                                    // DownloadMasterAssetBundleList, which opens the
                                                                    // common dialog and sets that method's error flag.
                                                                    OnError();
                                                                } );

            while ( listdownload.MoveNext() )
            {
                yield return null;
            }
        }

        public IEnumerator DownloadMasterAssetBundleList( Action OnError )
        {
            // Clearing first lets repeated calls rebuild the list instead of throwing on duplicate
            // keys in Add.
            masterAssetBundleList.Clear();
            bool error = false;
            var updateDownloadList = DownloadAllAssetBundleList( () =>
            {
                CommonDialog.Open_Ok( StringTableHelper.GetStringData( 4, 2 ), null );
                error = true;
            } );

            while ( updateDownloadList.MoveNext() )
            {
                yield return null;
            }

            // The caller's OnError runs only after the list download has finished, and the entry
            // count is logged whether or not it failed.
            if ( error && OnError != null )
            {
                OnError();
            }

            Logger.Debug( "All AssetBundle : " + masterAssetBundleList.Count + " files." );
        }

        public IEnumerator GetAssetBundle( string assetName, Action<AssetBundle> OnFinish )
        {
            AssetBundleDataInfo info;
            // A name missing from the master list finishes with null at once, which the callback
            // cannot tell apart from a failed or timed-out download.
            if ( !masterAssetBundleList.TryGetValue( assetName, out info ) )
            {
                OnFinish( null );
                yield break;
            }

            // Rebuilt from the stored crc, so the URL matches info.url and the cache entry written
            // when the bundle was downloaded.
            string assetBundleUrl = FilePathToDownloadPath( assetName, info.crc );

            // LoadFromCacheOrDownload serves the bundle from Unity's cache when this URL and
            // version are already stored. Otherwise it downloads the bundle and checks the CRC.
            WWW www = WWW.LoadFromCacheOrDownload( assetBundleUrl, info.version, info.crc );

            // Example: at 30 frames per second each frame subtracts about 0.033, so the 60-second
            // budget lasts about 1800 frames before the request is disposed and null is reported.
            float timeLimit = DownloadTimeoutLimit;
            while ( !www.isDone )
            {
                timeLimit -= Time.deltaTime;
                if ( timeLimit < 0.0f )
                {
                    www.Dispose();
                    OnFinish( null );
                    yield break;
                }
                yield return null;
            }

            if ( www.error != null )
            {
                Logger.Error( assetName + " : " + www.error );
                
                OnFinish( null );
                yield break;
            }

            // On success the loaded bundle goes to OnFinish. Whatever happens to it afterwards is
            // up to the callback.
            OnFinish( www.assetBundle );
        }

        private string FilePathToDownloadPath( string filename, uint crc )
        {
            // Example: "ui_common" with crc 1234 gives AssetBundleUrl + "ui_common.asset?1234". A
            // changed crc yields a different URL.
            return GameMainObject.GetInstance().SelectingAccessPoint.AssetBundleUrl + filename + ".asset?" + crc;
        }

        public IEnumerator DownloadAssetBundles( IAssetBundleDownloadNotify notify, Dictionary<string, AssetBundleDataInfo> list )
        {
            // Reports the file count before any download. Then each file gets a start and an end
            // event, and OnComplete is reached only if no file failed.
            notify.OnBegin( list.Count );
            bool isError = false;
            // Files are fetched strictly one after another. The first failure ends the coroutine,
            // so later entries keep their cached flag and OnComplete is never raised.
            foreach ( var info in list )
            {
                string assetBundleUrl = info.Value.url;
                int version = info.Value.version;
                uint crc = info.Value.crc;
                notify.OnFileDownloadStart( assetBundleUrl );
                var datadownload = DownloadAssetBundleData( assetBundleUrl,
                                                            version,
                                                            crc,
                                                            obj =>
                                                            {
                                                                notify.OnError( obj );
                                                                isError = true;
                                                            } );

                while ( datadownload.MoveNext() )
                {
                    yield return null;
                }
                if ( isError )
                {
                    yield break;
                }

                // When list came from CheckUsedAssetBundleUpdate, its values are the same objects
                // stored in masterAssetBundleList, so this updates the master entry too.
                info.Value.cached = true;
                notify.OnFileDownloadEnd( assetBundleUrl );
            }
            notify.OnComplete();
        }

        IEnumerator DownloadAssetBundleData( string assetBundleUrl, int version, uint crc, Action<string> OnError )
        {
            while ( !Caching.ready )
            {
                // ストレージ参照の準備が終わるまで待つ
                yield return null;
            }
            WWW www = WWW.LoadFromCacheOrDownload( assetBundleUrl, version, crc );

            www.threadPriority = ThreadPriority.High;

            float timeLimit = DownloadTimeoutLimit;
            while ( !www.isDone )
            {
                timeLimit -= Time.deltaTime;
                if ( timeLimit < 0.0f )
                {
                    www.Dispose();
                    OnError( StringTableHelper.GetStringData( 4, 2 ) );
                    yield break;
                }
                yield return null;
            }

            if ( www.assetBundle == null )
            {
                OnError( www.error + "\n" + assetBundleUrl );
                Logger.Error( "DownloadAssetBundle: " + assetBundleUrl + " : CRC " + crc + " failed" );
                yield break;
            }

            // Unloading with true also destroys any objects loaded from the bundle. Here the
            // bundle was only fetched to fill Unity's cache.
            www.assetBundle.Unload( true );
            www.Dispose();
            www = null;
        }

        // ダウンロードリストのアセットバンドルを取得する
        public IEnumerator AssetBundleDownload( Dictionary<string, AssetBundleDataInfo> downloadList, Action OnError )
        {
            // ダウンロードすべきファイルのリストを元にデータをアセットバンドルに変更しメモリに読み込む
            if ( downloadList != null && downloadList.Count > 0 )
            {
                // ロードされているアセットバンドルを破棄する
                CommunicationWaiting.CloseWnd();
                // Already loaded common bundles are released before new versions are fetched.
                // LoadCommonAssetBundleData loads them again below.
                ResourcesManager.GetInstance().UnloadCommonAssetBundle( false );

                //-ダウンロード中表示
                UIDownload download_wnd = null;
                WindowManager.PerformedToCreateAndWindow<UIDownload>( ( wnd ) =>
                {
                    download_wnd = wnd;
                }, Window.WindowIndex.Download );

                // PerformedToCreateAndWindow hands over the window only through its callback, so
                // this waits until that callback has run.
                while ( download_wnd == null )
                {
                    yield return null;
                }

                // ダウンロードの意味をユーザに知らせるダイアログを出す
                download_wnd.Open();
                // The window is also passed below as the IAssetBundleDownloadNotify. ErrorCallback
                // is set only for the download step and cleared before loading.
                download_wnd.ErrorCallback = OnError;

                // 更新が必要なアセットバンドルをダウンロードする
                var waitAssetBundleDownload = DownloadAssetBundles( download_wnd, downloadList );
                // DownloadAssetBundles stops at the first failed file, but the code after this
                // loop, including the load and close, still runs.
                while ( waitAssetBundleDownload.MoveNext() )
                {
                    yield return null;
                }

                download_wnd.ErrorCallback = null;

                // ダウンロードしたアセットバンドルをロードする
                var loadCommomAssetBundle = LoadCommonAssetBundleData( OnError );
                while ( loadCommomAssetBundle.MoveNext() )
                {
                    yield return null;
                }

                download_wnd.Close();
            }
            else
            {
                // With nothing to download, the common bundles are loaded directly without showing
                // the download window.
                var loadCommomAssetBundle = LoadCommonAssetBundleData( OnError );
                while ( loadCommomAssetBundle.MoveNext() )
                {
                    yield return null;
                }
            }
        }

        IEnumerator LoadCommonAssetBundleData( Action OnError )
        {
            var loadCommonAssetBundle = ResourcesManager.GetInstance().
                DownloadCommonAssetBundleData( obj =>
                {
                    // Any load failure opens the common dialog and then calls the optional
                    // OnError. The error argument obj itself is not used.
                    CommonDialog.Open_Ok( StringTableHelper.GetStringData( 4, 2 ), null );
                    if ( OnError != null )
                    {
                        OnError();
                    }
                } );
            while ( loadCommonAssetBundle.MoveNext() )
            {
                yield return null;
            }
        }

        string GetCatalogDownloadPath( string catalogFileName )
        {
            // DateTime.ToBinary changes from call to call, so each catalog request gets a distinct
            // URL.
            long ticks = DateTime.Now.ToBinary();
            // Example: catalog "FirstDownload" becomes AssetBundleUrl +
            // "DownloadCatalog/FirstDownload.txt?" + the binary timestamp.
            return GameMainObject.GetInstance().SelectingAccessPoint.AssetBundleUrl + "DownloadCatalog/" + catalogFileName + ".txt?" + ticks;
        }

        /// <summary>
        /// アセットバンドルがキャッシュに保存されているかを確認
        /// </summary>
        private bool IsAssetBundleCached( string assetName, int version, uint crc )
        {
            string url = FilePathToDownloadPath( assetName, crc );
            return Caching.IsVersionCached( url, version );
        }

        // カタログファイルを読み込む
        private IEnumerator DownloadCatalogFile( string catalogFileName, Action<List<string>> OnComplete, Action<string> OnError )
        {
            GameMainObject.GameProgressInformation( "DownloadCatalogFile(" + catalogFileName + ")" );

            // isComplate starts false and only the success callback sets it. A download that ends
            // with neither callback is therefore reported as an error with a null message.
            string errorMessage = null;
            bool isComplate = false;
            List<string> catalog = new List<string>();
            string catalogURL = GetCatalogDownloadPath( catalogFileName );
            var downloadWait = DownloadListDownloader.Download( catalogURL,
                                                                new CatalogFileAnalyzer( assetName =>
                                                                {
                                                                    catalog.Add( assetName );
                                                                } ),
                                                                () =>
                                                                {
                                                                    isComplate = true;
                                                                },
                                                                message =>
                                                                {
                                                                    errorMessage = message;
                                                                    isComplate = false;
                                                                } );

            while ( downloadWait.MoveNext() )
            {
                yield return null;
            }

            if ( !isComplate )
            {
                OnError( errorMessage );

                Logger.Error( "AssetBundleDownloadCatalog download error : " + catalogURL );
            }
            else
            {
                OnComplete( catalog );

                Logger.Debug( " * " + catalogFileName + " : " + catalog.Count + " files" );
            }
        }

        /// <summary>
        /// アセットバンドルカタログからアセットバンドルデータを取得する
        /// </summary>
        IEnumerator GetDownloadAssetBundleListFromAreaCatalog( string catalogFileName, Action<Dictionary<string, AssetBundleDataInfo>> OnComplete, Action<string> OnError )
        {
            // Stays null when the catalog failed. In that case OnError has already run, and
            // OnComplete is skipped.
            List<string> catalog = null;
            var waitCatalogDonwload = DownloadCatalogFile( catalogFileName, list =>
                                                                            {
                                                                                catalog = list;
                                                                            }, OnError );

            while ( waitCatalogDonwload.MoveNext() )
            {
                yield return null;
            }
            if ( catalog == null )
            {
                yield break;
            }
            var updateList = CheckUsedAssetBundleUpdate( catalog );

            OnComplete( updateList );
        }

        /// <summary>
        /// 指定された複数のアセットバンドルカタログからアセットバンドルデータを取得する
        /// </summary>
        IEnumerator GetDownloadAssetBundleListFromMultiAreaCatalog( List<string> catalogFileNameList, Action<Dictionary<string, AssetBundleDataInfo>> OnComplete, Action<string> OnError )
        {
            // Union of every catalog's names in first-seen order. A failed catalog adds nothing,
            // reports through OnError, and does not stop the remaining catalogs.
            List<string> downloadAssetBundleList = new List<string>();

            for ( int i = 0; i < catalogFileNameList.Count; ++i )
            {
                var waitCatalogDonwload = DownloadCatalogFile( catalogFileNameList[ i ],
                                                                list =>
                                                                {
                                                                    // ステージカタログと警告カタログの重複アセットバンドルを排除
                                                                    if ( downloadAssetBundleList.Count == 0 )
                                                                    {
                                                                        // アセットバンドルリストに１つも登録されていない時はすべて登録
                                                                        downloadAssetBundleList.AddRange( list );
                                                                    }
                                                                    else
                                                                    {
                                                                        // アセットバンドルリストに登録されている場合は登録されていないアセットバンドルのみ追加
                                                                        foreach ( var assetbundleName in list )
                                                                        {
                                                                            // Exists with CompareTo scans the whole list, so
                                                                            // names repeated across catalogs, or inside a later
                                                                            // catalog, are added once. The first catalog is
                                                                            // added as is, and its own repeats are dropped later
                                                                            // in CheckUsedAssetBundleUpdate.
                                                                            if ( downloadAssetBundleList.Exists( item => item.CompareTo( assetbundleName ) == 0 ) == false )
                                                                            {
                                                                                downloadAssetBundleList.Add( assetbundleName );
                                                                            }
                                                                        }
                                                                    }
                                                                }, OnError );

                while ( waitCatalogDonwload.MoveNext() )
                {
                    yield return null;
                }
            }

            // If every catalog failed or all were empty, the coroutine ends without calling
            // OnComplete.
            if ( downloadAssetBundleList.Count == 0 )
            {
                yield break;
            }

            var updateList = CheckUsedAssetBundleUpdate( downloadAssetBundleList );

            OnComplete( updateList );
        }

        /// <summary>
        /// ローカルキャッシュにないアセットバンドルリストを取得する
        /// </summary>
        private Dictionary<string, AssetBundleDataInfo> CheckUsedAssetBundleUpdate( List<string> baseList )
        {
            GameMainObject.GameProgressInformation( "CheckUsedAssetBundleUpdate" );

            // The input count is an upper bound on the result, so it serves as the initial
            // capacity.
            Dictionary<string, AssetBundleDataInfo> updateList = new Dictionary<string, AssetBundleDataInfo>( baseList.Count );
                        
            foreach( string assetName in baseList )
            {
                if ( updateList.ContainsKey( assetName ) == true )
                {
                    // 既にリスト登録済みの場合は、処理しない
                    continue;
                }

                // Names absent from the master list are skipped silently, as are bundles already
                // cached at the master version.
                AssetBundleDataInfo data;
                // マスターデータの取得
                if ( masterAssetBundleList.TryGetValue( assetName, out data ) &&  
                     IsAssetBundleCached( assetName, data.version, data.crc ) == false )
                {
                    // 指定バージョンでキャッシュされていないアセットバンドルを登録
                    updateList.Add( assetName, data );
                }
            }

            Logger.Debug( " * AssetBundle " + updateList.Count + " file(s) changed" );
            // Example: base list [a, b, a, c], where a is cached, b is not, and c is not in the
            // master list, returns a dictionary holding only b.
            return updateList;
        }

        // カタログファイルを読み込んでアセットバンドルを取得し更新
        private IEnumerator DownloadFromCatalog( string catalogFileName, IAssetBundleDownloadNotify notify )
        {
            bool isError = false;
            Dictionary<string, AssetBundleDataInfo> requestAssets = null;
            var waitCatalogCheck = GetDownloadAssetBundleListFromAreaCatalog( catalogFileName, requestList =>
                                                                                               {
                                                                                                   requestAssets = requestList;
                                                                                               }, message =>
                                                                                               {
                                                                                                   notify.OnError( message );
                                                                                                   isError = true;
                                                                                               } );

            while ( waitCatalogCheck.MoveNext() )
            {
                yield return null;
            }

            if ( isError )
            {
                yield break;
            }

            // An empty update list still raises OnComplete, so listeners can see OnComplete
            // without any OnBegin.
            if ( requestAssets.Count <= 0 )
            {
                notify.OnComplete();
                yield break;
            }

            var waitAssetBundleDownload = DownloadAssetBundles( notify, requestAssets );
            while ( waitAssetBundleDownload.MoveNext() )
            {
                yield return null;
            }
        }

        /// <summary>
        /// errorMsg is not displayed. Every failure shows the same localized string.
        /// </summary>
        private void OpenErrorDialog( string errorMsg )
        {
            CommonDialog.Open_Ok( StringTableHelper.GetStringData( 4, 2 ), null );
        }

        /// <summary>
        /// Wraps the single-catalog lookup so that any failure opens the common dialog and then
        /// calls OnError without a message.
        /// </summary>
        private IEnumerator GetDownloadAssetBundleList( string catalogName, System.Action<Dictionary<string, AssetBundleDataInfo>> OnComplete, Action OnError )
        {
            var waitFileDownload = GetDownloadAssetBundleListFromAreaCatalog( catalogName
                                                                              , OnComplete
                                                                              , errorMsg =>
                                                                                {
                                                                                    OpenErrorDialog( errorMsg );
                                                                                    OnError();
                                                                                } );
            while ( waitFileDownload.MoveNext() )
            {
                yield return null;
            }
        }

        // ゲーム開始時ダウンロードの情報を取得
        public IEnumerator GetFirstDownloadAssetBundleList( System.Action<Dictionary<string, AssetBundleDataInfo>> OnComplete, Action OnError )
        {
            GameMainObject.GameProgressInformation( "GetFirstDownloadAssetBundleList" );

            // This method is not an iterator, so the progress note is written at call time. The
            // returned coroutine does nothing until the caller steps it.
            return GetDownloadAssetBundleList( "FirstDownload", OnComplete, OnError );
        }

        // バトル開始時ダウンロードの情報を取得
        public IEnumerator GetBattleDownloadAssetBundleList( uint battleId, System.Action<Dictionary<string, AssetBundleDataInfo>> OnComplete, Action OnError )
        {
            // Example: battleId 42 gives catalog "Battle000042". Ids longer than six digits keep
            // all their digits.
            string catalogName = "Battle" + battleId.ToString( "000000" );

            return GetDownloadAssetBundleList( catalogName, OnComplete, OnError );
        }

        /// <summary>
        /// 指定されたエリアIDからそのエリアに含まれるカタログファイル名を作成する
        /// </summary>
        public IEnumerator GetDownloadAssetBundleListForMultiArea( int[] areaidList, System.Action<Dictionary<string, AssetBundleDataInfo>> OnComplete, Action OnError )
        {
            var catalogNameList = new List<string>();
            for ( int i = 0; i < areaidList.Length; i++ )
            {
                // エリアのカタログIDとしてお使いしているグループIDを取得
                int groupId = areaidList[ i ] / 10;
                // Integer division groups ten area ids per catalog. Example: areas 1203 and 1207
                // both give "Area0120", so that catalog is fetched twice but its names are merged
                // only once.
                catalogNameList.Add( "Area" + groupId.ToString( "0000" ) );
            }

            return GetDownloadAssetBundleListFromMultiAreaCatalog( catalogNameList,
                                                                   OnComplete,
                                                                   errorMsg =>
                                                                   {
                                                                       OpenErrorDialog( errorMsg );
                                                                       OnError();
                                                                   } );
        }

        /// <summary>
        /// クエストの実行に必要なアセットバンドルの取得
        /// </summary>
        /// <param name="assetBundleCatalogId">確認するアセットバンドルカタログのＩＤ</param>
        /// <param name="OnComplete">完了時のコールバック</param>
        /// <param name="OnError">エラー時のコールバック</param>
        public IEnumerator GetHuntingfieldQuestAssetBundle( int assetBundleCatalogId, System.Action<Dictionary<string, AssetBundleDataInfo>> OnComplete, Action OnError )
        {
            // Unlike GetDownloadAssetBundleListForMultiArea, the id is used as the group id
            // directly, with no division. Example: 35 gives "Area0035".
            string groupid = assetBundleCatalogId.ToString( "0000" );
            string catalogName = "Area" + groupid;

            return GetDownloadAssetBundleList( catalogName, OnComplete, OnError );
        }

        public IEnumerator DownloadAndCreateShader( Action OnError )
        {
            // Stays null if the catalog fails, but that path returns before commonList is read.
            List<string> commonList = null;

            bool isError = false;
            var waitCatalogDownload = DownloadCatalogFile( "CommonDownload"
                                                           , l => { commonList = l; }
                                                           , errorMsg =>
                                                             {
                                                                 OpenErrorDialog( errorMsg );
                                                                 isError = true;
                                                             } );
            while ( waitCatalogDownload.MoveNext() )
            {
                yield return null;
            }
            if ( isError )
            {
                OnError();
                yield break;
            }

            var downloadList = CheckUsedAssetBundleUpdate( commonList );
            
            // Only when a common bundle changed is a loaded shader destroyed and the asset bundles
            // unloaded. With no change, an existing shader is kept and the creation step below is
            // skipped.
            if ( downloadList.Count > 0 )
            {
                // 更新あり
                if ( GameMainObject.GetInstance().IsShaderCreated )
                {
                    // もし旧シェーダーが読み込まれたままの状態なら破棄
                    GameMainObject.GetInstance().DestroyShader();
                    ResourcesManager.GetInstance().UnloadAssetBundles();
                }

                // 未取得のデータをダウンロードしてデータの更新を行う
                AssetBundleDownloadNotify notify = new AssetBundleDownloadNotify();
                // A failed download is reported to the caller and shader creation is skipped.
                notify.Error = errorMessage =>
                               {
                                   isError = true;
                               };
                var waitDonwload = DownloadAssetBundles( notify, downloadList );
                while ( waitDonwload.MoveNext() )
                {
                    yield return null;
                }
                if ( isError )
                {
                    OnError();
                    yield break;
                }
            }

            // シェーダーオブジェクトを生成
            if ( !GameMainObject.GetInstance().IsShaderCreated )
            {
                GameMainObject.GameProgressInformation( "MakeShaderObject" );

                // isError is reset because it last tracked the download step. From here on it
                // records a bundle that could not be loaded.
                isError = false;
                // Each name in the CommonDownload catalog is loaded in turn and passed to
                // CreateShader. The first null bundle, including one for a name missing from the
                // master list, stops the loop and leads to OnError.
                foreach ( var commonAssetName in commonList )
                {
                    var waitGet = GetAssetBundle( commonAssetName, assetBundle =>
                                                                   {
                                                                       if ( assetBundle != null )
                                                                       {
                                                                           GameMainObject.GetInstance().CreateShader( assetBundle );
                                                                       }
                                                                       else
                                                                       {
                                                                           isError = true;
                                                                       }
                                                                   } );
                    while ( waitGet.MoveNext() )
                    {
                        yield return null;
                    }
                    if ( isError )
                    {
                        break;
                    }
                }
                if ( isError )
                {
                    OnError();
                }
            }
        }


        /// <summary>
        /// マスターデータを読み込む前に必要なリソースをダウンロードする
        /// </summary>
        public IEnumerator DownloadAndLoadMasterData( Action OnError )
        {
            bool isError = false;
            List<string> masterDataName = new List<string>();
            // The master data bundle is checked under the fixed name griffon_data. If that name is
            // missing from the master list, the update list is empty and only the database load
            // below runs.
            masterDataName.Add( "griffon_data" );
            Dictionary<string, AssetBundleDataInfo> downloadList = CheckUsedAssetBundleUpdate( masterDataName );

            if ( downloadList.Count > 0 )
            {
                AssetBundleDownloadNotify notify = new AssetBundleDownloadNotify();
                notify.Error = errorMessage =>
                               {
                                   isError = true;
                               };
                var waitAssetBundleDownload = DownloadAssetBundles( notify, downloadList );

                while ( waitAssetBundleDownload.MoveNext() )
                {
                    yield return null;
                }

                // A download failure skips the database load and calls OnError. The error message
                // is discarded.
                if ( isError )
                {
                    OnError();
                    yield break;
                }
            }

            // データベースの読み込み
            ResourcesManager resourcesManager = ResourcesManager.GetInstance();
            IEnumerator e = resourcesManager.LoadDatabaseAsset();

            while ( e.MoveNext() )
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
			// Request performs no network work. It only raises OnChange.
			Refresh();
		}
    }
}
