/*
 * Spawns a timed rampart for a battle owner, registers it under a skill-object ID, attaches its
 * loaded effect, and removes it once limitTime runs out. CreateNetworkRampart places the rampart
 * relative to the owner and reports the pop to the network only after the effect has loaded.
 * CreateRampart is also called directly for ramparts reported by the server. The controller is
 * registered with the owner before the effect loads, so its countdown starts at once even if the
 * effect never arrives.
 */
using UnityEngine;
using System;
using Solleren.Griffon.Network;
using GriffonData;

public class RampartController : MonoBehaviour, ISkillObject {
	BattleData owner;
	float limitTime;

	#region static methods
	/// <summary>
	/// The offset is in the owner's local space, so (0,0,1) puts the rampart one unit in front of
	/// the owner, whichever way it faces.
	/// </summary>
	public static void CreateNetworkRampart(BattleData owner, AttackParameter attackParam, Vector3 offset) {
		uint skillObjectID = owner.GetSkillObjectID();
		Vector3 popPosition = owner.transform.TransformPoint(offset);
		CreateRampart(owner, skillObjectID, attackParam, popPosition, rampartCtrl => {
			// A null controller means the effect failed to load, so nothing is sent to the
			// network.
			if (rampartCtrl == null) return;
			if(owner.NetworkSkillCtrl != null) {
				owner.NetworkSkillCtrl.onPopBullet(owner, skillObjectID, attackParam.SkillID, attackParam.SkillActionData.id, popPosition, (uint)owner.GetAngleFromDirection());
			}
		});
	}

	public static void CreateRampart(BattleData owner, uint skillObjectID, AttackParameter attackParam, Vector3 popPosition, Action<RampartController> onResult) {
		EffectLoadNotification el = new EffectLoadNotification(owner.effectOwner);

		// Position and rotation are set while the object has no parent, so they are world values.
		// Unity keeps the world pose when the parent is assigned afterwards.
		GameObject rampartObject = new GameObject(string.Format("Rampart_{0}", skillObjectID));
		rampartObject.transform.localPosition = popPosition;
		rampartObject.transform.localRotation = Quaternion.AngleAxis(owner.GetAngleFromDirection(), Vector3.up);
		rampartObject.transform.parent = MonoInstance<BattleScene>.GetInstance().GetBulletRoot().transform;

		RampartController rampartCtrl = rampartObject.AddComponent<RampartController>();
		rampartCtrl.Initialize(owner, skillObjectID, attackParam.SkillID, attackParam.SkillActionData);
		// The owner can find, vanish or delete the rampart by this ID from here on, even while its
		// effect is still loading.
		owner.AddSkillObject(skillObjectID, rampartCtrl);

		el.OnResultController = (rampartEffectCtrl) => {
			if(rampartEffectCtrl == null) {
				if(onResult != null) onResult(null);
				return;
			}
			// The rampart may already have expired and been destroyed before the load finished.
			// The effect is then put to dormancy, and onResult is not called.
			if(rampartObject == null) {
				rampartEffectCtrl.OnDormancy();
				return;
			}
			Transform rampartEffect = rampartEffectCtrl.transform;
			rampartEffect.parent = rampartObject.transform;
			rampartEffect.localPosition = Vector3.zero;
			rampartEffect.localRotation = Quaternion.identity;
			rampartEffect.localScale = Vector3.one;
			SetRampartLayer(owner.gameObject, rampartEffectCtrl.gameObject);
			//開いた瞬間に巨像が崩壊するケースがあるので、存在を伝えるのは最後
			if(onResult != null) onResult(rampartCtrl);
		};
		// The effect is created at the pop position, and the callback above then moves it under
		// the rampart with an identity local pose.
		owner.EffectRoot.CreateEffectToController((int)attackParam.SkillActionData.bulletEffectID, true, popPosition, el);
	}
	#endregion

	#region ISkillObject
	public uint skillObjectID { get; private set; }

	public void Initialize(BattleData _owner, uint _skillObjectID, uint _skillID, SKILL_ACTION_DATA skillActionData) {
		owner = _owner;
		skillObjectID = _skillObjectID;
		limitTime = skillActionData.limitTime;
	}
	#endregion

	/// <summary>
	/// Owners on the MyCharacter or Friend layer get FriendRampart. Every other owner layer gets
	/// EnemyRampart.
	/// </summary>
	static void SetRampartLayer(GameObject owner, GameObject rampartEffect) {
		if(owner.layer == LayerMask.NameToLayer("MyCharacter") || owner.layer == LayerMask.NameToLayer("Friend")) {
			rampartEffect.layer = LayerMask.NameToLayer("FriendRampart");
		} else {
			rampartEffect.layer = LayerMask.NameToLayer("EnemyRampart");
		}
	}

	void Update() {
		limitTime -= Time.deltaTime;
		if(limitTime < 0f) DeleteRampert();
	}

	/// <summary>
	/// Unregisters from the owner first, so the owner holds no entry for a destroyed object.
	/// </summary>
	void DeleteRampert() {
		if (owner != null) owner.RemoveSkillObject(skillObjectID);
		Destroy(gameObject);
	}

	#region ISkillObject
	public void OnVanish() {
		// Zeroing the timer makes the next Update in which time passes call DeleteRampert.
		limitTime = 0f;
	}

	/// <summary>
	/// Only destroys the object. Unlike DeleteRampert, it does not call RemoveSkillObject on the
	/// owner.
	/// </summary>
	public void OnDelete() {
		if(gameObject != null) Destroy(gameObject);
	}
	#endregion
}
