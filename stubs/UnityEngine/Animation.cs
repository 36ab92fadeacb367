// Stand-in for UnityEngine.Animation, AnimationState and AnimationClip (Unity engine, legacy
// animation): an Animation keeps its clips and their states; Play marks a clip playing and
// nothing is animated, so a clip is over as soon as it starts. Not Unity's code.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> m_states = new List<AnimationState>();

		public AnimationClip clip { get; set; }
		public WrapMode wrapMode { get; set; }
		public AnimationCullingType cullingType { get; set; }

		public AnimationState this[string name] { get { return m_states.FirstOrDefault(s => s.name == name); } }
		public IEnumerator GetEnumerator() { return m_states.ToList().GetEnumerator(); }
		public AnimationClip GetClip(string name) { return this[name]?.clip; }

		public void AddClip(AnimationClip clip, string newName)
		{
			m_states.RemoveAll(s => s.name == newName);
			m_states.Add(new AnimationState { clip = clip, name = newName });
		}
		public void RemoveClip(AnimationClip clip) { m_states.RemoveAll(s => s.clip == clip); }

		public bool isPlaying { get { return false; } }
		public bool IsPlaying(string name) { return false; }
		public bool Play() { return clip != null; }
		public bool Play(string animation) { return this[animation] != null; }
		public void Stop() { }
		public void Stop(string name) { }
		public void Sample() { }
		public void CrossFade(string animation) { }
		public void CrossFade(string animation, float fadeLength) { }
		public AnimationState PlayQueued(string animation) { return this[animation]; }
		public void Rewind() { foreach (AnimationState s in m_states) s.time = 0f; }
		public void Rewind(string name) { AnimationState s = this[name]; if (s != null) s.time = 0f; }
	}

	public sealed class AnimationState
	{
		public AnimationClip clip { get; internal set; }
		public string name { get; set; }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public float length { get { return clip != null ? clip.length : 0f; } }
		public bool enabled { get; set; }
		public WrapMode wrapMode { get; set; }
	}

	public sealed class AnimationClip : Object
	{
		public float length { get; set; }
		public WrapMode wrapMode { get; set; }
	}

	public enum WrapMode { Default = 0, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum AnimationCullingType { BasedOnRenderers = 1 }
}
