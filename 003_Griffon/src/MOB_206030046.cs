/*
 * Like MOB_206030045, but the one-time appearance skill is SLOT_06.
 */
using UnityEngine;
using GriffonData;

public class MOB_206030046 : MOB_206030045
{

	
    /// <summary>
    /// 出現時の行動
    /// </summary>
    public override void AppearanceAction()
    {
        AppearanceActionImpl(AISKILL.SLOT_06);
    }


}
