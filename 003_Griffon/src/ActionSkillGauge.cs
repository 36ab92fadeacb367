/*
 * Cooldown gauge for one half of a skill button, normal or Ex as chosen by IsExSkill. Start waits
 * for ResourcesManager, hides both sprites and loads two effects: a shine shown while the skill is
 * usable, and a one-shot activation animation. Every frame, UpdateGauge fills the gauge from the
 * cooldown rate and switches between the blinking gauge and the shine. It also triggers the
 * activation effect when the skill becomes usable. Nothing is drawn until SetSkill supplies data
 * and the shine effect has been delivered.
 */
using UnityEngine;
using System.Collections;
using GriffonData;
using Game.NewResources;

public class ActionSkillGauge : GriffonBehaviour
{

	[SerializeField] UIFilledSprite GaugeSprite = null, BlinkGaugeSprite = null;
	[SerializeField] bool IsExSkill = false;
	GameObject shineObject = null;
	BattleSkillParam.BattleSkillData skillData = null;
    GameObject skillActivateObject = null;                  // アプデでスキルが光るようになったので、この処理追加
    Animation skillActivateAnim = null;

	IEnumerator Start()
	{
		// Polls once per frame until the resource singleton exists, since the effect loading below
		// needs it.
		while (SingletonClass<ResourcesManager>.GetInstance() == null)
		   yield return null;
		
		GaugeSprite.enabled = false;
		BlinkGaugeSprite.enabled = false;

		CreateShineEffect();

		yield break;
	}

	void Update()
	{
		UpdateGauge();
	}

	void OnDestroy()
	{
	}

	public void SetSkill( BattleSkillParam.BattleSkillData _skillData )
	{
		skillData = _skillData;
		// Null data leaves the sprites as they are; only non-null data enables them.
		if( IsGaugeValid() ){
			GaugeSprite.enabled		= true;
			BlinkGaugeSprite.enabled = true;
		}
	}

	bool IsGaugeValid()
	{
		return (skillData != null);
	}


	void UpdateGauge()
	{
		// shineObject is set only by the load callback in CreateShineEffect, so the gauge stays
		// idle until that callback has run.
		if ( shineObject == null ){ return; }
		if( !IsGaugeValid() ){ return; }
		bool complete = ( !skillData.IsUnusable );
		// An inactive shine while the skill is usable marks the moment it became usable, so the
		// activation effect plays once per transition rather than every frame.
		if( !shineObject.IsActiveInHierarchy() && complete ){
			PlaySkillActivateEffect();
		}
		shineObject.SetActive(complete);
		BlinkGaugeSprite.gameObject.SetActive(!complete);
		
		float gaugeValue = 1.0f;
		

		// The fill counts up as the cooldown passes: a CoolTimeRate of 0.25 gives 0.75, and a
		// usable skill always shows full.
		if( !complete ){ gaugeValue = 1.0f - skillData.CoolTimeRate; }
		//ミラー
		GaugeSprite.fillAmount	= gaugeValue;
		BlinkGaugeSprite.fillAmount	= gaugeValue;
	}

    /// <summary>
    /// スキル発動エフェクトを再生します。
    /// </summary>
    void PlaySkillActivateEffect()
    {
        // Before the activation effect has loaded, the shine is not turned on here; UpdateGauge
        // turns it on right after in the same frame anyway.
        if ( skillActivateObject == null ){ return; }
        shineObject.SetActive(true);
        if (skillActivateAnim != null)
        {
            ActiveAnimation anim = ActiveAnimation.Play(skillActivateAnim, skillActivateAnim.clip.name,
                AnimationOrTween.Direction.Forward,
                AnimationOrTween.EnableCondition.EnableThenPlay,
                AnimationOrTween.DisableCondition.DisableAfterForward);
            if(anim != null)
            {
                // Hides the effect object again once the animation completes, so the next
                // transition can enable it.
                anim.onFinished = delegate(ActiveAnimation finishedAnim)
                {
                    skillActivateObject.SetActive(false);
                };
            }
        }
    }
    /// <summary>
    /// シャインエフェクトを生成します。
    /// </summary>
	void CreateShineEffect()
	{
		if (shineObject == null)
		{
			// Ex gauges use the OUT resources and normal gauges use the IN resources, for both
			// effects.
			ResourceID id = IsExSkill ? ResourceID.UI_SKILL_ICON_OUT : ResourceID.UI_SKILL_ICON_IN;
			EffectLoad(id, (GameObject effect) => {
				shineObject = effect;
			});
		}

        if (skillActivateObject == null)
        {
            ResourceID id = IsExSkill ? ResourceID.UI_SKILL_ICON_MUTATE_OUT_EXE : ResourceID.UI_SKILL_ICON_MUTATE_IN_EXE;
            EffectLoad(id, (GameObject effect) =>
            {
                skillActivateObject = effect;
                if (effect != null)
                {
                    skillActivateAnim = effect.GetComponent<Animation>();
                }
            });
        }
	}
    /// <summary>
    /// エフェクトのロード
    /// </summary>
	void EffectLoad(Game.NewResources.ResourceID id, System.Action<UnityEngine.GameObject> OnResult)
    {

		SingletonClass<ResourcesManager>.GetInstance().DataLoad(id, (obj) => {
            GameObject effect = obj as GameObject;
            if (effect != null)
            {
                // The clone is created through UIUtility with this gauge's object and starts
                // inactive. A result that is not a GameObject never reaches OnResult, so the
                // target field stays null.
                GameObject gameObj = UIUtility.Instantiate(this.gameObject, effect);
                gameObj.SetActive(false);
                OnResult(gameObj);

            }
        });
    }
}
