// Stand-in for the Unity engine's colliders (UnityEngine): Collider, BoxCollider, CapsuleCollider,
// MeshCollider, CharacterController, and the contact records ControllerColliderHit and Collision.
// They keep their shapes and settings; there is no physics, so nothing ever collides. Not Unity's
// code.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public PhysicMaterial material { get; set; }
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = new RaycastHit(); return false; }
	}

	public class PhysicMaterial : Object { }

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		/// <summary>The world-space box around the collider's eight corners.</summary>
		public override Bounds bounds
		{
			get
			{
				var b = new Bounds(transform.TransformPoint(center), Vector3.zero);
				for (int i = 0; i < 8; ++i)
					b.Encapsulate(transform.TransformPoint(center + Vector3.Scale(size * 0.5f, new Vector3((i & 1) == 0 ? -1f : 1f, (i & 2) == 0 ? -1f : 1f, (i & 4) == 0 ? -1f : 1f))));
				return b;
			}
		}
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public int direction { get; set; } = 1;
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }
		public bool smoothSphereCollisions { get; set; }
	}

	public class CharacterController : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		/// <summary>Moves by the motion at once: there is nothing to collide with.</summary>
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public ContactPoint[] contacts { get; internal set; } = new ContactPoint[0];
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
	}
}
