// Stand-in for Camera Path's CameraPathBezierAnimator (an outside camera-animation asset): it keeps
// its play state and position along the path; the camera itself is not moved.
using UnityEngine;

public class CameraPathBezierAnimator : MonoBehaviour
{
	public bool isPlaying { get; private set; }
	public float position { get; private set; }

	public void Play() { isPlaying = true; }
	public void Pause() { isPlaying = false; }
	public void Seek(float value) { position = Mathf.Clamp01(value); }

	/// <summary>How the animation runs; Only plays the path once.</summary>
	public enum modes { Only }
	public modes mode;
	/// <summary>How far along the path the animation is, from 0 to 1 (the same as position).</summary>
	public float percentage { get { return position; } }
}
