// Stand-in for UnityEngine.AudioSource (Unity engine): a source keeps its volume, pitch and loop flag; nothing sounds, so a source is never left playing. Not Unity's code.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool isPlaying { get { return false; } }
		public void Play() { }
		public void Stop() { }
		public bool loop { get; set; }
	}
}
