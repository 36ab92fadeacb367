// Stand-in for NGUI's UITweener and its TweenAlpha, TweenScale, TweenPosition and TweenColor (the UI
// widget kit, 2.x API): an enabled tween runs in Update, in real time, from its start to its end
// value over its duration (linearly), then disables itself and calls its finished callback. Not
// NGUI's code.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public delegate void OnFinished(UITweener tween);

	public float duration = 1f;
	public OnFinished onFinished;

	float m_factor;
	bool m_forward = true;

	void Update()
	{
		m_factor = duration > 0f ? m_factor + (m_forward ? 1f : -1f) * Time.unscaledDeltaTime / duration : (m_forward ? 1f : 0f);
		if (m_forward ? m_factor < 1f : m_factor > 0f) { Sample(m_factor, false); return; }
		m_factor = m_forward ? 1f : 0f;
		Sample(m_factor, true);
		enabled = false;
		if (onFinished != null) onFinished(this);
	}

	public void Sample(float factor, bool isFinished) { OnUpdate(Mathf.Clamp01(factor), isFinished); }

	/// <summary>Runs the tween forward (towards its end value) or in reverse.</summary>
	public void Play(bool forward)
	{
		m_forward = forward;
		enabled = true;
	}

	/// <summary>Back to the start of the current direction.</summary>
	public void Reset()
	{
		m_factor = m_forward ? 0f : 1f;
		Sample(m_factor, false);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	/// <summary>Adds (or reuses) a tween of this kind on the object and starts it from the beginning.</summary>
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.duration = duration;
		comp.onFinished = null;
		comp.m_factor = 0f;
		comp.m_forward = true;
		comp.enabled = true;
		return comp;
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		float alpha = Mathf.Lerp(from, to, factor);
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = alpha;
		else { UIPanel p = GetComponent<UIPanel>(); if (p != null) p.alpha = alpha; }
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float factor, bool isFinished) { transform.localScale = Vector3.Lerp(from, to, factor); }
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public Transform cachedTransform { get { return transform; } }
	public Vector3 position { get { return transform.localPosition; } set { transform.localPosition = value; } }

	protected override void OnUpdate(float factor, bool isFinished) { position = Vector3.Lerp(from, to, factor); }
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.color = Color.Lerp(from, to, factor);
	}
}
