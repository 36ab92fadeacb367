/*
 * Shows a 3D preview of one player, keyed by object id so repeated calls for the same player do
 * nothing. A load runs as a coroutine, and the loading flag blocks new requests until the callback
 * stores the model, plays the idle motion and links its layer. Clear and OnDisable reset the id so
 * the next call loads again.
 */
using UnityEngine;

using Griffon;
using Griffon.mission_protocol;

public class UIBtlStandbyRoundModel : GriffonBehaviour
{
	private GameObject viewModel = null;

	private uint objectId;

    public bool IsModelLoadingNow { get; private set; }

	public void SetPlayerInformation(playerinformation playerInfo)
	{
		// Skips when the same player is already shown, a load is running, or the object is
		// inactive, because a coroutine cannot start on an inactive object.
		if(objectId == playerInfo.objectid || IsModelLoadingNow || !this.gameObject.IsActiveInHierarchy())
		{
			return;
		}

		// Destroys the previous model before the new one starts loading.
		this.Clear();

		objectId = playerInfo.objectid;

        this.IsModelLoadingNow = true;

		MOTION_ID playMotionId = MOTION_ID.IDLE;

		PreviewModelData	modelData = new PreviewModelData();
		modelData.SetPlayerInfo(playerInfo);

		PreviewPlayerCharacter	previewCharacter = new PreviewPlayerCharacter(modelData);

		StartCoroutine(
			previewCharacter.MakePlayerCharacter
			(
				playerInfo.objectid,
				(viewModel, motionCtrl) =>
				{
					this.viewModel = viewModel;
					motionCtrl.RegisterMotion(playMotionId);
					motionCtrl.InstantPlayMotion(playMotionId);
					Utility.LinkObjectAndLayer(this.gameObject, viewModel);
												 
                    this.IsModelLoadingNow = false;
				}
			)
		);

	}

	private void OnDisable()
	{
		// Deactivation stops a running load coroutine, so allow the next update to load again.
		if(this.IsModelLoadingNow)
		{
			this.IsModelLoadingNow = false;
			objectId = 0;
		}
	}

	public void Clear()
	{
		if(viewModel != null)
		{
			Object.Destroy(viewModel);
			viewModel = null;
		}
		// An id of 0 means no model, so the next SetPlayerInformation loads again.
		objectId = 0;
	}
}
