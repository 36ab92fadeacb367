// Stand-in for UnityEngine.AudioSource and AudioClip (Unity engine): a source keeps its clip,
// volume and pitch; nothing sounds, so a source is never left playing. Not Unity's code.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool isPlaying { get { return false; } }
		public void Play() { }
		public void Stop() { }
	}

	public sealed class AudioClip : Object
	{
		public float length { get; set; }
	}
}
