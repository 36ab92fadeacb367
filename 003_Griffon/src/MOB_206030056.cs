/*
 * Like MOB_206030055, but the one-time appearance skill is SLOT_06.
 */
using UnityEngine;
using GriffonData;

public class MOB_206030056 : MOB_206030055
{

	
    /// <summary>
    /// 出現時の行動
    /// </summary>
    public override void AppearanceAction()
    {
        AppearanceActionImpl(AISKILL.SLOT_06);
    }


}
