// Stand-in for the Unity engine's ray casting (UnityEngine): Ray and Bounds computed for real;
// Physics and Collider.Raycast find nothing, as there is no physics scene. LayerMask gives the
// built-in layers their numbers and each further layer name the next free one. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray
	{
		Vector3 m_direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; m_direction = direction.normalized; }
		public Vector3 origin { get; set; }
		public Vector3 direction { get { return m_direction; } set { m_direction = value.normalized; } }
		public Vector3 GetPoint(float distance) { return origin + m_direction * distance; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = new RaycastHit(); return false; }
		public static RaycastHit[] RaycastAll(Ray ray) { return new RaycastHit[0]; }
	}

	public struct LayerMask
	{
		static readonly Dictionary<string, int> s_layers = new Dictionary<string, int>
		{
			{ "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }
		};

		public int value { get; set; }

		public static int NameToLayer(string layerName)
		{
			lock (s_layers)
			{
				if (!s_layers.TryGetValue(layerName, out int layer))
				{
					layer = 8 + s_layers.Count - 5;
					if (layer > 31) return -1;
					s_layers[layerName] = layer;
				}
				return layer;
			}
		}
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }
	}

	public struct Bounds
	{
		public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
		public Vector3 center { get; set; }
		public Vector3 extents { get; set; }
		public Vector3 size { get { return extents * 2f; } set { extents = value * 0.5f; } }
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
