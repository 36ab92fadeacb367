/*
 * Movement strategy bound to a BulletController, exposing a movement vector and a fixed-step
 * update hook.
 */
using UnityEngine;

public interface IBulletMovement
{
	Vector3 moveVector { get; }
	void SetControlBullet(BulletController bullet);
	void OnFixedUpdate();
}
