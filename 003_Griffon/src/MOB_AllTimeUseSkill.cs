/// <summary>
/// Ignores hate and alternates at each action end. It first waits for the limit time of skill 0's
/// first action, then casts slot 1 as is, and repeats.
/// </summary>
public class MOB_AllTimeUseSkill : AIBase
{
	private float skillLimitTime;

	private bool m_waitRequest = true;

	public override void Start()
	{
		base.Start();
		SetCantHateTarget(true);
		GriffonData.SKILL_DATA skill = GetSkill(0u);
		skillLimitTime = skill.skillActions[0].limitTime;
	}

	protected override void OnActiveActionEnd()
	{
		if (m_waitRequest)
		{
			ActivateWaitAI(skillLimitTime);
			m_waitRequest = false;
		}
		else
		{
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
			m_waitRequest = true;
		}
	}
}
