/*
 * Scene singleton that chooses, every ModelUpdatePitch seconds, which chat room characters show a
 * full model, a blank model or nothing, ranked by distance from the local player. Update waits
 * until the player's transform is known, then either counts down to the next pass or advances the
 * running pass by one step per frame. A pass sorts registered controllers nearest first and
 * removes every model whose mode must change. It then switches each controller in order: the first
 * ViewFormalModelLimitCount get full models, those below ViewSimpleModelLimitCount get blank ones,
 * and the rest none. Removal and creation counters call Resources.UnloadUnusedAssets once they
 * pass their thresholds. The class also owns the blank model pool.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent (typeof(PlayerModelLoader))]
public class ChatRoomModelDataManager : MonoInstance<ChatRoomModelDataManager>
{
	/// <summary>
	/// These inspector defaults are overwritten in Awake from client settings.
	/// </summary>
	[SerializeField] private int ViewFormalModelLimitCount = 15;
	[SerializeField] private int ViewSimpleModelLimitCount = 50;
	[SerializeField] private float ModelUpdatePitch = 0.5f;
	[SerializeField] private int RunUnloadUnusingForModelRemoveCount = 200;
	[SerializeField] private int RunUnloadUnusingForModelCreateCount = 200;
	
	/// <summary>
	/// Decremented by frame time only between passes; starting at 0, the first pass begins on the
	/// first frame the player's transform is available.
	/// </summary>
	private float modelUpdateTime = 0;
	private Transform selfObjectTransform;
	
	private List<GameObject> blankModelPool = new List<GameObject>();
	private PlayerModelLoader blankModelLoader;
	
	private List<ChatRoomModelController> modelCtrlList = new List<ChatRoomModelController>();
	private IEnumerator modelSwitchProgress = null;
	
	/// <summary>
	/// Counts destroyed full models, including controllers destroyed while showing one; reset after
	/// each unload.
	/// </summary>
	private int formalModelRemoveCount = 0;
	private int modelCreateCount = 0;
	private void Awake()
	{
		SetInstance(this);
		
		ViewFormalModelLimitCount = ClientSettingsDataHelper.ChatRoom.ViewFormalModelLimitCount;
		ViewSimpleModelLimitCount = ClientSettingsDataHelper.ChatRoom.ViewSimpleModelLimitCount;
		ModelUpdatePitch = ClientSettingsDataHelper.ChatRoom.ModelUpdatePitch;
		RunUnloadUnusingForModelRemoveCount = ClientSettingsDataHelper.ChatRoom.RunUnloadUnusingForModelRemoveCount;
		RunUnloadUnusingForModelCreateCount = ClientSettingsDataHelper.ChatRoom.RunUnloadUnusingForModelCreateCount;
	}
	
	void OnDestroy()
	{
		RemoveInstance();
	}
	
	// Use this for initialization
	void Start ()
	{
		blankModelLoader = gameObject.GetComponent<PlayerModelLoader>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		UpdateSelfTransform();
		SortByDistanceAndModelSwitch();
	}
	
	public void RegisterChatRoomModelController(ChatRoomModelController ctrl)
	{
		modelCtrlList.Add(ctrl);
	}
	
	
	public void UnregisterChatRoomModelController(ChatRoomModelController ctrl)
	{
		// A controller destroyed while showing a full model counts as one removal toward the
		// unload threshold.
		if (ctrl != null && ctrl.IsFormalModel()) {
			++formalModelRemoveCount;
		}
		modelCtrlList.Remove(ctrl);
	}
	
	
	private void UpdateSelfTransform()
	{
		if (selfObjectTransform != null) { // 初回のみ取得できればOK
			return;
		}
		
		CharaManager charaMana = Game.Manager.ManagerBase<CharaManager>.GetInstance();
		if (charaMana == null || charaMana.SelfObject == null) {
			return;
		}
		selfObjectTransform = charaMana.SelfObject.transform;
	}
	
	
	/// <summary>
	/// Sorts nearest first by squared distance, which avoids a square root. Equal distances return
	/// 0, and the sort is not stable, so their order between sorts can differ.
	/// </summary>
	private int CompareByDistance(ChatRoomModelController x, ChatRoomModelController y)
	{
		if (x.Equals(y)) {
			return 0;
		}
		
		var myPos = selfObjectTransform.position;
		float xd = (x.MyTransform.position - myPos).sqrMagnitude;
		float yd = (y.MyTransform.position - myPos).sqrMagnitude;
		
		return xd.CompareTo(yd);
	}
	
	
	private void SortByDistanceAndModelSwitch()
	{
		// No pass can run until the player's transform is found, because the distance sort needs
		// it.
		if (selfObjectTransform == null) {
			return;
		}
		
		if (modelSwitchProgress == null) {
			modelUpdateTime -= Time.deltaTime;
			if (modelUpdateTime < 0) {
				modelUpdateTime = ModelUpdatePitch;
				
				modelCtrlList.Sort(CompareByDistance);
				modelSwitchProgress = ChangeModelInOrder();
			}
		}
		else {
			// The timer is paused while a pass runs, so passes never overlap and the interval is
			// measured from the end of the previous pass.
			if (modelSwitchProgress.MoveNext() == false) {
				modelSwitchProgress = null;
			}
		}
	}
	
	private void RemoveAllModel()
	{
		for (int index = 0; index < modelCtrlList.Count; ++index)
		{
			var control = modelCtrlList[index];
			if (control == null) {
				continue;
			}
			
			bool isRemoved = false;
			// Uses the same thresholds as ChangeModelInOrder. With limits 15 and 50, index 3 keeps
			// only a full model, index 20 only a blank one, and index 60 nothing; any other model
			// is cleared now.
			if (index < ViewFormalModelLimitCount) {
				isRemoved = control.RemoveFormalModel();
			}
			else if (index < ViewSimpleModelLimitCount) {
				isRemoved = control.RemoveSimpleModel();
			}
			else {
				isRemoved = control.RemoveHideModel();
			}
			
			if (isRemoved) {
				++formalModelRemoveCount;
			}
		}
	}
	
	private IEnumerator ChangeModelInOrder()
	{
		RemoveAllModel();
		
		// Strict comparison: with the default 200, unloading happens on the 201st counted removal.
		if (RunUnloadUnusingForModelRemoveCount < formalModelRemoveCount) {
			Resources.UnloadUnusedAssets();
			formalModelRemoveCount = 0;
		}
		
		for (int index = 0; index < modelCtrlList.Count; ++index) {
			var switchModel = modelCtrlList[index];
			if (switchModel == null) { // nullも割り込んでくるようだ。謎仕様だがスキップしてシーン速度を速める
				continue;
			}
			
			IEnumerator modelLoading = null;
			if (index < ViewFormalModelLimitCount) {
				modelLoading = switchModel.SwitchFormalModel(
					(bool isSwitched) =>
				{
					if (isSwitched) {
						++modelCreateCount;
					}
				});
			}
			else if (index < ViewSimpleModelLimitCount) {
				modelLoading = switchModel.SwitchSimpleModel(
					(bool isSwitched) =>
				{
					if (isSwitched) {
						++modelCreateCount;
					}
				});
			}
			else {
				modelLoading = switchModel.SwitchHideModel(
					(bool isSwitched) =>
				{
					if (isSwitched) {
						++modelCreateCount;
					}
				});
			}
			
			// Each controller's switch is stepped here with a frame between steps, so the next
			// controller starts only after this enumerator ends.
			while (modelLoading.MoveNext()) {
				yield return null;
			}
			
			if (RunUnloadUnusingForModelCreateCount < modelCreateCount) {
				Resources.UnloadUnusedAssets();
				modelCreateCount = 0;
			}
		}
		yield break;
	}
	
	public GameObject GetBlankModel()
	{
		GameObject blankModel = null;
		bool removedPool = false;
		// A null entry is a pooled model destroyed elsewhere and is swept out after the search; an
		// inactive entry is free to reuse.
		for (int index = 0; index < blankModelPool.Count; ++index) {
			GameObject cashedModel = blankModelPool[index];
			if (cashedModel == null) {
				removedPool = true;
			}
			else if (cashedModel.IsActiveInHierarchy() == false) {
				blankModel = cashedModel;
				break;
			}
		}
		
		if (blankModel == null) {
			// The pool grows by one only when no inactive model exists; models handed back stay in
			// the pool.
			blankModel = blankModelLoader.MakeBlankModel();
			blankModelPool.Add(blankModel);
		}
		blankModel.SetActive(true);
		
		if (removedPool) {
			blankModelPool.RemoveAll(
				obj =>
			{
				return obj == null;
			}
			);
		}
		return blankModel;
	}
	
	public void ReturnBlankModel(GameObject blankModel)
	{
		Griffon.Utility.LinkObject(gameObject, blankModel);
		// Being inactive is what marks the model as free in GetBlankModel.
		blankModel.SetActive(false);
	}
}
