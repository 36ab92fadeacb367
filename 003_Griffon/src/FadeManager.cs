/*
 * Drives scene fades through a single registered FadeManager and one UIFade that is created on
 * demand. The Fade property instantiates the UIFade from fadePrefab under this object on first
 * access and subscribes to its fade-in and fade-out end events. OnDestroy unsubscribes from those
 * events, deletes the UIFade and unregisters the instance. Static helpers look up the registered
 * instance and return false when there is none. The two coroutines start a fade and then yield one
 * frame at a time until IsPlayFade turns false.
 */
using UnityEngine;

/// <summary>シーンフェード制御</summary>
public class FadeManager: MonoInstance<FadeManager>
{
	/// <summary>フェードUI</summary>
	public GameObject fadePrefab;

	private UIFade _fade = null;
	/// <summary>フェードUI</summary>
	public UIFade Fade{
		get{
			if(_fade == null) {
				// Any first use creates the UI, including the read-only checks isPlayingFade and
				// isPlayingFadeOut, so those checks can instantiate the prefab.
				_fade = UIUtility.InstantiateGetComponent<UIFade>(gameObject, fadePrefab);
                _fade.OnFadeIn += this.OnFadeIn;
                _fade.OnFadeOut += this.OnFadeOut;
            }

			return _fade;
		}
	}
    void Awake ()
    {
        SetInstance(this);
    }

    void OnDestroy ()
    {
        // _fade is null when Fade was never read, and then there is nothing to unsubscribe or
        // delete.
        if(_fade != null) {
            _fade.OnFadeIn -= this.OnFadeIn;
            _fade.OnFadeOut -= this.OnFadeOut;
            _fade.DeleteThisObject();
            _fade = null;
        }
        // RemoveInstance clears the static slot only when it still holds this object, so
        // destroying a duplicate that SetInstance ignored leaves the registered manager in place.
        RemoveInstance();
    }

    //---------------------------------------
    // イベントハンドラー
    //---------------------------------------

    /// <summary>
    /// フェードイン終了 
    /// </summary>
    private void OnFadeIn(UIFade ui) 
    {
    }

    /// <summary>
    /// フェードアウト終了
    /// </summary>
    private void OnFadeOut(UIFade ui) 
    {
    }

    /// <summary>フェード中か</summary>
    public bool isPlayingFade()
    {
        return Fade.IsPlayFade;
    }

    /// <summary>フェードアウト中か</summary>
    public bool isPlayingFadeOut() {
        return Fade.IsFadeOut;
    }

    #region Static
    /// <summary>同インスタンスへのアクセスの為のヘルパメソッド</summary>
    public static bool InstanceAction(System.Func<FadeManager, bool> func) 
    {
        FadeManager instance = FadeManager.GetInstance();
        if(instance != null) 
        {
            return func(instance);
        }
        return false;
    }
    /// <summary>フェード中か</summary>
    public static bool isFade() 
    {
        return FadeManager.InstanceAction((obj) => {
            return obj.isPlayingFade();
        });
    }

    /// <summary>フェードイン</summary>
    public static bool FadeIn() {
        return FadeManager.InstanceAction((obj) =>{ 
            return obj.Fade.FadeIn();
        });
    }

    /// <summary>フェードアウト</summary>
    public static bool FadeOut()
    {
        return FadeManager.InstanceAction((obj) => { 
            return obj.Fade.FadeOut();
        });
    }
    
    /// <summary>フェード終了待ち</summary>
    public static System.Collections.IEnumerator FadeInAndWait()
    {
        var mgr = FadeManager.GetInstance();
        if(mgr == null) yield break;

        // フェードがはじまるまで待つ
        yield return null;
        mgr.Fade.FadeIn();
        yield return null;

        // フェードが終わるまで待つ
        while(mgr.isPlayingFade()) {
            yield return null;
        }
    }

    /// <summary>フェード終了待ち</summary>
    public static System.Collections.IEnumerator FadeOutAndWait()
    {
        var mgr = FadeManager.GetInstance();
        if(mgr == null) yield break;

        // フェードがはじまるまで待つ
        yield return null;
        // If a fade-out is already running, the coroutine ends at once without starting another
        // fade or waiting for the current one.
        if(mgr.isPlayingFadeOut()) yield break;
        mgr.Fade.FadeOut();
        yield return null;

        // フェードが終わるまで待つ
        while(mgr.isPlayingFade()) {
            yield return null;
        }
    }

    #endregion
}
