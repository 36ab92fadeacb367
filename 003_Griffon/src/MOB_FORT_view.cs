/*
 * Shows the fort's range as an effect whose id comes from the mob's "effectID" view parameter. On
 * start the effect is loaded asynchronously, scaled on X and Z to the slot-1 skill's first action
 * moveRange, and parented at the fort's origin. effectOwner is handed to the load notification and
 * disposed when the view is destroyed.
 */
using UnityEngine;

public class MOB_FORT_view : AIViewBase {
	EffectRootController	effectRoot = null;
	int						effectID = 0;
	EffectOwner				effectOwner = new EffectOwner();

	/// 初期化
	public override void Initialize( GriffonData.MOB_DATA mobData ) {
		base.Initialize(mobData);

		if( mobData.AIViewParams != null && mobData.AIViewParams.ContainsKey("effectID") ){
			// int.Parse throws on a non-numeric value; without the key, effectID stays 0.
			effectID = int.Parse(mobData.AIViewParams[ "effectID" ].Value);
		}
	}

	/// 起動
	protected override void OnStart() {
		base.OnStart();
		MakeSkillRangeEffect();
	}

	void OnDestroy() {
		effectOwner.Dispose();
	}
	
	/// 補助エフェクト作成
	private void MakeSkillRangeEffect() {
		var data = battleData.GetSkill((uint)AISKILL.SLOT_01).GetSkillData();
		if (data == null) {
			Logger.Error ("MOB_FORT_view : SkillSlot 1 :skill data not found : "+battleData.Name);
			return;
		}
		effectRoot = EffectRootController.FindEffectRoot();
		EffectLoadNotification effectLoadNotification = new EffectLoadNotification(effectOwner);
		effectLoadNotification.OnResultGameObject = delegate(GameObject effect)
		{
			if(effect != null){
				Transform effectTransform = effect.transform;
				float range = data.skillActions[0].moveRange;
				effectTransform.localScale = new Vector3(range, 1.0f, range);
				effectTransform.parent = CachedTransform;
				effectTransform.localPosition = Vector3.zero;
				effectTransform.localRotation = Quaternion.identity;
			} else {
				Logger.Error ("RECT_EFFECT effect not found! : " + effectID);
			}
		};
		effectRoot.CreateEffect(effectID, true, effectLoadNotification);
	}
}
