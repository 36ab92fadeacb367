/*
 * Caches Unity asset bundles under a name that each subclass derives from an integer id, and loads
 * named assets out of them. A download runs through an AssetBundleDownloader registered in
 * downloaderList. Its OnFinish handler takes it out of that table and, when the loader is valid,
 * stores its bundle in assetBundleList. A request for a bundle that is already downloading
 * attaches to the existing downloader's events instead of starting a second download. Unload
 * silences pending OnDownload callbacks and empties the cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public abstract class MultiAssetBundleControl
    {
        /// <summary>
        /// Finished bundles keyed by the GetAssetName result; this class fills it only in
        /// OnDownloadFinish and empties it only in the Unload overloads.
        /// </summary>
        public Dictionary<string, AssetBundle> assetBundleList {get; private set;}
        /// <summary>
        /// In-flight downloaders keyed by bundle name; while a key is present, later Download calls
        /// for that name join the existing download rather than starting another.
        /// </summary>
        public Dictionary<string, AssetBundleDownloader> downloaderList {get; private set;}

        /// <summary>
        /// Gives the key for both tables and the name passed to the downloader, so two ids that map
        /// to the same name share one bundle and one download.
        /// </summary>
        abstract protected string GetAssetName(int id);

        public MultiAssetBundleControl()
        {
            assetBundleList = new Dictionary<string, AssetBundle>();
            downloaderList = new Dictionary<string, AssetBundleDownloader>();
        }

        /// <summary>
        /// OnFinish handler: the entry is removed whether or not the load succeeded, so after a
        /// failure the next Download for that name starts a fresh download. Removal uses
        /// loader.AssetBundlePath, so it clears the entry only when that path matches the name the
        /// downloader was registered under.
        /// </summary>
        private void OnDownloadFinish(AssetBundleDownloader loader)
        {
            downloaderList.Remove(loader.AssetBundlePath);
            if (loader.IsValid())
            {
                assetBundleList.Add(loader.AssetBundlePath, loader.assetBundle);
            }
        }

        /// <summary>
        /// Registers the downloader before its coroutine starts, so a Download call made while it
        /// is yielding finds the entry and joins it.
        /// </summary>
        private AssetBundleDownloader AddDownloaderList(string assetBundleName)
        {
            AssetBundleDownloader downloader = new AssetBundleDownloader();
            downloader.OnFinish += OnDownloadFinish;
            downloaderList.Add(assetBundleName, downloader);

            return(downloader);
        }

        /// <summary>
        /// Returns at once when the bundle is cached or another caller is downloading it, so
        /// finishing this coroutine does not mean the bundle is ready.
        /// </summary>
        public IEnumerator Download(int id, MonoBehaviour gameMainObject)
        {
            AssetBundle bundle = null;
            string assetBundleName = GetAssetName(id);
            if(!assetBundleList.TryGetValue(assetBundleName, out bundle))
            {
                AssetBundleDownloader downloader = null;
                if(!downloaderList.TryGetValue(assetBundleName, out downloader))
                {
                    downloader = AddDownloaderList(assetBundleName);

                    // Nested through StartCoroutine so this coroutine resumes only when the
                    // download finishes; errors are only logged.
                    yield return gameMainObject.StartCoroutine(
                        downloader.DownloadAssetBundle(
                            assetBundleName, 
                            msg=>{Logger.Error(msg);}
                            )
                        );
                }
            }
        }

        /// <summary>
        /// Non-blocking: OnResult fires immediately when the bundle is cached, otherwise later from
        /// OnDownload, receiving null if the loader is not valid.
        /// </summary>
        public void Download(int id, string path, Action<object> OnResult, MonoBehaviour gameMainObject)
        {
            AssetBundle bundle = null;
            string assetBundleName = GetAssetName(id);
            if(!assetBundleList.TryGetValue(assetBundleName, out bundle))
            {
                AssetBundleDownloader downloader = null;
                if(!downloaderList.TryGetValue(assetBundleName, out downloader))
                {
                    downloader = AddDownloaderList(assetBundleName);

                    gameMainObject.StartCoroutine(
                        downloader.DownloadAssetBundle(
                            assetBundleName, 
                            msg=>{Logger.Error(msg);}));
                }

                // Attached for new and joined downloads alike, so each waiting caller gets its own
                // callback and loads its own path.
                downloader.OnDownload += loader=>{
                    OnResult(loader.IsValid() ? loader.assetBundle.Load(RemoveExtension(path)) : null);
                };
            }
            else
            {
                OnResult(bundle.Load(RemoveExtension(path)));
            }
        }

        /// <summary>
        /// Drives the download enumerator itself and needs no MonoBehaviour. Values the download
        /// yields are discarded and replaced by one-frame waits, so the download advances one step
        /// per frame.
        /// </summary>
        public IEnumerator Download(int id, string path, Action<object> OnResult)
        {
            AssetBundle bundle = null;
            string assetBundleName = GetAssetName(id);
            if(!assetBundleList.TryGetValue(assetBundleName, out bundle))
            {
                AssetBundleDownloader downloader = null;
                if(!downloaderList.TryGetValue(assetBundleName, out downloader))
                {
                    downloader = AddDownloaderList(assetBundleName);

                    // Subscribed before the enumerator is created, so the callback is in place
                    // before the first MoveNext.
                    downloader.OnDownload += loader=>{OnResult(loader.IsValid() ? loader.assetBundle.Load(RemoveExtension(path)) : null);};
                    var waitLoading = downloader.DownloadAssetBundle(assetBundleName, msg=>{Logger.Error(msg);});

                    while (waitLoading.MoveNext())
                    {
                        yield return null;
                    }
                }
                else
                {
                    bool waitLoading = true;
                    // Waits on a flag set by the other caller's download. OnFinish also clears it,
                    // so the loop ends even if Unload replaces OnDownload first.
                    downloader.OnDownload += loader=>{waitLoading = false;OnResult(loader.IsValid() ? loader.assetBundle.Load(RemoveExtension(path)) : null);};
                    downloader.OnFinish += loader=>{waitLoading = false;};

                    while (waitLoading)
                    {
                        yield return null;
                    }
                }
            }
            else
            {
                OnResult(bundle.Load(RemoveExtension(path)));
            }
        }

        /// <summary>
        /// Assigning a no-op replaces every OnDownload subscriber, but downloaders stay in
        /// downloaderList with OnFinish intact, so a download still in flight enters the cache
        /// afterwards. isAll is passed to AssetBundle.Unload, where true also destroys objects
        /// already loaded from the bundle.
        /// </summary>
        public void Unload(bool isAll)
        {
            foreach(var downloader in downloaderList)
            {
                downloader.Value.OnDownload = (obj)=>{};
            }

            foreach(var abundle in assetBundleList)
            {
                Logger.Debug(" - Unload AssetBundle : " + abundle.Key);
                abundle.Value.Unload(isAll);
            }

            assetBundleList.Clear();
        }

        /// <summary>
        /// Each id is logged here even when Unload(int, bool) finds nothing cached and skips it.
        /// </summary>
        protected void Unload(List<int> list, bool isAll)
        {
            foreach(var id in list)
            {
                Logger.Debug(" - Unload AssetBundle : " + id);
                Unload(id, isAll);
            }
        }

        /// <summary>
        /// Ignores ids that are not cached, including those still downloading; their downloaders
        /// are left untouched.
        /// </summary>
        protected void Unload(int id, bool isAll)
        {
            string assetBundleName = GetAssetName(id);
            AssetBundle bundle = null;
            if(assetBundleList.TryGetValue(assetBundleName, out bundle))
            {
                Logger.Debug(" - Unload AssetBundle : " + id);
                bundle.Unload(isAll);
                assetBundleList.Remove(assetBundleName);
            }
        }

        /// <summary>
        /// Lookup only: returns null when the bundle is not cached and never starts a download.
        /// </summary>
        public object GetObject(int id, string path)
        {
            string assetBundleName = GetAssetName(id);
            AssetBundle bundle = null;
            if(assetBundleList.TryGetValue(assetBundleName, out bundle))
            {
                return bundle.Load(RemoveExtension(path));
            }
            return null;
        }

        // .拡張子を取る
        private string RemoveExtension(string path)
        {
                // Cuts at the first dot, not the last: "a/b.c.png" gives "a/b", a dot in a folder
                // name cuts there too, ".png" gives an empty string, and a path with no dot is
                // returned unchanged.
                int index = path.IndexOf (".");

                // ".", 拡張子が発見できた場合
                if (0 <= index)
                {
                        return path.Substring(0, index);
                }
                
                return (path);
        }
    }
}
