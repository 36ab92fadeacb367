/*
 * Shows a passive skill gained in the quest: Setup fills the skill item from the result model and
 * stores the effect root, and Open starts Execute, which plays an effect on the player character
 * and then opens the inner window. A touch object lets the player cut the effect short through
 * OnTouchEffectSkip. Setup must come before Open, since Execute uses the stored effect root.
 */
using Griffon.Models;
using UnityEngine;
using System.Collections;

public class UIBtlQuestResultPassiveSkill : WindowBase
{
	[SerializeField]
	private PassiveSkillItem skill;

    [SerializeField]
    private WindowBase window;

	[SerializeField]
	private GameObject collectTouch;

	private EffectRootController effectRoot;
	private bool isEffectSkip;
	/// <summary>
	/// Owns the effects loaded for this window and is disposed in OnDestroy.
	/// </summary>
	private EffectOwner effectOwner = new EffectOwner();

    void OnDestroy(){
		effectOwner.Dispose();
	}
	
	private IEnumerator Execute()
	{
        window.gameObject.SetActive(false);
		collectTouch.SetActive(true);
		isEffectSkip = false;

		bool result = false;
		EffectLoadNotification notify = new EffectLoadNotification(effectOwner);
		EffectController effectCtrl = null;

		notify.OnResultGameObject = delegate( GameObject obj )
		{
			// Set even when no object arrives, so the wait below also ends on a failed load.
			result = true;
			
			if ( obj != null ) {
				effectCtrl = obj.GetComponent<EffectController>();
			}
		}; 
        var chara = Game.Manager.ManagerBase<CharaManager>.GetInstance().SelfObject;

		this.effectRoot.CreateTransformEffect( 60002301, false, chara.gameObject, notify );

		while ( result == false ) {
			yield return null;
		}

		if ( effectCtrl != null ) {
			// Self destruction is turned off so the controller stays valid while its playing state
			// is polled; it is deleted explicitly below.
			effectCtrl.isSelfDestruct = false;

			while ( !isEffectSkip && effectCtrl.isPlaying() ) {
				yield return null;
			}

			if ( effectCtrl != null ) {
				effectCtrl.RequestDelete();
			}
		}

		collectTouch.SetActive(false);
        window.Open();
	}
	
	public void Setup(QuestResultModel model, EffectRootController effectroot)
	{
		int passiveSkillCode = (int)model.InspirationSkill.code;
		int passiveSkillLevel = (int)model.InspirationSkill.level;
		var data = PassiveSkillTableHelper.GetPassiveSkillData(passiveSkillCode);
		if (data != null) {
			skill.SetPassiveSkill(data, passiveSkillLevel, false, false, false);
		}
		
		effectRoot = effectroot;
	}

    public override void Open()
	{
		base.Open();
		StartCoroutine(Execute());
	}

	private void OnClickClose()
	{
		Close();
	}
	
	private void OnTouchEffectSkip()
	{
		isEffectSkip = true;
	}
}
