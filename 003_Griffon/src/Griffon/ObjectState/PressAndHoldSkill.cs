/*
 * A combination skill in which releasing the press cancels the held step's condition and jumps
 * straight to the last step of the chain.
 */
namespace Griffon.ObjectState
{
	using UnityEngine;
	using GriffonData;

	public class PressAndHoldSkill : CombinationSkill
	{
		public PressAndHoldSkill( BattleData battleData, GriffonData.SKILL_DATA _skillData )
			: base( battleData, _skillData )
		{
		}

		public PressAndHoldSkill( BattleData battleData, GriffonData.SKILL_DATA _skillData, Vector3? targetPosition ) 
			: base( battleData, _skillData, targetPosition )
		{
		}

		public PressAndHoldSkill( BattleData battleData, GriffonData.SKILL_DATA _skillData, BattleData _targetObject ) 
			: base( battleData, _skillData, _targetObject )
		{
		}

		public override void requestPresedSkillEnd()
		{
			SKILL_ACTION_DATA skillActionData = GetActiveSkillActionData();

			if( skillActionData != null )
			{
				battleData.ConditionCtrl.CancelPublicCondition( skillActionData.condition.id );

				var skillActions = skillAction.AttackParam.SkillData.skillActions;
				// Example: with 5 steps and index 1, 3 < 5, so the index becomes 3 and the next
				// fire plays step 4, the last one. When already near the end, the index is kept.
				if( skillActionIndex + 2 < skillActions.Count )
				{
					skillActionIndex = skillActions.Count - 2;
				}

				PlayNextSkillAction();
			}
		}
	}
}
