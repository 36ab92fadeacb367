/*
 * Draws a horizontal gauge by setting a sprite's x scale to value / max of the width captured in
 * Awake, and hides the sprite when the width is zero. Setting MaxValue, NextValue or NowValue
 * raises IsUpdate, and Update redraws only while it is set. Without lerp the new width is applied
 * in one frame. With lerp, m_lerpRate moves at m_lerpRateSpeed per second toward the target ratio,
 * and IsUpdate clears when it arrives. Subclasses can hook OnUpdateGauge after each redraw and can
 * override UpdateGaugeVisible.
 */
using UnityEngine;
using Griffon;

public class GaugeBase : GriffonBehaviour
{
	// パブリックパラメータ
	public UISprite m_gaugeBGSprite;		// ゲージの背景を表示するスプライト
	public UISprite m_gaugeSprite;			// ゲージを表示するスプライト
	public bool m_isLerpMove;				// 線形補間による動き
	public float m_lerpRateSpeed = 1f;		// 線形補間する時の補間率
	

	// パブリックメソッド
	
	// HPの最大値
	public float MaxValue {
		get { return m_maxValue;}
		set 
		{
			if(m_maxValue != value)
			{
				m_maxValue = value;
				
				IsUpdate = true;
			}
		}
	}
	// HPを移動させたい値
	public float NextValue
	{
		get {return m_nextValue;}
		set
		{
			// The new target is compared against the current value, not the previous target, so a
			// target equal to NowValue is ignored.
			if(m_nowValue != value)
			{
				m_nextValue = value;
				
				IsUpdate = true;
			}
		}
	}

	// HPが今現在の値
	public float NowValue
	{
		get {return m_nowValue;}
		set
		{
			if(m_nowValue != value)
			{
				m_nowValue = value;
				// Setting the current value also moves the target there, so the gauge goes
				// straight to it rather than animating from the old value.
				m_nextValue = value;
				
				IsUpdate = true;
			}
		}
	}
	
	// プライベートパラメータ
	private float m_maxValue = 1.0f;	// HPの最大値
	private float m_nextValue;			// HPを移動させたい値
	private float m_nowValue;			// HPが今現在の値
	
	private float m_gaugeWidth;		// HPのスケール
	
	private bool m_isUpdate = false; // HPゲージがアップデートの必要があるか
	private float m_lerpRate = 0f;
	private float m_limitRate = 0f;
	
	private bool m_isMinus = false;	// マイナス方向に移動しているか
	
	// プライベートメソッド
	
	// ゲージの横幅
	protected float GaugeWidth { get { return m_gaugeWidth; }}
	
	// ゲージ更新が必要か
	protected bool IsUpdate
	{
		get {return m_isUpdate;}
		set
		{
			m_isUpdate = value;
			// The start and end ratios are captured when the update is marked. For example, max
			// 100, now 80 and next 20 give m_isMinus true, with the rate starting at 0.8 and
			// falling to 0.2.
			if (m_isUpdate && m_isLerpMove)
			{
				m_isMinus = m_nowValue > m_nextValue ? true : false;
				m_lerpRate = m_nowValue / m_maxValue;
				m_limitRate = m_nextValue / m_maxValue;
			}
		}
	}
	
	// Use this for initialization
	public virtual void Awake ()
	{
		if (m_gaugeSprite != null)
		{
			// The sprite's authored x scale is taken as the full-width gauge, and the gauge then
			// starts empty and hidden.
			m_gaugeWidth = m_gaugeSprite.cachedTransform.localScale.x;
			SetupGauge(m_gaugeSprite, 0);
		}
	}
	
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		UpdateGauge ();
	}

	// ゲージの描画を更新
	protected virtual void UpdateGauge()
	{
		// 更新不要
		if (IsUpdate == false)
		{
			return;
		}
		
		// ゲージスプライトが無い
		if (m_gaugeSprite == null)
		{
			return;
		}
		
		// ゲージの最大値が0以下
		if (m_maxValue <= 0.0f)
		{
			return;
		}
		
		// Targets above the maximum are clamped, so next 120 with max 100 draws the full width.
		if (m_maxValue < m_nextValue)
		{
			m_nextValue = m_maxValue;
		}
		
		int gaugeWidth = 0;
		if (!m_isLerpMove)
		{
			// Without lerp the width is computed directly: width 200, next 50 and max 100 give
			// 100, truncated to int.
			gaugeWidth = Mathf.Max(0, (int)(m_gaugeWidth * (m_nextValue / m_maxValue)));
			
			IsUpdate = false;
		}
		else
		{
			if (m_isMinus == false)
			{
				m_lerpRate += m_lerpRateSpeed * Time.deltaTime;
				
				if (m_limitRate < m_lerpRate)
				{
					m_lerpRate = m_limitRate;
					
					IsUpdate = false; 
				}
			}
			else
			{
				m_lerpRate -= m_lerpRateSpeed * Time.deltaTime;
				
				if (m_limitRate > m_lerpRate)
				{
					m_lerpRate = m_limitRate;
					
					IsUpdate = false; 
				}
			}
			
			// Mathf.Lerp clamps its rate to 0..1, so a limit ratio above 1 still draws no more
			// than the full width.
			float gaugeValue = Mathf.Lerp(0f, m_maxValue, m_lerpRate);
			gaugeWidth = Mathf.Max(0, (int)(m_gaugeWidth * (gaugeValue / m_maxValue)));
		}
		
		SetupGauge(m_gaugeSprite, gaugeWidth);
		
		// m_nowValue takes the target on the first redraw, so NowValue reports the destination
		// while a lerp is still drawing.
		m_nowValue = m_nextValue;

		OnUpdateGauge();
		return;
	}

	// ゲージ更新時のイベント
	protected virtual void OnUpdateGauge()
	{
		return;
	}
	
	// ゲージの可視性を更新
	// サブクラスで機能を拡張可能
	protected virtual void UpdateGaugeVisible(UISprite sprite, bool is_active)
	{
		if (is_active != sprite.enabled)
		{
			sprite.enabled = is_active;
		}
	}
	
	// ゲージ設定
	protected void SetupGauge(UISprite sprite, int gauge_width)
	{
		sprite.cachedTransform.localScale = new Vector3(gauge_width, sprite.cachedTransform.localScale.y, sprite.cachedTransform.localScale.z);
		// A zero width hides the sprite through UpdateGaugeVisible.
		bool is_active = gauge_width == 0 ? false : true;
		UpdateGaugeVisible(sprite, is_active);
	}
}
