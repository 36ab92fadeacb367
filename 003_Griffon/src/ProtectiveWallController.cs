/*
 * Builds a motionless trigger box on the DamageCollision layer that stops bullets. An object
 * tagged Bullet that enters it is told through onProtectiveWallHit when it has a BulletController,
 * and is destroyed outright when it has none.
 */
using UnityEngine;

public class ProtectiveWallController : MonoBehaviour
{
	private Rigidbody rigidBody;

	public static GameObject MakeWall(Vector3 size)
	{
		GameObject unit = new GameObject("ProtectiveWall");
		ProtectiveWallController wall = unit.AddComponent<ProtectiveWallController>();
		wall.Initialize(size);
		unit.layer = LayerMask.NameToLayer("DamageCollision");
		return unit;
	}

	private void Initialize(Vector3 size)
	{
		this.rigidBody = base.gameObject.AddComponent<Rigidbody>();
		// The kinematic, fully frozen Rigidbody lets the trigger collider raise OnTriggerEnter
		// without physics moving the wall.
		this.rigidBody.isKinematic = true;
		this.rigidBody.useGravity = false;
		this.rigidBody.constraints = RigidbodyConstraints.FreezeAll;

		BoxCollider collider = base.gameObject.AddComponent<BoxCollider>();
		collider.size = size;
		collider.center = Vector3.zero;
		collider.isTrigger = true;
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Bullet")
		{
			BulletController bullet = col.gameObject.GetComponent<BulletController>();
			if (bullet != null)
			{
				bullet.onProtectiveWallHit();
			}
			else
			{
				Destroy(col.gameObject);
			}
		}
	}
}
