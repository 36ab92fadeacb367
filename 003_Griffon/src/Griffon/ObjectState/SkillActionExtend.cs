/*
 * Carries a skill and a skill action to a state, overriding the two getters that otherwise return
 * null.
 */
using UnityEngine;
using GriffonData;

namespace Griffon.ObjectState
{
	public class SkillActionExtend : ObjectStateExtend
	{
		private SKILL_DATA skill;
		private SKILL_ACTION_DATA skillAction;

		public SkillActionExtend(SKILL_DATA _skillData, SKILL_ACTION_DATA _skillAction)
		{
			skill = _skillData;
			skillAction = _skillAction;
		}

		public override SKILL_DATA GetSkill()
		{
			return skill;
		}

		public override SKILL_ACTION_DATA GetSkillAction()
		{
			return skillAction;
		}
	}
}
