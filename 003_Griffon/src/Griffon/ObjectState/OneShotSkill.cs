/*
 * Fires a single skill action and passes SkillBase either the stored target position or the target
 * object. The position is used whenever it is set.
 */
namespace Griffon.ObjectState
{
	using UnityEngine;
	using GriffonData;

	public class OneShotSkill : SkillBase
	{
		public OneShotSkill( BattleData battleData, GriffonData.SKILL_DATA _skillData )
			:base( battleData, _skillData )
		{
			skillTargetPosition = null;
		}

		public OneShotSkill( BattleData battleData, GriffonData.SKILL_DATA _skillData, Vector3? targetPosition )
			:base( battleData, _skillData )
		{
			skillTargetPosition = targetPosition;
		}

		public OneShotSkill( BattleData battleData, GriffonData.SKILL_DATA _skillData, BattleData _targetObject )
			:base( battleData, _skillData )
		{
			// skillTargetPosition stays null here, so FireSkill uses the target object.
			targetObject = _targetObject;
		}


		public override bool FireSkill( int index )
		{
			if( skillTargetPosition != null )
			{
				return FireSkillAction( index, skillTargetPosition.Value );
			}
			else
			{
				// targetObject may be null, as it is after the first two constructors.
				return FireSkillAction( index, targetObject );
			}
		}

		protected Vector3? skillTargetPosition;
		protected BattleData targetObject;
	}
}
