// Stand-in for Camera Path's CameraPathBezierAnimator (an outside camera-animation asset): it keeps
// its play state and runs its percentage from 0 to 1 over duration seconds (once, looping or back
// and forth, by mode); the animation target itself is not moved.
using UnityEngine;

public class CameraPathBezierAnimator : MonoBehaviour
{
	public enum modes { Only, Loop, PingPong }

	public modes mode = modes.Only;
	public float duration = 10f;
	public Transform animationTarget;
	public bool playOnStart;
	public bool isCamera = true;

	private bool m_backwards;

	public bool isPlaying { get; private set; }
	public float percentage { get; private set; }

	private void Start()
	{
		if (playOnStart) Play();
	}

	private void Update()
	{
		if (!isPlaying) return;
		float step = duration > 0f ? Time.deltaTime / duration : 1f;
		percentage += m_backwards ? -step : step;
		if (percentage >= 1f || percentage <= 0f)
		{
			if (mode == modes.Loop) percentage = Mathf.Repeat(percentage, 1f);
			else if (mode == modes.PingPong) m_backwards = percentage >= 1f;
			else isPlaying = false;
			percentage = Mathf.Clamp01(percentage);
		}
	}

	public void Play() { isPlaying = true; }
	public void Pause() { isPlaying = false; }
	public void Stop() { isPlaying = false; m_backwards = false; percentage = 0f; }
	public void Seek(float value) { percentage = Mathf.Clamp01(value); }
	// Places the target at the current percentage; the target is not moved here.
	public void Sampling() { }
}
