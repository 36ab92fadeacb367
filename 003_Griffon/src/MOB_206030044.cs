/*
 * Same as MOB_206030043, except that its one-time appearance uses SLOT_06.
 */
using UnityEngine;
using GriffonData; 

public class MOB_206030044 : MOB_206030043
{
    /// <summary>
    /// 出現時の行動
    /// </summary>
    public override void AppearanceAction()
    {
        AppearanceActionImpl(AISKILL.SLOT_06);

    }


}
