/*
 * Same as MOB_206030005, except that the one-time appearance skill is SLOT_06.
 */
using UnityEngine;
using GriffonData;

public class MOB_206030006 : MOB_206030005
{
    /// <summary>
    /// 出現時の行動
    /// </summary>
    public override void AppearanceAction()
    {
        AppearanceActionImpl(AISKILL.SLOT_06);
    }


}
