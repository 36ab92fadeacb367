/*
 * Picks a skill by walking a cumulative probability table against a random draw between 0 and 1,
 * with entries matched to skills by index.
 */
using System;
using GriffonData;
using UnityEngine;

public class ProbabilityTableSkillSelector : SkillSelectorBase
{
    private float[] m_probabilities;
    private SKILL_DATA[] m_skills;

    public ProbabilityTableSkillSelector(BattleData battleData, SKILL_DATA[] skills, float[] probabilities)
    {
        this.m_skills = skills;
        this.m_probabilities = probabilities;
    }

    public override SKILL_DATA SelectSkill(float enemySqrDist)
    {
        if (m_skills == null || m_skills.Length == 0)
            return null;

        float num = UnityEngine.Random.Range(0f, 1f);
        int i = 0;
        // Each weight smaller than the remaining draw is subtracted. For example, weights {0.2,
        // 0.5, 0.3} with a draw of 0.6 leave 0.4 after index 0 and stop at index 1.
        for (; i < this.m_probabilities.Length && this.m_probabilities[i] < num; i++)
        {
            num -= this.m_probabilities[i];
        }

        // An index past the skills array falls back to the first skill.
        if (i >= m_skills.Length)
        {
            Logger.Error("Cannot find Skill for probability value:" + i);
            i = 0;
        }
        return m_skills[i];
    }
}
