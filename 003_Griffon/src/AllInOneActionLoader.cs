/*
 * Runs the all-in-one path-building code but parses each file into a local list instead of an
 * ActionController. GetMotions then reports every row's motion ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class AllInOneActionLoader : AllInOneAction
{
    List<ActionData> m_actionList = new List<ActionData>();

    public AllInOneActionLoader( int type, int category, int _variation )
        :base( type, category, _variation )
    {
    }
    
    /// <summary>
    /// Returns motion IDs in list order, one per row, with duplicates kept.
    /// </summary>
    public List<uint> GetMotions()
    {
        List<uint> motions = new List<uint>();
        foreach ( ActionData data in m_actionList )
        {
            motions.Add( (uint)data.motionID );
        }
        return motions;
    }

    /// <summary>
    /// Replaces the forward to the ActionController, so this loader works without OnStart.
    /// </summary>
    public override void LoadActionFile( string actionPath )
    {
        ActionDataLoader loader = new ActionDataLoader();
        loader.LoadCSVActionObject( actionPath, m_actionList );
    }
}
