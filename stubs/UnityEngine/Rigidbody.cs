// Stand-in for UnityEngine.Rigidbody (Unity engine): keeps its settings and velocities; with no
// physics simulation, MovePosition moves the transform at once and nothing else moves it. Not
// Unity's code.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public RigidbodyConstraints constraints { get; set; }
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public void MovePosition(Vector3 position) { transform.position = position; }
	}

	[System.Flags]
	public enum RigidbodyConstraints
	{
		FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeAll = 126
	}
}
