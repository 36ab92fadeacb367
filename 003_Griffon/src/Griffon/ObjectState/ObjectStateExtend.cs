/*
 * Parameter object passed to every state's Restart. Each getter returns a neutral default (zero,
 * null, false or Vector3.zero), and subclasses override only the getters their state reads. A
 * state that reads a getter its parameter object does not override therefore gets the default.
 */
using Solleren.Griffon.Network;
using GriffonData;
using UnityEngine;

namespace Griffon.ObjectState
{
	public class ObjectStateExtend
	{
		public ObjectStateExtend()
		{
		}

		public virtual uint GetID()
		{
			return 0u;
		}

		/// <summary>
		/// Left empty, so the caller's ref value passes through unchanged.
		/// </summary>
		public virtual void GetDamage(ref DAMAGE_SIDE damageSide)
		{ }

		public virtual void GetPosition(out Vector3 position)
		{
			position = Vector3.zero;
		}

		public virtual bool IsPauseMotion()
		{
			return false;
		}

		/* Knockback関連 */
		public virtual Vector3 GetDirection()
		{
			return Vector3.zero;
		}

		public virtual float GetMoveTime()
		{
			return 0f;
		}

		/* BlowOff関連 */

		public virtual float GetMoveSpeed()
		{
			return 0f;
		}

		public virtual float GetAngle()
		{
			return 0f;
		}

		public virtual float GetRigidTime()
		{
			return 0f;
		}

		/* Advent系関連 */
		public virtual ADVENT_TYPE? GetAdventType()
		{
			return null;
		}

		//SkillAttack系関連
		public virtual SKILL_DATA GetSkill()
		{
			return null;
		}

		public virtual SKILL_ACTION_DATA GetSkillAction()
		{
			return null;
		}

		//SkillAttack系関連
		public virtual Vector3? GetTargetPosition()
		{
			return null;
		}

		public virtual BattleData GetTargetObject()
		{
			return null;
		}
	}
}
