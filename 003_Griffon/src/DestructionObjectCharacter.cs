/*
 * Character definition for a destructible object. Its build data wraps either server NPC
 * information, with mob data looked up by master ID, or mob data alone, from which stub NPC
 * information is built. The character uses that mob data for its model and a destruction action.
 * It gives the battle object the same core components as a mob, without the bush and skill
 * self-condition controllers.
 */
using UnityEngine;
using GriffonData;
using Griffon.mission_protocol;


public class BuildDesctuctionObjectData
{
	public npcinformation ni;
	public MOB_DATA mobData;
	
	public BuildDesctuctionObjectData(ref npcinformation _ni)
	{
		ni = _ni;
		mobData = MobTableHelper.GetMobData(ni.masterid);
	}
	
	public BuildDesctuctionObjectData(MOB_DATA _mobData)
	{
		ni = new npcinformation();
		ni.baseinfo.battlestatus = new status_value_struct[32];
		// The first mob status seeds both status slot 8 and current HP.
		ni.baseinfo.battlestatus[8].total_value = _mobData.status[0];
		ni.baseinfo.hp = (uint)_mobData.status[0];
		ni.baseinfo.privateflag = new uint[4];
		
		mobData = _mobData;
	}
}

public class DestructionObjectCharacter : CharacterBase
{
	/// <summary>
	/// Must be set before MakeCharacter, since both factories read it.
	/// </summary>
	public BuildDesctuctionObjectData buildData { get; set; }
	
	protected override ModelBase CreateCharacterModel()
	{
		return new MobModel(buildData.mobData);
	}
	
	protected override ActionBase CreateCharacterAction()
	{
		return new DestructionObjectAction(buildData.mobData);
	}
	
	
	protected override void SetupBattleObjectComponent(GameObject battleObject)
	{
		Animation modelMotion = Griffon.Utility.AddSingleComponent<Animation>(battleObject);
		modelMotion.cullingType = AnimationCullingType.BasedOnRenderers;
		
		Griffon.Utility.AddSingleComponent<MotionController>(battleObject);
		Griffon.Utility.AddSingleComponent<MobBattleData>(battleObject);
		Griffon.Utility.AddSingleComponent<DamageController>(battleObject);
		Griffon.Utility.AddSingleComponent<ActionController>(battleObject);
		
		Griffon.Utility.AddSingleComponent<ObjectStateController>(battleObject);
		Griffon.Utility.AddSingleComponent<ConditionController>(battleObject);
		Griffon.Utility.AddSingleComponent<MoveController>(battleObject);
	}
}
