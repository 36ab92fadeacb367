/*
 * Adds a trigger-only damage hit volume as a child object and forwards its trigger contacts to
 * subscribers. AddDamageCollision returns an existing child named DamageCollision that carries
 * this component, or creates one. CreateDamageCollision then gives it a unit trigger box and a
 * frozen kinematic Rigidbody, after which OnTriggerStay passes each overlapping collider to
 * OnDamageTriggerStay.
 */
using UnityEngine;
using System;

public class DamageCollisionComponent : MonoBehaviour
{
	public event Action<Collider> OnDamageTriggerStay;

	public DamageController MasterDamageController { get; set; }

	/// <summary>
	/// These accessors all chain from MasterDamageController, so it must be set before any of them
	/// is read.
	/// </summary>
	public BattleData MasterBattleData
	{ get { return MasterDamageController.battleData; } }

	public GameObject MasterObject
	{ get { return MasterDamageController.gameObject; } }

	public ObjectStateController MasterStateController
	{ get { return MasterBattleData.StateCtrl; } }

	public ConditionController MasterConditionController
	{ get { return MasterBattleData.ConditionCtrl; } }

	public BoxCollider DamageBox { get; set; }

	/// <summary>
	/// ダメージ判定組み込み.
	/// </summary>
	/// <param name="gameObject">ダメージ判定をぶち込む場所.</param>
	/// <returns>組み込んだダメージ判定コンポーネント.</returns>
	public static DamageCollisionComponent AddDamageCollision(GameObject gameObject)
	{
		var objTransform = gameObject.transform;

		for (int i = 0, count = objTransform.childCount; i < count; i++)
		{
			var child = objTransform.GetChild(i);

			// A child with the right name but no component is skipped, so a further
			// DamageCollision child is created.
			if (child == null || child.name != "DamageCollision")
				continue;

			var dmgCol = child.GetComponent<DamageCollisionComponent>();

			if (dmgCol != null)
				return dmgCol;
		}

		var dmgCollision = new GameObject("DamageCollision");

		var trans = dmgCollision.transform;

		trans.parent = objTransform;
		trans.localScale = Vector3.one;
		trans.localPosition = Vector3.zero;
		trans.localRotation = Quaternion.AngleAxis(0, Vector3.up);
		dmgCollision.layer = LayerMask.NameToLayer("DamageCollision");

		return dmgCollision.AddComponent<DamageCollisionComponent>();
	}

	public void CreateDamageCollision() {
		DamageBox = gameObject.GetComponent<BoxCollider>();
		if (DamageBox == null)
		{
			DamageBox = gameObject.AddComponent<BoxCollider>();
		}
		DamageBox.material = null;
		DamageBox.center = Vector3.zero;
		DamageBox.size = Vector3.one;
		DamageBox.isTrigger = true;
		
		// Unity reports trigger contacts only when a Rigidbody is involved. Making it kinematic
		// with all constraints frozen keeps physics from moving the volume.
		Rigidbody rigidbody = gameObject.GetComponent<Rigidbody>();
		if (rigidbody == null)
		{
			rigidbody = gameObject.AddComponent<Rigidbody>();
		}
		rigidbody.isKinematic = true;
		rigidbody.useGravity = false;
		rigidbody.constraints = RigidbodyConstraints.FreezeAll;
	}


	void OnTriggerStay(Collider col)
	{
		if (OnDamageTriggerStay != null)
			OnDamageTriggerStay(col);
	}

}
