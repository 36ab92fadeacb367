/*
 * Defines ordinary mob characters. BuildMobData holds NPC information and mob data, taken either
 * from a server record with mob data looked up by master ID, or from mob data alone with stub NPC
 * information. MobCharacter uses that mob data for its model, action and shadow, and equips battle
 * objects with animation, motion, battle data, damage, action, state, condition, movement, bush
 * and skill self-condition components.
 */
using GriffonData;
using UnityEngine;
using Griffon.mission_protocol;

/// <summary>
/// Mobデータ
/// </summary>
public class BuildMobData
{
	public npcinformation ni;
	public MOB_DATA mobData;
	
	public BuildMobData(ref npcinformation _ni)
	{
		ni = _ni;
		mobData = MobTableHelper.GetMobData(ni.masterid);
	}
	
	public BuildMobData(MOB_DATA _mobData)
	{
		ni = new npcinformation();
		ni.baseinfo.battlestatus = new status_value_struct[32];
		// Max and current HP both come from the first mob status, so the mob starts at full
		// health.
		ni.baseinfo.maxhp = (uint)_mobData.status[0];
		ni.baseinfo.hp = (uint)_mobData.status[0];
		ni.baseinfo.privateflag = new uint[4];
		
		mobData = _mobData;
	}
}

/// <summary>
/// Mobキャラクター情報
/// </summary>
public class MobCharacter : CharacterBase
{		
	public BuildMobData buildData { get; set; }
	
	protected override ModelBase CreateCharacterModel()
	{
		return new MobModel(buildData.mobData);
	}
	
	protected override ActionBase CreateCharacterAction()
	{
		return new MobAction(buildData.mobData);
	}
	
	
	protected override void SetupBattleObjectComponent(GameObject battleObject)
	{
		Animation modelMotion = Griffon.Utility.AddSingleComponent<Animation>(battleObject);
		modelMotion.cullingType = AnimationCullingType.BasedOnRenderers;
		
		Griffon.Utility.AddSingleComponent<MotionController>(battleObject);
		Griffon.Utility.AddSingleComponent<MobBattleData>(battleObject);
		Griffon.Utility.AddSingleComponent<DamageController>(battleObject); // ダメージモーションとコントローラ
		Griffon.Utility.AddSingleComponent<ActionController>(battleObject);
		
		Griffon.Utility.AddSingleComponent<ObjectStateController>(battleObject);
		Griffon.Utility.AddSingleComponent<ConditionController>(battleObject);
		Griffon.Utility.AddSingleComponent<MoveController>(battleObject);
		Griffon.Utility.AddSingleComponent<BushStateController>(battleObject);
		Griffon.Utility.AddSingleComponent<SkillSelfConditionController>(battleObject);
	}
	
	public override GameObject SetupShadow(GameObject baseModel)
	{
		var model = buildData.mobData;
		float scale = model.shadowScale;
		// A shadow scale within float epsilon of zero means no shadow, and null is returned.
		if (Mathf.Abs(scale) > float.Epsilon) {
			var shadow = base.SetupShadow(baseModel);
			if (shadow != null) {
				// Only X and Z are doubled; for example, shadowScale 0.75 gives 1.5 by 1 by 1.5.
				shadow.transform.localScale = new Vector3(scale * 2, 1, scale * 2);
			}
			return shadow;
		}
		return null;
	}
}
