// Stand-in for the Unity engine's ray casting (UnityEngine): Ray, RaycastHit and Physics. There is
// no physics scene, so a ray cast finds nothing. Not Unity's code.
namespace UnityEngine
{
	public struct Ray
	{
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 origin { get; }
		public Vector3 direction { get; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = new RaycastHit(); return false; }
		public static RaycastHit[] RaycastAll(Ray ray) { return new RaycastHit[0]; }
	}
}
