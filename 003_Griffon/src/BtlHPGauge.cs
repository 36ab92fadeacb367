/*
 * Base HP gauge that changes its bar sprite by HP ratio and shows blink and low-HP effects. Awake
 * remembers the normal sprite and hides the warning and danger sprites. OnUpdateGauge picks
 * danger, then warning, then normal, passes the bar's scale to whichever is shown, and toggles the
 * danger blink object. Subclasses call BlinkOn when HP drops.
 */
using UnityEngine;

public class BtlHPGauge : GaugeBase 
{
    //ブリンクエフェクト
    public UISprite m_blinkGaugeSprite;
    public TweenColor m_blinkGaugeTween;
    public UISprite m_warningGaugeSprite;
    public UISprite m_dangerGaugeSprite;
    public GameObject m_dangerBlinkObject;

    UISprite m_gaugeSpriteKeep;

    public float m_warningHPRate = 0.4f;
    public float m_dangerHPRate = 0.25f;

    protected bool isDead = false;

    //--------------------------------------------------
    /*
     *  生成時に初期化されます。リソース参照などをこちらで行います。
     */
	override public void Awake() {

        base.Awake();

        // The original sprite is kept so the bar can return to it when HP recovers.
        m_gaugeSpriteKeep = m_gaugeSprite;

        if( m_warningGaugeSprite != null ) {
            m_warningGaugeSprite.enabled = false;
        }
        if( m_dangerGaugeSprite != null ) {
            m_dangerGaugeSprite.enabled = false;
        }

        isDead = false;
	}

    //最大HP
    public float Max
    {
        get { return MaxValue; }
        set { MaxValue = value; }
    }

    //MAXHPに対する現在HPの比率
    public float Next
    {
        get { return NextValue; }
        set { NextValue = value; }
    }

    protected override void OnUpdateGauge() {
        //ブリンク用のゲージもサイズをあわせて
        if( m_blinkGaugeSprite != null && m_blinkGaugeSprite.cachedGameObject.IsActiveInHierarchy() ) {
            // Keeps the blink overlay the same length as the current bar.
            m_blinkGaugeSprite.cachedTransform.localScale = m_gaugeSprite.cachedTransform.localScale;
        }

        // Danger is checked before warning. With the default rates of 0.25 and 0.4, a ratio of 0.2
        // shows danger, 0.3 warning and 0.5 normal.
        bool danger_hp = IsDangerStatus();
        if( m_dangerGaugeSprite != null && danger_hp ) {
            ChangeGaugeSprite( m_dangerGaugeSprite );
        }else
        if( m_warningGaugeSprite != null && IsWarningStatus() ) {
            ChangeGaugeSprite( m_warningGaugeSprite );
        }else {
            ChangeGaugeSprite( m_gaugeSpriteKeep );
        }

        //瀕死エフェクトなど
        UpdateDangerBlink( danger_hp );
    }

    protected bool IsWarningStatus() {
        return NowValue / MaxValue < m_warningHPRate;
    }

    protected bool IsDangerStatus() {
        // Once isDead is set, danger reads false, so the danger sprite and blink object are not
        // used.
        if( isDead ) {
            return false;
        }
        return NowValue / MaxValue < m_dangerHPRate;
    }

    private void ChangeGaugeSprite( UISprite change_sprite ) {
        if( m_gaugeSprite == change_sprite ) {
            return;
        }
        //サイズを引き継ぐ
        m_gaugeSprite.enabled = false;
        // The new sprite takes the old bar's scale before the swap, so the shown length does not
        // jump.
        change_sprite.cachedTransform.localScale = m_gaugeSprite.cachedTransform.localScale;
        m_gaugeSprite = change_sprite;
        m_gaugeSprite.enabled = true;
    }

    private void UpdateDangerBlink( bool isDanger ) 
    {
        if( m_dangerBlinkObject == null ) {
            return;
        }

        // SetActive is called only when the wanted state differs from the current one.
        if( isDanger != m_dangerBlinkObject.IsActiveInHierarchy() ) {
            m_dangerBlinkObject.SetActive( isDanger );
        }
    }

    /*
     * HP表示アニメーション開始
     */
    protected void BlinkOn()
    {
        if( m_blinkGaugeSprite != null ) {
            m_blinkGaugeSprite.cachedGameObject.SetActive( true );
            // The tween restarts from the beginning on each call, so repeated hits replay it.
            // m_blinkGaugeTween must be set whenever the blink sprite is.
            m_blinkGaugeTween.Reset();
            m_blinkGaugeTween.Play( true );
        }
    }

    /*
     * HP表示アニメーション終了
     */
    private void GaugeBlinkFinish()
    {
        if( m_blinkGaugeSprite != null ) {
            m_blinkGaugeSprite.cachedGameObject.SetActive( false );
        }
    }
}
