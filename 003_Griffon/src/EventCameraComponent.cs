/*
 * Keeps an event camera rig aligned with the normal camera and plays one animation clip at a time
 * on it. SyncMainCamera copies local transforms from the normal rig and its main camera; a clip is
 * registered under a fixed name, replacing any previous one, and coroutines either pose the rig at
 * the clip's first frame or wait until playback ends.
 */
using UnityEngine;
using System.Collections;

public class EventCameraComponent : MonoBehaviour
{
	public Camera EventCamera {
		get;
		private set;
	}

	private const string SingleAnimationName = "SingleAnimation";
	[SerializeField]
	private Animation cameraAnim;

	void Awake()
	{
		// Takes the first direct child tagged "EventCamera"; if none matches, EventCamera stays
		// null.
		for( int i = 0 ; i < transform.childCount ; ++i ){
			Transform child = transform.GetChild(i);
			if( child.tag == "EventCamera" ){
				EventCamera = child.GetComponent<Camera>();
				break;
			}
		}
	}

	public void SyncMainCamera()
	{
		CameraRootComponent cameraRoot = CameraUtil.FindCameraRoot();
		var normalCamera = cameraRoot.NormalCameraRoot;
		this.gameObject.transform.localPosition = normalCamera.gameObject.transform.localPosition;
		this.gameObject.transform.localScale    = normalCamera.gameObject.transform.localScale;
		this.gameObject.transform.localRotation = normalCamera.gameObject.transform.localRotation;
		Camera mainCamera = normalCamera.MainCamera;
		EventCamera.gameObject.transform.localPosition = mainCamera.gameObject.transform.localPosition;
		EventCamera.gameObject.transform.localScale    = mainCamera.gameObject.transform.localScale;
		EventCamera.gameObject.transform.localRotation = mainCamera.gameObject.transform.localRotation;
	}

	private void SetSingleAnimation(AnimationClip clip)
	{
		RemoveSingleAnimation();
		cameraAnim.AddClip(clip, SingleAnimationName);
	}
	
	public void PlaySingleAnimation()
	{
		cameraAnim.Play(SingleAnimationName);
	}
	
	private bool IsAnimationPlaying()
	{
		return cameraAnim.isPlaying;
	}

	public void RemoveSingleAnimation()
	{
		RemoveAnimationClip(SingleAnimationName);
	}
	
	/// <summary>
	/// Finds the state by name and removes its clip; an unknown name does nothing.
	/// </summary>
	public void RemoveAnimationClip( string name )
	{
		AnimationClip clip = null;
		foreach( AnimationState state in cameraAnim ){
			if( state.name == name ){
				clip = state.clip;
				break;
			}
		}
		if( clip != null ){
			cameraAnim.RemoveClip(clip);
		}
	}

	/// <summary>
	/// Plays for one frame, then stops, rewinds to time 0 and samples, so the rig holds the clip's
	/// opening pose without running it.
	/// </summary>
	public IEnumerator InitializeCameraForSingleAnimationHead( AnimationClip clip )
	{
		SetSingleAnimation(clip);

		PlaySingleAnimation();
		yield return null;
		cameraAnim.Stop();
		cameraAnim[SingleAnimationName].time = 0;
		cameraAnim.Sample();
	}

	public IEnumerator WaitForAnimation()
	{
		while( IsAnimationPlaying() ){
			yield return null;
		}
	}
}
