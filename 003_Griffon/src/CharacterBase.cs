/*
 * Abstract base for building a character GameObject. Subclasses supply the model and action
 * factories and the battle component setup. MakeCharacter sets the model field, builds the object
 * through CreateModel, and adds an Animation component. The model field is assigned before
 * CreateModel runs, so overrides of CreateModel can use it. The action field is not set here, and
 * AttachAction reads it, so a subclass must assign it before calling AttachAction. The other
 * helpers add a shadow child, a CharacterController sized from battle data, and a motion loader on
 * an existing MotionController.
 */
using UnityEngine;

using GriffonData;
using Game.NewResources;

/**
*	キャラクター情報の作成基底クラス
*	アバター #__istreamignore
*/
public abstract class CharacterBase
{
	protected ModelBase m_model;
	public ModelBase CharacterModel { get { return m_model; } }
	
	// --------------------------------
	// アクション #__istreamignore
	
	protected ActionBase m_action;
	public ActionBase CharacterAction { get { return m_action; } }
	
	// --------------------------------
	
	protected abstract ModelBase CreateCharacterModel();
	protected abstract ActionBase CreateCharacterAction();
	
	protected abstract void SetupBattleObjectComponent(GameObject battleObject);
	
	public virtual GameObject MakeCharacter()
	{
		m_model = CreateCharacterModel();
		GameObject character = CreateModel();
		// A missing model stops here before any component is added, so callers get null rather
		// than a half-built object.
		if (character == null) {
			return null;
		}
		AttachMotion(character);
		return character;
	}
	
	protected virtual GameObject CreateModel()
	{
		return m_model.MakeModel();
	}
	
	protected void AttachMotion(GameObject character)
	{
		Animation modelMotion = Griffon.Utility.AddSingleComponent<Animation>(character);
		modelMotion.cullingType = AnimationCullingType.BasedOnRenderers;
	}
	
	protected void AttachAction(GameObject character)
	{
		ActionController actionController = Griffon.Utility.AddSingleComponent<ActionController>(character);
		m_action.OnStart(actionController);
	}
	
	private GameObject LoadShadow()
	{
		GameObject shadowPrefab = ResourcesManager.GetInstance().LoadShadow();
		return Object.Instantiate(shadowPrefab) as GameObject;
	}
	
	public virtual GameObject SetupShadow(GameObject baseModel)
	{
		GameObject shadow = LoadShadow();
		if (shadow != null) {
			// A zero local position and identity rotation place the shadow exactly at the model's
			// root.
			shadow.transform.parent = baseModel.transform;
			shadow.transform.localPosition = Vector3.zero;
			shadow.transform.localRotation = Quaternion.identity;
			shadow.name = "Shadow";
		}
		return shadow;
	}
	
	protected void AddHitCollider(GameObject battleObject, BattleData battleData)
	{
		CharacterController battleObjectController = battleObject.AddComponent<CharacterController>();
		battleObjectController.radius = battleData.BodyRadius;
		battleObjectController.height = battleData.Height;
		// Centring at half the height puts the capsule's base at the object's origin; for example,
		// height 2 gives centre y 1, spanning 0 to 2.
		battleObjectController.center = new Vector3(0.0f, battleData.Height * 0.5f, 0.0f);
	}
	
	protected void SetMotionLoader(GameObject gameObject, uint modelType, uint modelCategory, uint modelVariation)
	{
		var motionController = gameObject.GetComponent<MotionController>();
		motionController.motionLoader = new MotionLoader(modelType, modelCategory, modelVariation);
	}
}
