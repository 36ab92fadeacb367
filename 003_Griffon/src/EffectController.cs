/*
 * Drives one effect instance: pausing and resuming its animations and particles, tracking whether
 * it is still playing, and recycling it. Awake finds the child named sk and uses its
 * ParticleSystem, or else its skTime, whose duration Update counts down. When self-destruct is on
 * and playback has ended, Update calls OnDormancy, which hides and resets a cached instance for
 * reuse or requests deletion otherwise. RecycleInitialize brings a dormant instance back, and
 * Clone copies an instance's state into a new one under the default parent.
 */
using Griffon;
using UnityEngine;

///<summary>エフェクトを制御するMonoBehaviour</summary>
public class EffectController : GriffonBehaviour, IEffectCasheObject
{
	/// <summary>エフェクト配下にあるすべての Animation</summary>
	private Animation[] animations;
	/// <summary>エフェクト配下にあるすべてのパーティクル</summary>
	private ParticleSystem[] particles;
	/// <summary>制御用パーティクル</summary>
	private ParticleSystem playParticleSystem;
	/// <summary>制御用skTime</summary>
	private skTime playSkTime;
	/// <summary>削除までの時間</summary>
	private float m_skTimeLimit;
	/// <summary>ループを受け取るだけの受け皿</summary>
	private bool m_skTimeLoop;
	/// <summary>ポーズ状態</summary>
	private bool isPause;

	/// <summary>
	/// When false, Update never sends the effect to dormancy, so it stays until removed explicitly.
	/// </summary>
	public bool isSelfDestruct = true;

	/// <summary>エフェクトの削除要求が通ったことを知らせる。</summary>
	public bool IsDeleted {
		get;
		private set;
	}

	public bool IsDormancy {
		get;
		private set;
	}

	public ulong DormancyTime {
		get;
		private set;
	}

	public EffectTransformController myTransformCtrl {
		get;
		set;
	}
	
	public Transform defaultParentTransform {
		get;
		set;
	}

	public bool IsCashe {
		get;
		set;
	}
	
	/// <summary>
	/// Reactivates a dormant instance; ResetLimitTime rereads the skTime duration because the
	/// countdown from its last use is otherwise already spent.
	/// </summary>
	public void RecycleInitialize(bool loop) {
		isSelfDestruct = true;
		setLoop( loop );
		isPause = false;
		IsDormancy = false;
		gameObject.SetActive(true);
		// モーションごとに値が違うので初期化時に再取得する必要あり
		ResetLimitTime();

		if( particles == null ) {
			return;
		}

		foreach( ParticleSystem particle in particles ) {
			if( particle == null ) {
				continue;
			}
			if( particle == playParticleSystem ) {
				// 再生中であることを判定しているのでここでコントロールしない.
				continue;
			}
			particle.renderer.enabled = true;
		}
	}

	public void OnDormancy() {
		// Only cached instances sleep; others are deleted. Repeated calls and calls after deletion
		// do nothing.
		if( IsCashe ) {
			if( IsDeleted ) {
				// 削除要求済み.
				return;
			}
	
			if( IsDormancy ) {
				// 休眠状態.
				return;
			}
	
			IsDormancy = true;
			ResetParticle();
			if( gameObject != null ) {
				gameObject.SetActive(false);
			}
			if( myTransformCtrl != null ) {
				myTransformCtrl.OnDormancy();
			}
			if( defaultParentTransform != null ) {
				// 親を辿る方法だと、本体を削除するときに親をたどって休眠したエフェクトを消してしまう.
				transform.parent = defaultParentTransform;
			}
			DormancyTime = UnixTime.Now;
		}
		else {
			RequestDelete();
		}
	}

	/// <summary>
	/// IsDeleted is set by OnDestroy, so an instance that is already destroyed is not deleted
	/// again.
	/// </summary>
	public void RequestDelete() {
		if( IsDeleted) {
			return;
		}

		DeleteThisObject();
	}

	/// <summary>
	/// パーティクルにループ処理を設定します
	/// </summary>
	/// <param name='loop'>
	/// true:ループ有効<br />
	/// false:ループ無効.
	/// </param>
	public void setLoop(bool loop)
	{
		if(playParticleSystem != null)
		{
			playParticleSystem.loop = loop;
		}

		m_skTimeLoop = loop;
	}

	///<summary>エフェクトが再生中かを返す関数</summary>
	public bool isPlaying()
	{
		if(playParticleSystem != null && playParticleSystem.isPlaying)
		{
			return true;
		}

		if( playSkTime != null ) {
			// An skTime effect counts as playing while its remaining time is positive or looping
			// is on; with looping on it never ends.
			if(m_skTimeLimit > 0 || m_skTimeLoop)
			{
				return true;
			}
		}

		return false;
	}
	
	/// <summary>ポーズ処理</summary>
	public void Pause()
	{
		if( isPause ) {
			return;
		}
		
		isPause = true;
		PauseEffectAnimation( isPause );
	}
	
	/// <summary>ポーズ再開処理</summary>
	public void Restart()
	{
		if( ! isPause ) {
			return;
		}

		isPause = false;
		PauseEffectAnimation( isPause );
	}

	public IEffectCasheObject Clone() {// 本体を休眠状態にするので、直接依存しているデータはすべて伝播する。
		EffectController clone = (EffectController)Instantiate( this );

		clone.isSelfDestruct = isSelfDestruct;
		clone.m_skTimeLoop = m_skTimeLoop;
		clone.isPause = isPause;
		clone.IsDeleted = IsDeleted;
		clone.IsDormancy = IsDormancy;
		clone.DormancyTime = DormancyTime;

		Transform cloneTrasform = clone.transform;
		clone.myTransformCtrl = myTransformCtrl;

		// The clone is placed under the default parent with identity local position, rotation and
		// scale, and shares the same transform controller.
		cloneTrasform.parent = defaultParentTransform;
		clone.defaultParentTransform = defaultParentTransform;
		cloneTrasform.localPosition = Vector3.zero;
		cloneTrasform.localRotation = Quaternion.identity;
		cloneTrasform.localScale = Vector3.one;

		return clone;
	}

	///<summary>スタート処理</summary>
	private void Awake()
	{
		// Without a child named sk neither driver is set, so isPlaying reports false and a
		// self-destructing effect goes dormant on its first Update.
		Transform playObjectTransform = transform.FindChild( "sk" );
		if( playObjectTransform == null || playObjectTransform.gameObject == null ) {
			Logger.Error( "sk not found : " + gameObject.name );
		} else {
			// A ParticleSystem on sk takes priority; skTime is only looked up when there is none.
			playParticleSystem = playObjectTransform.gameObject.GetComponent<ParticleSystem>();
			if( playParticleSystem == null ) {
				playSkTime = playObjectTransform.gameObject.GetComponent<skTime>();
			}
			ResetLimitTime();
		}
		
		//全てのAnimationを取得
		animations = gameObject.GetComponentsInChildren<Animation>();
		//全てのParticleSystemを取得
		particles = gameObject.GetComponentsInChildren<ParticleSystem>();
	}

	private void ResetLimitTime()
	{
		if( playParticleSystem == null && playSkTime == null ) {
			Logger.Error( "skTime not found : " + gameObject.name );
		} else if( playSkTime != null) {
			m_skTimeLimit = playSkTime.time;
		}
	}

	///<summary>エフェクト配下のアニメーションを一時停止処理</summary>
	private void PauseEffectAnimation( bool pause )
	{
		// Animation speed 0 freezes and 1 resumes; particles follow isPause, which Pause and
		// Restart set before calling, so it agrees with the argument. Inactive particles are
		// skipped.
		float speed = pause ? 0.0f : 1.0f;
		foreach( Animation anim in animations ) {
			if( anim == null ) {
				continue;
			}
			
			foreach( AnimationState ani in anim ) {
				ani.speed = speed;
			}
		}

		if( particles == null ) {
			return;
		}
		
		foreach( ParticleSystem particle in particles ) {
			if( particle == null || particle.gameObject == null || ! particle.gameObject.IsActiveInHierarchy() ) {
				continue;
			}
			if( isPause ) {
				particle.Pause();
			} else {
				particle.Play();
			}
		}
	}

	///<summary>エフェクト配下のパーティクルを初期化</summary>
	private void ResetParticle()
	{
		if( particles == null || particles.Length == 0 ) {
			return;
		}

		foreach( ParticleSystem particle in particles ) {
			if( particle == null ) {
				continue;
			}
			// Clearing and rewinding every particle lets a recycled instance start from an empty
			// state.
			particle.Clear();
			particle.time = 0;
		}
	}

	///<summary>
	///毎フレーム処理
	///</summary>
	void Update()
	{
		if( isPause )
		{
			return;
		}

		if( isSelfDestruct && !isPlaying() ) {
			OnDormancy();
		} else if(playSkTime){
			// The skTime countdown only runs while not paused, so pausing also stops the remaining
			// time from decreasing.
			m_skTimeLimit -= Time.deltaTime;
		}
	}
	
	///<summary>オブジェクト削除時に呼ばれる</summary>
	private void OnDestroy() {
		IsDeleted = true;
	}
	
}
