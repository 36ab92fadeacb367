/*
 * Animates a sprite's x scale in proportion to Now / MaxRange, with Now moving at a fixed speed
 * toward Target. StartGaugeAnimation starts a run, while SetNowGauge places the gauge without one.
 * A zero speed marks the animation as done, so Update stops once Target is reached, and
 * IsGaugeAnimationDone reports this to callers.
 */
using UnityEngine;
using System;
using Griffon;

/// <summary>
/// Gauge that slides from Now to Target in AnimationTime seconds for a full-range sweep, and
/// invokes a callback on the frame it reaches MaxRange.
/// </summary>
public class LevelUpGauge : GriffonBehaviour
{
	// フィールド
	[SerializeField]
	private UISprite GaugeSprite;

	[SerializeField]
	private float AnimationTime = 1.0f;
	[SerializeField]
	private float? GaugeMaxWidth = null;

	// 公開プロパティ
	public float Now { get; set; }
	public float Target { get; set; }
	public float MaxRange { get; set; }

	/// <summary>
	/// 初期化処理
	/// </summary>
	void Awake()
	{
		// GaugeSprite must be assigned before Awake, because its x scale is read here as the full
		// width.
		if (GaugeMaxWidth == null) {
			GaugeMaxWidth = GaugeSprite.transform.localScale.x;
		}
	}

	public void SetNowGauge(float nowValue, float gaugeMaxValue)
	{
		// A zero speed keeps Update from moving Now, and clearing the callback means no stale one
		// fires later.
		OnGaugeMax = null;
		this.Now     = (nowValue < gaugeMaxValue) ? nowValue : gaugeMaxValue;
		this.Target    = this.Now;
		this.MaxRange  = gaugeMaxValue;
		addNumberPerSeconds = 0.0f;
		UpdateGaugeSprite();
	}
	/// <summary>
	/// ゲージアップ開始
	/// </summary>
	/// <param name="nowValue">今のゲージ量</param>
	/// <param name="nextValue">次のゲージ量</param>
	/// <param name="gaugeMaxValue">ゲージ幅</param>
	public void StartGaugeAnimation(Action _CBGaugeMax, float nowValue, float nextValue, float gaugeMaxValue)
	{
		this.OnGaugeMax = _CBGaugeMax;
		this.Now     = (nowValue  < gaugeMaxValue) ? nowValue  : gaugeMaxValue;
		this.Target    = (nextValue < gaugeMaxValue) ? nextValue : gaugeMaxValue;
		this.MaxRange  = gaugeMaxValue;
		// The speed covers the full range in AnimationTime, so a partial move takes less time. For
		// example, MaxRange 100 and AnimationTime 1 moving from 20 to 70 runs at 100 per second
		// and takes 0.5 s.
		this.addNumberPerSeconds = MaxRange / AnimationTime;
		// When Now equals Target, the first Update snaps Now to Target and stops.
		if (this.Now > this.Target)
		{
			this.addNumberPerSeconds = -addNumberPerSeconds;
		}
		UpdateGaugeSprite();
	}
	
	private Action OnGaugeMax;
	
	/// <summary>
	/// 更新処理
	/// </summary>
	void Update()
	{
		if (this.IsGaugeAnimationDone()) {
			return;
		}
		this.Now += this.addNumberPerSeconds * Time.deltaTime;
		if (addNumberPerSeconds < 0.0f) {
			// Overshoot in either direction is snapped back to Target, and the speed zeroes so the
			// next frame returns early.
			if (this.Now <= this.Target) {
				this.Now = this.Target;
				this.addNumberPerSeconds = 0.0f;
			}
		} else if (this.Now >= this.Target) {
			this.Now = this.Target;
			this.addNumberPerSeconds = 0.0f;
		}
		UpdateGaugeSprite();
		// The callback fires only when Now lands on MaxRange. Because the speed is zero from then
		// on, it fires once per animation and never when Target is below MaxRange.
		if (Math.Abs(this.Now - this.MaxRange) < float.Epsilon && OnGaugeMax != null)
		{
			OnGaugeMax();
		}
	}

	/// <summary>
	/// ゲージ描画の更新
	/// </summary>
	private void UpdateGaugeSprite()
	{
		if (this.GaugeSprite == null) {
			return;
		}
		
		// ケージ描画の更新
		float rate = this.Now / this.MaxRange;
		// 幅 0 以下で描画しない 
		if (rate < float.Epsilon) {
			this.GaugeSprite.cachedGameObject.SetActive( false );
		} else {
			this.GaugeSprite.cachedGameObject.SetActive( true );
			Vector3 scale = this.GaugeSprite.cachedTransform.localScale;
			// The width is the full width times the rate: Now 30 with MaxRange 120 gives a quarter
			// of GaugeMaxWidth.
			scale.x = GaugeMaxWidth.Value * rate;
			this.GaugeSprite.cachedTransform.localScale = scale;
		}
	}

	public bool IsGaugeAnimationDone()
	{
		return (Math.Abs(addNumberPerSeconds) < float.Epsilon);
	}

	private float addNumberPerSeconds;
}
