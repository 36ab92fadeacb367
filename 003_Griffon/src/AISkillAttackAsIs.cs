/*
 * Fires the skill on the first update, without turning toward the target first.
 */
using UnityEngine;

/// <summary>
/// 現在の状態のままで、スキル攻撃をします
/// </summary>
public class AISkillAttackAsIs : AISkillAttack
{
    public AISkillAttackAsIs()
    {
    }

    public AISkillAttackAsIs(GriffonData.SKILL_DATA skillID)
        : base(skillID)
    {
        // This replaces the RotateTarget step installed by the base constructor; Restart does the
        // same.
        Setup();
    }

    void Setup()
    {
        m_actionUpdate = RunSkill;
    }

    public override void Restart()
    {
        Setup();
    }
}
