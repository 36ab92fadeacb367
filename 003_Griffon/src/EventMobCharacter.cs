/*
 * Event mob character built from mob data alone. MakeCharacter adds a shadow, creates the action
 * if needed, attaches and loads it, and sets the motion loader from the mob's model identifiers.
 * It then scales the object by the mob's model scale and loads every action motion. CreateModel
 * adds the components these steps need to the new model.
 */
using UnityEngine;
using Griffon.ObjectState;

/// <summary>
/// イベント用Mobキャラクター情報
/// </summary>
public class EventMobCharacter : MobCharacter
{
	public EventMobCharacter(GriffonData.MOB_DATA mobData)
	{
		buildData = new BuildMobData(mobData);
	}
	
	public override GameObject MakeCharacter()
	{
		GameObject character = base.MakeCharacter();
		SetupShadow(character);

		if (m_action == null) {
			m_action = CreateCharacterAction();
		}
		
		AttachAction(character);

		m_action.LoadAction();
		
		// Depends on the MotionController that CreateModel added.
		SetMotionLoader(character, buildData.mobData.modelType, buildData.mobData.modelCategory, buildData.mobData.variation);
		
		// Scaling is applied before motions load, uniformly on all axes.
		character.transform.localScale = Vector3.one * buildData.mobData.modelScale;
		
		m_action.LoadAllActionMotion();

		return character;
	}
	
	protected override GameObject CreateModel()
	{
		GameObject characterModel = base.CreateModel();
		
		Animation modelMotion = Griffon.Utility.AddSingleComponent<Animation>(characterModel);
		modelMotion.cullingType = AnimationCullingType.BasedOnRenderers;
		
		Griffon.Utility.AddSingleComponent<MotionController>(characterModel);
		Griffon.Utility.AddSingleComponent<ActionController>(characterModel);
		Griffon.Utility.AddSingleComponent<MoveController>(characterModel);
		
		// モーションアタッチ
		AttachMotion(characterModel);
		
		return characterModel;
	}
}
