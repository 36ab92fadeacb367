/*
 * Carries a skill plus at most one companion value, chosen by the constructor: a target position,
 * a target object or a skill action. The getters for the companions not given return null.
 * SetTargetObject can attach a target later, even when a position or action was already given.
 */
using UnityEngine;
using GriffonData;

namespace Griffon.ObjectState
{
	public class SkillExtend : ObjectStateExtend
	{
		private SKILL_DATA skill;
		private Vector3? targetPosition;
		private BattleData targetObject;
		private SKILL_ACTION_DATA skillAction;

		public SkillExtend(SKILL_DATA _skill)
		{
			skill = _skill;
		}

		public SkillExtend(SKILL_DATA _skill, Vector3? _targetPosition)
		{
			skill = _skill;
			targetPosition = _targetPosition;
		}

		public SkillExtend(SKILL_DATA _skill, BattleData _target)
		{
			skill = _skill;
			targetObject = _target;
		}

		public SkillExtend(SKILL_DATA _skillData, SKILL_ACTION_DATA _skillAction)
		{
			skill = _skillData;
			skillAction = _skillAction;
		}

		public override SKILL_DATA GetSkill()
		{
			return skill;
		}

		public override Vector3? GetTargetPosition()
		{
			return targetPosition;
		}

		public override BattleData GetTargetObject()
		{
			return targetObject;
		}

		public override SKILL_ACTION_DATA GetSkillAction()
		{
			return skillAction;
		}

		public void SetTargetObject(BattleData _targetObject)
		{
			targetObject = _targetObject;
		}
	}
}
