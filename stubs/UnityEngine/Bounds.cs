// Stand-in for UnityEngine.Bounds (Unity engine): an axis-aligned box computed for real. Not
// Unity's code.
namespace UnityEngine
{
	public struct Bounds
	{
		public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }

		public Vector3 center { get; set; }
		public Vector3 extents { get; set; }
		public Vector3 size { get { return extents * 2f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }

		public bool Contains(Vector3 point)
		{
			Vector3 a = min, b = max;
			return point.x >= a.x && point.x <= b.x && point.y >= a.y && point.y <= b.y && point.z >= a.z && point.z <= b.z;
		}
		public void Encapsulate(Vector3 point)
		{
			Vector3 a = Vector3.Min(min, point), b = Vector3.Max(max, point);
			center = (a + b) * 0.5f;
			extents = (b - a) * 0.5f;
		}
	}
}
