/*
 * Tracks per-clip playback settings for legacy Animation components, keyed by clip name. Clips
 * play either as plain looping playback or as one-shot ActiveAnimation runs that message a target
 * when they finish. Callers set loop and finish-notification options for a clip name and then call
 * Play. Every accessor goes through GetAnimationData, which creates an entry for an unknown name.
 * A coroutine drops entries whose clip is no longer playing every three seconds, and on
 * destruction each clip still playing gets its finish message sent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AnimHelper : GriffonBehaviour 
{
	/// <summary>
	/// Per-clip state; _anim stays null until Play runs, and IsPlaying reports false for such
	/// entries.
	/// </summary>
	internal class AnimData
	{
		public	string					_clipName		= string.Empty;
		public	UnityEngine.Animation	_anim			= null;
		public  bool					_isLoop			= false;
		public	GameObject				_notifyTarget = null;
		public	ActiveAnimation			_actAnim		= null;
		public	string					_onFinishCB		= string.Empty;
	}

	/// <summary>
	/// Keyed by clip name only, so two Animation components playing clips of the same name share
	/// one entry.
	/// </summary>
	private	Dictionary<string, AnimData>	_playList = new Dictionary<string, AnimData>();

	void Start()
	{
		// 自動再生リストのリフレッシュ開始
		StartCoroutine(RefreshPlayList());
	}

	void OnDestroy()
	{
		Destroy();
	}

	void Destroy()
	{
		// 自動再生オブジェクトが再生中の場合はクリア終了を通知する
		// 終了してるだけならば問題ない
		foreach( AnimData animData in _playList.Values )
		{
			// Clips that are no longer playing are skipped, so the finish message here goes out
			// only for playback cut short by destruction.
			if( animData != null && IsPlaying(animData._clipName) )
			{
				// 再生終了
				if( animData._notifyTarget != null )
				{
					// DontRequireReceiver keeps a target without a matching method from raising an
					// error; the helper itself is passed as the message argument.
					animData._notifyTarget.SendMessage(
														animData._onFinishCB,
														this,
														SendMessageOptions.DontRequireReceiver
														);
				}
			}
		}

		_playList.Clear();
	}

	// 3秒毎のチェック
	IEnumerator RefreshPlayList()
	{
		// Entries whose clip stopped, or that were never played, are removed, so loop and notify
		// settings made without a following Play are lost at the next pass.
		while(true)
		{
			bool removed = false;

			foreach( string clipName in _playList.Keys )
			{
				AnimData data = _playList[clipName];

				if( data != null && !IsPlaying(data._clipName) )
				{
					// 再生終了
					_playList.Remove(clipName);
					removed = true;
					// The removal invalidates the key enumerator, so the scan stops here and,
					// through continue, restarts at once without waiting; one entry goes per pass
					// until none is finished.
					break;
				}
			}

			if( removed )
			{
				continue;
			}
			
			yield return new WaitForSeconds(3.0f);
		}
	}


	// 再生リストに追加ないしは取得
	AnimData GetAnimationData(string clip_name)
	{
		AnimData animData = null;

		// Unknown names get a fresh entry, so even IsPlaying and Stop on a never-played clip
		// insert one.
		if( !_playList.TryGetValue(clip_name, out animData) )
		{
			animData = new AnimData();
			animData._clipName = clip_name;

			_playList.Add(clip_name, animData);
		}

		return animData;
	}

	/// <summary>
	/// 再生開始
	/// </summary>
	public void Play(UnityEngine.Animation anim, string clip_name)
	{
		// clip_name must not be null; an empty name is ignored.
		if( anim == null || 0 == clip_name.Length )
		{
			return;
		}

		// シーケンスの巻き戻し
		anim.Rewind(clip_name);

		AnimData animData = GetAnimationData(clip_name);

		ActiveAnimation actAnim = null;

		// Loop mode comes from a SetLoopState call made beforehand for this clip name.
		if( animData._isLoop )
		{
			// ループ再生
			actAnim = anim.gameObject.GetComponent<ActiveAnimation>();

			if( actAnim != null )
			{
				// Disabling any ActiveAnimation on the object keeps it from driving the clip while
				// it loops.
				actAnim.enabled = false;
			}

			anim[clip_name].wrapMode = WrapMode.Loop;

			anim.enabled = true;
			// Sample applies the rewound first frame before playback starts.
			anim.Sample();
			anim.Play(clip_name);
		}
		else
		{
			// アクティブアニメーションを使う

			// 1回再生
			actAnim = ActiveAnimation.Play(anim, clip_name, AnimationOrTween.Direction.Forward);

			if( actAnim != null )
			{
				// 再生終了通知
				if( animData._notifyTarget != null && !string.IsNullOrEmpty(animData._onFinishCB) )
				{
					actAnim.eventReceiver = animData._notifyTarget;
					actAnim.callWhenFinished = animData._onFinishCB;
				}
			}

			animData._actAnim = actAnim;
		}

		animData._anim = anim;
		animData._clipName = clip_name;
	}

	public void Play(UnityEngine.Animation anim, AnimationClip clip)
	{
		if( clip == null )
		{
			return;
		}

		Play(anim, clip.name);
	}

	/// <summary>
	/// 再生終了
	/// </summary>
	public void Stop(string clip_name)
	{
		// For an unknown name this inserts an entry and the Remove below takes it out again,
		// leaving the list unchanged.
		AnimData animData = GetAnimationData(clip_name);

		// 再生してるならとめる
		if( animData._anim != null && IsPlaying(clip_name) )
		{
			animData._anim.Stop(clip_name);
		}

		// 再生リストから削除
		_playList.Remove(clip_name);
	}

	public void Stop(AnimationClip clip)
	{
		if( clip == null )
		{
			return;
		}

		Stop(clip.name);
	}

	/// <summary>
	/// ループ再生設定
	/// </summary>
	public void SetLoopState(string clip_name, bool isLoop)
	{
		AnimData animData = GetAnimationData(clip_name);
		animData._isLoop = isLoop;
	}

	public void SetLoopState(AnimationClip clip, bool isLoop)
	{
		if( clip == null )
		{
			return;
		}

		SetLoopState(clip.name, isLoop);
	}

	/// <summary>
	/// 再生終了時のメッセージ通知設定
	/// </summary>
	public void SetNotify_AnimFinish(string clip_name, GameObject target, string callback)
	{
		AnimData animData = GetAnimationData(clip_name);
		animData._notifyTarget = target;
		animData._onFinishCB = callback;
	}

	public void SetNotify_AnimFinish(AnimationClip clip, GameObject target, string callback)
	{
		if( clip == null )
		{
			return;
		}

		SetNotify_AnimFinish(clip.name, target, callback);
	}

	/// <summary>
	/// 再生中かのチェック
	/// </summary>
	public bool IsPlaying(string clip_name)
	{
		AnimData animData = GetAnimationData(clip_name);

		if( animData == null || animData._anim == null )
		{
			return false;
		}

		return animData._anim.IsPlaying(clip_name);
	}

	public bool IsPlaying(AnimationClip clip)
	{
		if( clip == null )
		{
			return false;
		}

		return IsPlaying(clip.name);
	}
}
