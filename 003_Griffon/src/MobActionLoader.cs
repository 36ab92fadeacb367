/*
 * Parses mob action files, common ones included, into a local list instead of an ActionController.
 * GetMotions reports each row's motion ID in list order.
 */
using UnityEngine;
using System.Collections.Generic;

public class MobActionLoader : MobAction
{
    List<ActionData> m_actionList = new List<ActionData>();

    public MobActionLoader(GriffonData.MOB_DATA mobData)
        : base(mobData)
    {
    }

    public List<uint> GetMotions()
    {
        List<uint> motions = new List<uint>();
        foreach (ActionData data in m_actionList)
        {
            motions.Add((uint)data.motionID);
        }
        return motions;
    }

    /// <summary>
    /// Bypasses the ActionController, so OnStart is not needed.
    /// </summary>
    public override void LoadActionFile(string actionPath)
    {
        ActionDataLoader loader = new ActionDataLoader();
        loader.LoadCSVActionObject(actionPath, m_actionList);
    }
}
