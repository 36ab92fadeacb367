/*
 * Defines how a skill is picked from the squared distance to the enemy.
 */
using GriffonData;

public abstract class SkillSelectorBase
{
    public abstract SKILL_DATA SelectSkill(float enemySqrDist);
}
