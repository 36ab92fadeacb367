// Stand-in for NGUI's UITweener and its TweenAlpha, TweenScale, TweenPosition and TweenColor (the UI
// widget kit, 2.x API): a tween runs in Update from its start to its end value over its duration
// (after its delay), then disables itself and calls its finished callbacks; Loop and PingPong
// styles run on. Values move linearly. Not NGUI's code.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }
	public delegate void OnFinished(UITweener tween);

	public Style style = Style.Once;
	public float duration = 1f;
	public float delay;
	public bool ignoreTimeScale = true;
	public GameObject eventReceiver;
	public string callWhenFinished;
	public OnFinished onFinished;

	float m_factor;
	float m_amountPerDelta = 1f;
	float m_startTime = -1f;

	public float tweenFactor { get { return m_factor; } }

	void Update()
	{
		float now = ignoreTimeScale ? Time.unscaledTime : Time.time;
		if (m_startTime < 0f) m_startTime = now + delay;
		if (now < m_startTime) return;
		bool forward = m_amountPerDelta > 0f;
		m_factor = duration > 0f ? m_factor + m_amountPerDelta / duration * (ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime) : (forward ? 1f : 0f);
		if (style == Style.Loop) { if (m_factor > 1f) m_factor -= Mathf.Floor(m_factor); }
		else if (style == Style.PingPong && (m_factor > 1f || m_factor < 0f))
		{
			m_factor = m_factor > 1f ? 2f - m_factor : -m_factor;
			m_amountPerDelta = -m_amountPerDelta;
		}
		if (style == Style.Once && (forward ? m_factor >= 1f : m_factor <= 0f))
		{
			m_factor = forward ? 1f : 0f;
			Sample(m_factor, true);
			enabled = false;
			if (onFinished != null) onFinished(this);
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
				eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		}
		else Sample(m_factor, false);
	}

	public void Sample(float factor, bool isFinished) { OnUpdate(Mathf.Clamp01(factor), isFinished); }

	/// <summary>Runs the tween forward (towards its end value) or in reverse.</summary>
	public void Play(bool forward)
	{
		m_amountPerDelta = forward ? Mathf.Abs(m_amountPerDelta) : -Mathf.Abs(m_amountPerDelta);
		enabled = true;
	}

	/// <summary>Back to the start of the current direction; the delay counts again.</summary>
	public void Reset()
	{
		m_startTime = -1f;
		m_factor = m_amountPerDelta < 0f ? 1f : 0f;
		Sample(m_factor, false);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	/// <summary>Adds (or reuses) a tween of this kind on the object and starts it from the beginning.</summary>
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.style = Style.Once;
		comp.duration = duration;
		comp.delay = 0f;
		comp.onFinished = null;
		comp.m_factor = 0f;
		comp.m_amountPerDelta = 1f;
		comp.m_startTime = -1f;
		comp.enabled = true;
		return comp;
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	public float alpha
	{
		get { UIWidget w = GetComponent<UIWidget>(); if (w != null) return w.alpha; UIPanel p = GetComponent<UIPanel>(); return p != null ? p.alpha : 0f; }
		set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.alpha = value; else { UIPanel p = GetComponent<UIPanel>(); if (p != null) p.alpha = value; } }
	}

	protected override void OnUpdate(float factor, bool isFinished) { alpha = Mathf.Lerp(from, to, factor); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	public Vector3 scale { get { return transform.localScale; } set { transform.localScale = value; } }

	protected override void OnUpdate(float factor, bool isFinished) { scale = Vector3.Lerp(from, to, factor); }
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

	public Color color
	{
		get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.color : Color.black; }
		set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.color = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { color = Color.Lerp(from, to, factor); }
}
