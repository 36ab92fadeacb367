/*
 * Builds a chat room player character from a member's info. It makes the base object, adds a
 * shadow, animation, chat room battle data and controller components, and initialises the battle
 * data from the member info. It then sets up the action, sizes a hit collider and enables the
 * idle, move, remote move and emotion states. Other players get a ChatRoomModelController so the
 * manager decides their visible model, while the local player loads its full model directly.
 */
using UnityEngine;
using Griffon.ObjectState;

public class ChatRoomPlayerCharacter : PlayerCharacter
{
	private ChatRoomMemberInfo playerInfo;
	
	
	public ChatRoomPlayerCharacter(ChatRoomMemberInfo _playerInfo)
	{
		playerInfo = _playerInfo;
		modelData = new PlayerModelData(playerInfo);
	}
	
	protected override ActionBase CreateCharacterAction()
	{
		return new VisualLobbyPlayerAction(modelData);
	}
	
	
	public GameObject MakePlayerCharacter(uint objectID, bool isSelf)
	{
		GameObject character = MakeCharacter();
		SetupShadow(character);
		
		Animation modelMotion = Griffon.Utility.AddSingleComponent<Animation>(character);
		modelMotion.cullingType = AnimationCullingType.BasedOnRenderers;
		
		PlayerChatRoomBattleData battleData = Griffon.Utility.AddSingleComponent<PlayerChatRoomBattleData>(character);
		Griffon.Utility.AddSingleComponent<ActionController>(character);
		Griffon.Utility.AddSingleComponent<ObjectStateController>(character);
		Griffon.Utility.AddSingleComponent<MoveController>(character);
		Griffon.Utility.AddSingleComponent<ChatInputEffectSwitcher>(character);
		
		// Initialised before SetupAction and AddHitCollider, which read its action controller and
		// body size.
		battleData.Initialize(playerInfo);
		
		SetupAction(battleData.ActionCtrl);
		

		AddHitCollider(character, battleData);
		
		ObjectStateController objectStateController = character.GetComponent<ObjectStateController>();
		OBJECT_STATE[] targetStates = {
			OBJECT_STATE.IDLE, 
			OBJECT_STATE.MOVE,
			OBJECT_STATE.MOVE_REMOTE, // ソケットパケットに直でモーション+位置を渡されるかもしれない時のための受付
			OBJECT_STATE.DRAMA_EMOTION,
		};
		foreach (var target in targetStates) {
			objectStateController.AddObjectState(target);
		}
		
		character.name = "Player_" + objectID;
		
		var baseModelLoader = AttachModelLoader(character);
		// The local player is never registered with the distance manager, so its full model is
		// always kept.
		if (isSelf == false) {
			ChatRoomModelController chatRoomModelCtrl = Griffon.Utility.AddSingleComponent<ChatRoomModelController>(character);
			chatRoomModelCtrl.Initialize(battleData, modelData);
		}
		else {
			baseModelLoader.MakeModelViaEmpty(assetObjectID:objectID, modelData:modelData,
											OnMake:(MotionController motionCtrl) =>
				{
					ResetPlayerModel(battleData, motionCtrl);
				}
			);
		}

		return character;
	}
}
