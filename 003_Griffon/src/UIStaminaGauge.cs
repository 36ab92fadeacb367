/*
 * Stamina gauge built on GaugeBase. SetupSelf copies stamina, the last update time and the maximum
 * from the user and settings models. Start reads those properties to compute the current stamina
 * into NextValue and MaxValue, so they must be set before it runs. While the component is enabled,
 * a coroutine recomputes stamina into workStamina once per second. Each Update feeds that value
 * into NextValue, blinks when stamina dropped, and refreshes the full-stamina animation and the
 * low-stamina warnings against RequiredStamina.
 */
using UnityEngine;
using Griffon;
using Griffon.Models;

public class UIStaminaGauge : GaugeBase
{
	[SerializeField]
	private UILabel staminaLabel;
	[SerializeField]
	private GameObject staminaLowWarning;
	[SerializeField]
	private Color warningColor = Color.red;
	[SerializeField]
	private Color normalColor = Color.white;
	[SerializeField]
	private Animation anim;
	[SerializeField]
	private GameObject animRoot;
	[SerializeField]
	private UISprite blinkSprite;
	[SerializeField]
	private TweenColor blinkTween;
	[SerializeField]
	private UISprite warningSprite;

	private float staminaUpdateTime = 1.0f;
	private string StaminaUpdateProcessName = "StaminaUpdateProcess";

	public int Stamina { get; set; }
	public System.DateTime LastUpdateAt { get; set; }
	public int MaxStamina { get; set; }
	public int RequiredStamina { get; set; }

	private float workStamina;

	public void SetupSelf()
	{
		var model = UserInfoModel.Get();
		Stamina = model.Stamina;
		LastUpdateAt = UnixTime.Convert( model.StaminaUpdatedAt );
		MaxStamina = SettingsModel.Get().StaminaMax;
	}

    override public void Start()
    {
		base.Start();

		if( anim != null ){
			anim.Stop();
		}
		if(animRoot != null){
			animRoot.SetActive(false);
		}
		NextValue = UserInfoModel.CalculateStamina( Stamina, MaxStamina, LastUpdateAt );
		MaxValue = MaxStamina;
		workStamina = NextValue;
    }

	private void OnEnable()
	{
		// The coroutine is started by name so that StopCoroutine with the same string can stop it
		// in OnDisable.
		StartCoroutine( StaminaUpdateProcessName );
	}

	private void OnDisable()
	{
		StopCoroutine( StaminaUpdateProcessName );
	}

	private System.Collections.IEnumerator StaminaUpdateProcess()
	{
		while( true )
		{
			yield return new WaitForSeconds( staminaUpdateTime );
			workStamina = UserInfoModel.CalculateStamina( Stamina, MaxStamina, LastUpdateAt );
		}
	}

    override public void Update()
    {
		// Difference between the latest computed stamina and the gauge target. A negative value
		// means stamina was spent, e.g. going from 10 to 7 gives -3 and triggers Blink.
		var sa = workStamina - NextValue;
		NextValue = workStamina;
		base.Update();
		if( sa < 0.0f ){
			Blink();
		}
		UpdateMaxAnimation();
		UpdateWarning();
    }

	override protected void UpdateGauge()
	{
		// IsUpdate is read before base.UpdateGauge runs, so the label follows the state from
		// before this frame's step.
		bool prevUpdateing = IsUpdate;
		base.UpdateGauge();

		if( blinkSprite != null && blinkSprite.cachedGameObject.IsActiveInHierarchy() ){
			// The blink overlay copies the gauge fill's scale so it covers the same length.
			blinkSprite.cachedTransform.localScale = m_gaugeSprite.cachedTransform.localScale;
		}

		if( prevUpdateing ){
			staminaLabel.text = NowValue.ToString();
		}
	}

	private void UpdateMaxAnimation()
	{
		if( anim == null || animRoot == null ){
			return;
		}
		// The animation plays only while the target equals the maximum, and it is restarted if it
		// has stopped playing.
		if(NextValue == MaxValue){
			if( ! animRoot.IsActiveInHierarchy() || !anim.isPlaying){
				animRoot.SetActive(true);
				anim.Play();
			}
		}else{
			if( animRoot.IsActiveInHierarchy() ){
				animRoot.SetActive(false);
				anim.Stop();
			}
		}
	}

	private void UpdateWarning()
	{
		if( this.staminaLowWarning != null ){
			staminaLowWarning.SetActive( NextValue < RequiredStamina );
		}

		// Below RequiredStamina the label uses warningColor. E.g. with 5 required, a value of 4
		// shows the warning and a value of 5 is normal.
		staminaLabel.color = ( NextValue < RequiredStamina ) ? warningColor : normalColor; 

		if( warningSprite == null ){
			return;
		}

		if( NextValue < RequiredStamina ){
			if( ! warningSprite.cachedGameObject.IsActiveInHierarchy() ){
				warningSprite.cachedGameObject.SetActive( true );
			}
		}else{	
			if( warningSprite.cachedGameObject.IsActiveInHierarchy() ){
				warningSprite.cachedGameObject.SetActive( false );
			}
		}
	}

	private void Blink()
	{
		if( blinkTween == null ){
			return;
		}

		blinkTween.gameObject.SetActive( true );
		blinkTween.Reset();
		blinkTween.Play( true );
	}

	private void OnBlinkFinished()
	{
		if( blinkTween == null ){
			return;
		}
		blinkTween.gameObject.SetActive( false );
	}
}
