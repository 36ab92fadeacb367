using UnityEngine;

public class SimplePathControl : MonoBehaviour {

	private CameraPathBezierAnimator animator; 
	
	// Use this for initialization
	void Start () {
		// Requires a CameraPathBezierAnimator on the same GameObject, or Update throws.
		animator = GetComponent<CameraPathBezierAnimator>();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp(0)) {
			if (animator.isPlaying) {
				animator.Pause();
			} else { 
				animator.Play();
			}
		}
		// Right click rewinds and always leaves the flythrough playing.
		if (Input.GetMouseButtonUp(1)) {
			animator.Seek(0.0f);
			if (!animator.isPlaying) { 
				animator.Play();
			}
		}
	}
}
