/*
 * Chooses a skill through NpcAIBase.GetRandomSkill, using the mercenary AI data given at
 * construction and the squared enemy distance.
 */
using GriffonData;

public class RandomSkillSelector : SkillSelectorBase
{
    private MercenaryAiData m_mercenaryAIData;

    public RandomSkillSelector(MercenaryAiData mercenaryAIData)
    {
        this.m_mercenaryAIData = mercenaryAIData;
    }

    public override SKILL_DATA SelectSkill(float enemySqrDist)
    {
        return NpcAIBase.GetRandomSkill(m_mercenaryAIData, enemySqrDist);
    }
}
