/*
 * Downloads one asset bundle through AssetBundleModel as a coroutine and keeps it in assetBundle.
 * On success it calls OnFinish, then OnDownload. On failure it calls OnFinish, clears OnDownload,
 * and reports onError only for bundles marked necessary; other failures just log a warning. Unload
 * releases the bundle, and IsValid tells whether one is held.
 */
using UnityEngine;
using System.Collections;

namespace Griffon.AssetBundleControl
{
    /// <summary>
    /// AssetBundle ダウンロードローダクラス.
    /// </summary>
    public class AssetBundleDownloader
    {
        public string AssetBundlePath { private set; get; }

        const float DownloadTimeoutLimit = 60f;         // ダウンロードタイムアウト設定(秒).
        UnityEngine.WWW www;                            // WWW.

        public AssetBundle assetBundle;                 // 取得した ASSETBUNDLE.
        /// <summary>
        /// Decides whether a failed download is reported as an error or only as a warning; the
        /// parameterless constructor leaves it true.
        /// </summary>
        private bool isNecessary = true;                // 必要なデータか？

        // ダウンロード毎に実行する処理.
        public System.Action<AssetBundleDownloader> OnDownload ;
        public System.Action<AssetBundleDownloader> OnFinish ;
				
        public AssetBundleDownloader()
        {
            // No-op defaults let the download callback invoke OnFinish and OnDownload without null
            // checks.
            OnDownload = delegate(AssetBundleDownloader loader)
            {
                return;
            };

            OnFinish = delegate(AssetBundleDownloader loader)
            {
                return;
            };
        }

        public AssetBundleDownloader(bool necessary)
        {
            isNecessary = necessary;
            OnDownload = delegate(AssetBundleDownloader loader)
            {
                return;
            };

            OnFinish = delegate(AssetBundleDownloader loader)
            {
                return;
            };
        }

        /// <summary>
        /// AssetBundle をダウンロード.
        /// </summary>
        public IEnumerator DownloadAssetBundle(string filename, System.Action<string> onError)
        {
            // Stored before loading starts, so the log lines and callbacks can read the path.
            AssetBundlePath = filename;

            var downloading = Models.AssetBundleModel.Get().GetAssetBundle(AssetBundlePath, ((UnityEngine.AssetBundle obj) =>
            {
                assetBundle = obj;
                if (assetBundle == null)
                {
                    OnFinish(this);
                    OnDownload = null;
                    if (isNecessary)
                    {
                        // The error callback always receives an empty string.
                        onError(string.Empty);
                        Logger.Error("DownloadAssetBundle: " + AssetBundlePath + " failed");
                    }
                    else
                    {
                        Logger.Warning("DownloadAssetBundle: " + AssetBundlePath + " failed");
                    }
                }
                else
                {
                    Logger.Debug("DownloadAssetBundle: " + AssetBundlePath + " done");

                    OnFinish(this);
                    OnDownload(this);
                }
            }));

            // Steps the model's enumerator once per frame until it finishes.
            while (downloading.MoveNext())
            {
                yield return null;
            }

            yield break;
        }

        /// <summary>
        /// アンロード.
        /// </summary>
        public void Unload(bool flag)
        {
            if (assetBundle != null)
            {
                // With true, Unity also destroys objects already loaded from the bundle; the
                // reference is dropped either way, so IsValid turns false.
                assetBundle.Unload(flag);
                assetBundle = null;
            }
        }

        /// <summary>
        /// オブジェクトの有効性.
        /// </summary>
        public bool IsValid()
        {
            return (assetBundle != null);
        }
    }
}
