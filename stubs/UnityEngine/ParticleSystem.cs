// Stand-in for UnityEngine.ParticleSystem (Unity engine): keeps its settings and whether it is
// playing; no particle is emitted or drawn. Not Unity's code.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public bool loop { get; set; }
		public bool enableEmission { get; set; } = true;
		public float time { get; set; }
		public bool isPlaying { get; private set; }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Clear() { time = 0f; }
	}
}
