/*
 * Shows a preview character for avatar editing and relays zoom and sweep requests to the camera
 * helpers. MakeViewModel replaces the current model by building a new one from PreviewModelData
 * across frames. While a build is under way, NowLoading tells callers so.
 */
using UnityEngine;
using System.Collections;

public class UIViewModelEdit : GriffonBehaviour {
	public bool NowLoading{ get; private set;}

	[SerializeField] GameObject ViewModelParent = null;
	[SerializeField] ModelViewCameraZoom ModelZoom = null;
	[SerializeField] SweepGesture SweepGesture = null;

	GameObject ViewModel = null;
	private IEnumerator setupViewModel(PreviewModelData viewData){
		PreviewPlayerCharacter characterGenerator = new PreviewPlayerCharacter(viewData);
		IEnumerator waitLoading = characterGenerator.MakePlayerCharacter(0, (GameObject viewObject, MotionController motionCtrl) => {
			ViewModel = viewObject;
        });
		// The generator is stepped by hand, one MoveNext per frame, and the model is linked into
		// ViewModelParent only after it reports done.
		while(waitLoading.MoveNext()){ yield return null; }

		Griffon.Utility.LinkObjectAndLayer(ViewModelParent, ViewModel);

		yield break;
	}

	public void MakeViewModel(PreviewModelData makingData){
		StartCoroutine(MakeViewModelProgress(makingData));
	}
	private IEnumerator MakeViewModelProgress(PreviewModelData makingData){
		// A request that arrives while a build is loading is dropped, not queued.
		if(NowLoading) yield break;

		NowLoading = true;

		if(ViewModel != null){
			Destroy(ViewModel);
		}

		IEnumerator waitLoading = setupViewModel(makingData);
		while(waitLoading.MoveNext()){ yield return null; }

		NowLoading = false;

		yield break;
	}

	public void InitalizeZoomCamera(){
		// Each zoom-out start also resets the sweep rotation, and an initial zoom-out is requested
		// at once.
		ModelZoom.OnZoomoutStart = () => { SweepGesture.RotateReset(); };
		RequestZoomOut();
	}

	public void RequestZoomOut(){
		ModelZoom.RequestZoomOut();
	}

	public void RequestZoomIn(){
		ModelZoom.RequestZoomIn();
	}

	/// <summary>
	/// Starting a sweep resets the camera's auto zoom.
	/// </summary>
	void OnSweepStart(){
		ModelZoom.AllongementAutoZoomReset();
	}
}
