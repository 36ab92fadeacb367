// Stand-in for NGUI's ActiveAnimation (the UI widget kit, 2.x API): plays an Animation clip and
// reports its end. Nothing is animated, so a clip ends once its length has passed (at the next
// frame for a clip of no length): then the finished callbacks are called and, if the disable
// condition matches the direction played, the animated object is deactivated. An inactive object
// played with EnableThenPlay is switched on as NGUI does it: with its children, when none of them
// is on. Not NGUI's code.
//
// The direction and conditions are NGUI's AnimationOrTween enums, which this build holds in the
// game's own part (002); the stand-in can't name them, so Play takes them as any enum and reads
// their values: direction Reverse -1, Toggle 0, Forward 1; enable condition EnableThenPlay 1;
// disable condition DisableAfterReverse -1, DoNotDisable 0, DisableAfterForward 1.
using System;
using UnityEngine;

public class ActiveAnimation : MonoBehaviour
{
	public delegate void OnFinished(ActiveAnimation anim);

	public OnFinished onFinished;
	public GameObject eventReceiver;
	public string callWhenFinished;

	Animation m_anim;
	string m_clipName;
	int m_direction = 1;
	int m_disableDirection;
	float m_elapsed;

	public static ActiveAnimation Play<TDirection>(Animation anim, TDirection playDirection) where TDirection : struct, Enum
	{
		return Play(anim, null, playDirection);
	}

	public static ActiveAnimation Play<TDirection>(Animation anim, string clipName, TDirection playDirection) where TDirection : struct, Enum
	{
		return Begin(anim, clipName, Convert.ToInt32(playDirection), 0, 0);
	}

	public static ActiveAnimation Play<TDirection, TEnable, TDisable>(Animation anim, string clipName, TDirection playDirection, TEnable enableBeforePlay, TDisable disableCondition)
		where TDirection : struct, Enum where TEnable : struct, Enum where TDisable : struct, Enum
	{
		return Begin(anim, clipName, Convert.ToInt32(playDirection), Convert.ToInt32(enableBeforePlay), Convert.ToInt32(disableCondition));
	}

	static ActiveAnimation Begin(Animation anim, string clipName, int direction, int enableBeforePlay, int disableCondition)
	{
		if (!anim.gameObject.activeInHierarchy)
		{
			if (enableBeforePlay != 1) return null;
			Activate(anim.transform);
		}
		ActiveAnimation aa = anim.GetComponent<ActiveAnimation>();
		if (aa == null) aa = anim.gameObject.AddComponent<ActiveAnimation>();
		aa.enabled = true;
		aa.m_anim = anim;
		aa.m_clipName = clipName;
		aa.m_disableDirection = disableCondition;
		aa.eventReceiver = null;
		aa.callWhenFinished = null;
		aa.onFinished = null;
		aa.m_direction = direction != 0 ? direction : -aa.m_direction;
		aa.m_elapsed = 0f;
		return aa;
	}

	// As NGUI's activation (NGUITools.SetActive) does: the object is switched on, and if none of its
	// children is on, each child is switched on the same way.
	static void Activate(Transform t)
	{
		t.gameObject.SetActive(true);
		for (int i = 0; i < t.childCount; ++i) if (t.GetChild(i).gameObject.activeSelf) return;
		for (int i = 0; i < t.childCount; ++i) Activate(t.GetChild(i));
	}

	/// <summary>Back to the start of the clip.</summary>
	public void Reset()
	{
		m_elapsed = 0f;
		if (m_anim != null) { if (string.IsNullOrEmpty(m_clipName)) m_anim.Rewind(); else m_anim.Rewind(m_clipName); }
	}

	void Update()
	{
		if (m_anim == null) { enabled = false; return; }
		m_elapsed += Time.deltaTime;
		AnimationClip clip = string.IsNullOrEmpty(m_clipName) ? m_anim.clip : m_anim.GetClip(m_clipName);
		if (clip != null && m_elapsed < clip.length) return;
		enabled = false;
		if (onFinished != null) onFinished(this);
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		if (m_disableDirection != 0 && m_disableDirection == m_direction) m_anim.gameObject.SetActive(false);
	}
}
