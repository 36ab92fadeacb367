/*
 * Coroutine builder for a single event player character. It makes the base object with motion,
 * movement and an action controller, then loads the full model through a temporary loader. The
 * caller must drive the enumerator. OnLoadEnd receives the object once loading finishes, and the
 * loader component is destroyed after that. The nested action adds the event action file on top of
 * the player's usual actions.
 */
using UnityEngine;
using System.Collections;
using Griffon.ObjectState;
using System.Collections.Generic;

public class EventPlayerCharacter : PlayerCharacter
{
	private bool isHeadEquipmenInvisible;
	
	public EventPlayerCharacter(PlayerModelData _playerModelData)
	{
		modelData = _playerModelData;
	}
	
	protected override ActionBase CreateCharacterAction ()
	{
		return new EventAction(modelData);
	}
	
	public IEnumerator MakePlayerCharacter(uint objectID, System.Action<GameObject> OnLoadEnd)
	{
		var viewObject = base.MakeCharacter();
		
		AttachMotion(viewObject);
		Griffon.Utility.AddSingleComponent<MoveController>(viewObject);
		
		var actionCtrl = Griffon.Utility.AddSingleComponent<ActionController>(viewObject);
		SetupAction(actionCtrl);
		
		var loader = AttachModelLoader(viewObject);
		var loadWait = loader.MakeModelViaEmptyForLoadSync(assetObjectID:objectID, modelData:modelData,
														OnMake:(MotionController motionCtrl) =>
			{
				// The motion loader must be set before the action controller loads its motions.
				motionCtrl.motionLoader = MakeMotionLoader(modelData);
				actionCtrl.AttachMotionController(motionCtrl);
				actionCtrl.LoadAllActionMotion();
			}
		);
		
		while (loadWait.MoveNext()) {
			yield return null;
		}
		
		OnLoadEnd(viewObject);
		
		// モデル読み込みする人物、読み込み終わったら消えてよろしい。（限定1キャラなので）
		GameObject.Destroy(loader);
	}
	
	
	private class EventAction : PlayerAction
	{
		public EventAction(PlayerModelData modelData) : base(modelData)
		{
		}
		
		public override void LoadAction()
		{
			LoadPlayerAction(modelData.ModelType(), 
			                 modelData.ModelCategory(), 
			                 modelData.job.JobDataID());
			
			LoadActionFile("Action/ACT_CHARA_EVENT");
		}
	}
}
