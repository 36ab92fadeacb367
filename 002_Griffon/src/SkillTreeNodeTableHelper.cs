/*
 * Collects, in table order, the skill tree nodes whose jobCode equals the job, returning a new
 * list that is empty when none match.
 */
using System.Collections.Generic;
using GriffonData;

public static class SkillTreeNodeTableHelper
{
    public static List<SkillTreeNode> GetJobNodeList(Solleren.Griffon.Network.JOB job)
    {
        List<SkillTreeNode> ret = new List<SkillTreeNode>();
        GriffonData.GriffonDatabase griffonDatabase = DatabaseAsset.GetInstance().Database;
        foreach (SkillTreeNode node in griffonDatabase.SkillTreeNodeTable)
        {
            if (node.jobCode == job)
            {
                ret.Add(node);
            }
        }
        return ret;
    }
}
