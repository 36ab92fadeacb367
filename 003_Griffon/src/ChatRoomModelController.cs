/*
 * Per-character component that switches what a chat room character shows between nothing, a pooled
 * blank model from ChatRoomModelDataManager, and a full character model. Initialize registers it
 * with the manager, which then calls the Remove and Switch methods. A Remove call clears the
 * current model only when the requested mode differs from the current one, and the matching Switch
 * coroutine then installs the new model. Blank models are returned to the pool, while character
 * models are destroyed. IsModelLoading blocks both removing and switching while a character model
 * is still being built.
 */
using System;
using UnityEngine;
using System.Collections;

public class ChatRoomModelController : MonoBehaviour
{
	public enum ModelMode
	{
		Hidden = 0,
		Blank,
		Character,
	}
	private ModelMode nowMode;
	private GameObject nowModel;
	
	public Transform MyTransform { get; private set; }
	
	private BattleData battleData;
	private PlayerModelData modelData;
	
	public bool IsFormalModel()
	{
		return nowMode == ModelMode.Character;
	}
	
	
	/// <summary>
	/// Set in MakeCharacterModel and cleared only from its completion callback.
	/// </summary>
	private bool IsModelLoading;
	public void Initialize(BattleData _battleData, PlayerModelData _modelData)
	{
		this.battleData = _battleData;
		this.modelData = _modelData;
		MyTransform = gameObject.transform;
		
		ChatRoomModelDataManager mgr = MonoInstance<ChatRoomModelDataManager>.GetInstance();
		mgr.RegisterChatRoomModelController(this);
		// The loader is created here, so MakeCharacterModel depends on Initialize having run
		// first.
		modelLoader = gameObject.AddComponent<PlayerModelLoader>();
	}
	
	
	void OnDestroy()
	{
		ChatRoomModelDataManager mgr = MonoInstance<ChatRoomModelDataManager>.GetInstance();
		if (mgr == null) {
			return;
		}
		// A blank model is handed back so the pool can reuse it after this controller is gone.
		if (nowMode == ModelMode.Blank && nowModel != null) {
			mgr.ReturnBlankModel(nowModel);
		}
		mgr.UnregisterChatRoomModelController(this);
	}
	
	public bool RemoveFormalModel()
	{
		return RemoveNowModel(ModelMode.Character);
	}
	
	public bool RemoveSimpleModel()
	{
		return RemoveNowModel(ModelMode.Blank);
	}
	
	public bool RemoveHideModel()
	{
		return RemoveNowModel(ModelMode.Hidden);
	}
	
	private bool RemoveNowModel(ModelMode mode)
	{
		bool isRemoved = false;
		// When the current mode already matches, the model is kept; the manager relies on this so
		// controllers staying in their slot keep their model.
		if (nowModel == null || mode == nowMode || IsModelLoading) {
			return isRemoved;
		}
		
		var chatRoomMgr = MonoInstance<ChatRoomModelDataManager>.GetInstance();
		if (nowMode == ModelMode.Blank) {
			chatRoomMgr.ReturnBlankModel(nowModel);
		}
		else if (nowMode == ModelMode.Character) {
			GameObject.Destroy(nowModel);
			isRemoved = true;
		}
		
		nowModel = null;
		// nowMode is left unchanged. Only destroying a character model reports true; returning a
		// blank model reports false.
		return isRemoved;
	}
	
	
	public IEnumerator SwitchFormalModel(Action<bool> OnSwitched)
	{
		return SwitchModel(ModelMode.Character, OnSwitched);
	}
	
	public IEnumerator SwitchSimpleModel(Action<bool> OnSwitched)
	{
		return SwitchModel(ModelMode.Blank, OnSwitched);
	}
	
	public IEnumerator SwitchHideModel(Action<bool> OnSwitched)
	{
		return SwitchModel(ModelMode.Hidden, OnSwitched);
	}
	
	private IEnumerator SwitchModel(ModelMode mode, Action<bool> OnSwitched)
	{
		// False means no change happened; the manager counts only true results.
		if ((mode == nowMode) || IsModelLoading) {
			OnSwitched(false);
			yield break;
		}
		
		var modelMgr = MonoInstance<ChatRoomModelDataManager>.GetInstance();
		if (nowModel != null) {
			if (nowMode == ModelMode.Blank) {
				modelMgr.ReturnBlankModel(nowModel);
			}
			else if (nowMode == ModelMode.Character) {
				GameObject.Destroy(nowModel);
			}
		}
		nowModel = null;
		// The mode is set before any loading, so for Hidden nowModel simply stays null.
		nowMode = mode;
		
		if (mode == ModelMode.Blank) {
			nowModel = modelMgr.GetBlankModel();
			Griffon.Utility.LinkObject(gameObject, nowModel);
		}
		else if (mode == ModelMode.Character) {
			yield return StartCoroutine(MakeCharacterModel());
		}
		
		OnSwitched(true);
	}
	
	private PlayerModelLoader modelLoader;
	public IEnumerator MakeCharacterModel()
	{
		IsModelLoading = true;
		// The caller drives the returned enumerator; nowModel is assigned only inside the
		// completion callback.
		return modelLoader.MakeModelViaEmptyForLoadSync(assetObjectID:battleData.ObjectID, modelData:modelData,
														OnMake:(MotionController motionControl) => {
			PlayerCharacter.ResetPlayerModel(battleData, modelData, motionControl);
			
			nowModel = motionControl.gameObject;
			Griffon.Utility.LinkObject(gameObject, nowModel);
			IsModelLoading = false;
		});
	}
	
}
