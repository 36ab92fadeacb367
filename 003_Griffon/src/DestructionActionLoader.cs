/*
 * Parses destructible-object action files into a local list instead of an ActionController.
 * GetMotions then reports each row's motion ID in list order, duplicates kept.
 */
using UnityEngine;
using System.Collections.Generic;

public class DestructionActionLoader : DestructionObjectAction
{
    List<ActionData> m_actionList = new List<ActionData>();

    public DestructionActionLoader(GriffonData.MOB_DATA mobData)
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
    /// Needs no OnStart, because the ActionController is bypassed.
    /// </summary>
    public override void LoadActionFile(string actionPath)
    {
        ActionDataLoader loader = new ActionDataLoader();
        loader.LoadCSVActionObject(actionPath, m_actionList);
    }
}
