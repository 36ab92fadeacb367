/*
 * Plays the full-screen fade through a singleton. The static FadeIn and FadeOut return false when
 * no instance exists, and otherwise ask PlayFade for a clip. PlayFade ignores requests while a
 * fade is running. It starts the clip via AnimHelper and registers Notify_AnimFinish, which clears
 * the playing flag when the clip ends.
 */
using UnityEngine;

/// <summary>
/// 画面全体にかかるフェードを管理するマネージャー.
/// </summary>
[RequireComponent(typeof(AnimHelper))]
public class UIFadeManager : MonoInstance<UIFadeManager>
{
	[SerializeField]
	private FadeSupport _animTarget;
	private AnimHelper _animHelper;

	private bool _isPlaying;
	public bool IsFadePlaying
	{
		get	{ return _isPlaying; }
		private set {}
	}

	/// <summary>
	/// StartのかわりにAwake
	/// </summary>
	private void Awake()
	{
		SetInstance(this);
		_animHelper = gameObject.GetComponent<AnimHelper>();
	}

	/// <summary>
	/// OnDestroyのかわり
	/// </summary>
	private void OnDestroy()
	{
		this.RemoveInstance();
	}


	public static bool IsFade()
	{
		// With no manager present, this reports that no fade is running.
		if( MonoInstance<UIFadeManager>.GetInstance() == null ) return false;
		return MonoInstance<UIFadeManager>.GetInstance().IsFadePlaying;
	}

	/// <summary>
	/// フェードイン
	/// </summary>
	public static bool FadeIn()
	{
		if( MonoInstance<UIFadeManager>.GetInstance() == null ) return false;
		MonoInstance<UIFadeManager>.GetInstance().PlayFade(Griffon.UIFade.FadeType.FadeIn);
		// This returns true even when PlayFade ignores the request because a fade is running.
		return true;
	}

	/// <summary>
	/// フェードアウト
	/// </summary>
	public static bool FadeOut()
	{
		if( MonoInstance<UIFadeManager>.GetInstance() == null ) return false;
		MonoInstance<UIFadeManager>.GetInstance().PlayFade(Griffon.UIFade.FadeType.FadeOut);
		return true;
	}

	private void PlayFade(Griffon.UIFade.FadeType type)
	{
		// Requests during a fade are dropped, not queued.
		if (_isPlaying)
		{
			return;
		}

		if (_animTarget == null)
		{
			return;
		}

		// The target is activated before the clip plays so the fade is visible.
		UIUtility.SetActiveRecursively(_animTarget.gameObject, true);

		string clipName = string.Empty;
		Animation anime = _animTarget.gameObject.GetComponent<Animation>();
		switch (type)
		{
			case Griffon.UIFade.FadeType.FadeOut:
	            clipName = _animTarget.GetFadeOutClipName();
				break;
			case Griffon.UIFade.FadeType.FadeIn:
	            clipName = _animTarget.GetFadeInClipName();
				break;
		}
		// _isPlaying is set only when both an Animation and a clip name exist. Otherwise it stays
		// false and later requests are not blocked.
		if (anime != null && clipName.Length > 0)
		{
			// The callback is named by string, so renaming Notify_AnimFinish would stop _isPlaying
			// from ever clearing.
			_animHelper.SetNotify_AnimFinish(clipName, gameObject, "Notify_AnimFinish");
			_animHelper.Play(anime, clipName);
		    _isPlaying = true;
		}
	}

	/// <summary>
	/// アニメーション再生終了に移行する.
	/// </summary>
	public void Notify_AnimFinish()
	{
		_isPlaying = false;
	}
}
