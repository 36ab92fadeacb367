/*
 * Plays animation clips on this object's Animation component, looking each one up by the name of
 * its MOTION_ID value. RegisterMotion loads a clip through motionLoader and adds it under that
 * name. RequestMotion only stores a pending request. Update then plays it through PlayMotion,
 * raises OnPlayMotion and clears the request, so if several requests arrive before an Update, the
 * last one wins. InstantPlayMotion skips the queue and samples the pose at once. PauseMotion and
 * RestartMotion switch the current state's speed between zero and MotionSpeed.
 */
using Game;
using UnityEngine;
using System;

/// <summary>
/// モーションの再生を制御するクラス
/// 定義されているもの以外は再生しない
/// 歩く動作などはLocomationControllerで一手に担う
/// </summary>
public class MotionController : MonoBehaviour
{
    /// <summary>
    /// Raised from Update after a queued request has been played; InstantPlayMotion does not raise
    /// it.
    /// </summary>
    public event Action<MOTION_ID> OnPlayMotion = default;

	public IMotionLoader motionLoader {get;set;}
	/// <summary>
	/// Speed given to the last played motion; RestartMotion puts it back after PauseMotion has set
	/// the state's speed to 0.
	/// </summary>
	private float MotionSpeed { get; set; }	//!< モーション再生速度

	//----- 外部からアクセスする可能性があるメンバ変数 -----
	public MOTION_ID? m_nowMotionID;		//!< 今再生中のモーションID
	//----- 外部からアクセスする可能性があるメンバ変数 -----
	
	private Animation m_motion;				//!< Animationステート管理クラス
	/// <summary>
	/// Set by PlayMotion and null until the first motion plays, so the pause and restart calls do
	/// nothing before then.
	/// </summary>
	private AnimationState m_nowAnimationState = null;//!< 今再生中のAnimationState

	/// <summary>
	/// "MC フェード時間" またはクロスフェード時間
	/// </summary>
	public float m_fadeTime = 0.2f;
	/// <summary>
	/// モーションリクエスト
	/// Updateの開始タイミングでリセットされる
	/// </summary>
	private struct MOTION_REQUEST
	{
		public MOTION_ID? id;
		public float fadeTime;
		public bool force;
		public float animationSpeed;
	}
	
	/// <summary>
	/// モーション再生リクエスト
	/// </summary>
	private MOTION_REQUEST m_request = new MOTION_REQUEST();
	
	
	/// <summary>
	/// A pending request counts as playing before Update consumes it. A ClampForever state stays
	/// playing on its last frame, so it counts only while time &lt; length: time 0.8 with length
	/// 1.0 gives true, and time 1.0 gives false.
	/// </summary>
	public bool IsNowPlayingMotion( MOTION_ID id)
    {
        if ( m_request.id.Equals(id))
        {
            return true;
        }

        // m_nowMotionID is nullable; when it holds no value, Equals(id) is false, so the method
        // returns false here.
        if (m_motion.isPlaying == false || m_nowMotionID.Equals(id) == false)
        {
            return false;
        }

        // loopしないアニメーション
        if ( m_nowAnimationState.wrapMode == WrapMode.ClampForever)
        {
            return m_nowAnimationState.time < m_nowAnimationState.length;
        }

        // loopするアニメーション
        return true;
	}
    
    /// <summary>
    /// 指定したモーションが持つ再生時間を返す
    /// </summary>
    /// <returns>モーション再生時間、モーションがない場合は0.0fが返る</returns>
    /// <param name="id">モーションID</param>
    public float GetMotionTime(MOTION_ID id)
    {
		// Uses the same enum-name key as RegisterMotion; Unity's Object bool conversion gives 0
		// for a clip that was never registered.
		var clip = m_motion.GetClip( id.ToString());
		return clip ? clip.length : 0f;
    }

    /// <summary>
    /// モーション再生リクエスト
    /// </summary>
    public void RequestMotion( MOTION_ID id, float motionAnimationSpeed)
	{
        // Uses the component's default m_fadeTime and no forcing.
        RequestMotion( id, m_fadeTime, false, motionAnimationSpeed);
	}

	/// <summary>
	/// モーション再生リクエスト
	/// </summary>
	public void RequestMotion( MOTION_ID id, float fadeTime, bool force, float motionAnimationSpeed)
	{
		// Overwrites any request not yet consumed this frame.
		m_request.id = id;
		m_request.fadeTime = fadeTime;
        m_request.force = force;
        m_request.animationSpeed = motionAnimationSpeed;
	}
    
    /// <summary>
    /// 指定したモーションを即時反映する
    /// </summary>
    public void InstantPlayMotion( MOTION_ID id)
    {
        // Zero fade and speed 1; Sample applies the pose right away instead of waiting for the
        // next animation update.
        PlayMotion( id, 0.0f, 1f);
        m_motion.Sample();
    }

	private void PlayMotion( MOTION_ID id, float fadeTime, float animationSpeed)
	{
		// If the name is empty or the clip is not registered, the method returns before touching
		// the current state, so m_nowMotionID keeps the previous id.
		string name = GetMotionName( id);
        if( string.IsNullOrEmpty( name)) { return; }
		
		var nextClip = m_motion.GetClip( name);
        if ( nextClip == null) { return; }
		
		// Restores the speed of the outgoing state, so a paused motion is not left frozen at speed
		// 0.
		ResetNowMotion();

		// 今回のモーションを探す
		AnimationState nextAnimationState = GetAnimationState( name);
		
		// モーション再生
		{
            MotionSpeed = animationSpeed;
			nextAnimationState.speed = MotionSpeed;

			// Rewinds a state that has already advanced, so replaying the same motion starts again
			// from frame 0.
			if( nextAnimationState != null && nextAnimationState.time > 0.0f) {
				// 0フレーム目から再生させるために再生位置を明示的に指定
				nextAnimationState.time = 0.0f;
			}
		}

		// 現在のモーション情報として登録
		m_nowAnimationState = nextAnimationState;
		m_nowMotionID = id;

        // While something is playing, CrossFade blends into the new clip over fadeTime; otherwise
        // Play starts it directly.
        if( m_motion.isPlaying)
        {
		    m_motion.CrossFade( name, fadeTime);
        }
        else
        {
            m_motion.Play( name);
        }
		m_motion.clip = nextClip;
	}
	
	private string GetMotionName( MOTION_ID id)
	{
		return id.ToString();
	}
    
    /// <summary>
    /// モーションの再生を止める
    /// </summary>
    public void  PauseMotion()
    {
        if ( m_nowAnimationState != null)
        {
            m_nowAnimationState.speed = 0f;
        }
    }
    
    /// <summary>
    /// モーションの再生を再会する
    /// </summary>
    public void RestartMotion()
    {
        if( m_nowAnimationState != null)
        {
            m_nowAnimationState.speed = MotionSpeed;
        }
    }

	/// <summary>
	/// 再生中のモーションを終了する
	/// </summary>
	private void ResetNowMotion()
	{
        RestartMotion();
	}

	/// <summary>
	/// m_motion is assigned only here, and every other method dereferences it.
	/// </summary>
	private void Awake()
	{
		m_motion = gameObject.GetComponent<Animation>();
		MotionSpeed = 1f;
		m_request.id = null;
		m_request.force = false;
		m_request.fadeTime = 0.0f;
	}

	private void Update()
	{
		// At most one request is played per frame; the fields are reset afterwards whether or not
		// a request was present.
		if( m_request.id != null) {
			PlayMotion( m_request.id.Value, m_request.fadeTime, m_request.animationSpeed);
            OnPlayMotion?.Invoke(m_request.id.Value);
		}

		// リクエストのクリア
		m_request.id = null;
		m_request.force = false;
		m_request.fadeTime = 0.0f;
	}
    
    /// <summary>
    /// アニメーションステートを取得
    /// </summary>
    public AnimationState GetAnimationState( MOTION_ID id)
    {
        return GetAnimationState( m_motion, id.ToString());
    }

	/// <summary>
	/// アニメーションステートを取得
	/// </summary>
	private AnimationState GetAnimationState( string name)
	{
		return GetAnimationState( m_motion, name);
	}
    
    /// <summary>
    /// アニメーションステートを取得
    /// </summary>
    public static AnimationState GetAnimationState(
        Animation anim, string name)
    {
        // Linear search by state name; returns the first match, or null if nothing matches.
        foreach( AnimationState state in anim)
        {
            if( state.name != name) { continue; }
            return state;
        }
        
        return null;
    }
    
    
	/// <summary>
	/// モーションの登録
	/// 同一アニメーションを複数回登録すると、
	/// 再生位置が同期するため、時系列が独立しないので注意すること
	/// </summary>
	public void RegisterMotion( MOTION_ID id)
	{
		string name = id.ToString();
		// A name that is already registered returns early, so the loader is not called again for a
		// duplicate.
		if ( m_motion.GetClip( name) != null)
        {
            return;
        }
        
		// The loader receives the enum's numeric value. When it returns null, nothing is added and
		// later PlayMotion calls for this id do nothing.
		var clip = motionLoader.LoadMotion((uint) id);
        if( clip == null) {
            return;
        }
        
		// アニメーション登録
		m_motion.AddClip( clip, name);
	}

}
