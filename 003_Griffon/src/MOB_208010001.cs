/*
 * Same as MOB_208010000, but hate comes from AddUpdateHateForGuardObject rather than range.
 */
using UnityEngine;
using GriffonData;


public class MOB_208010001 : MOB_208010000
{

    protected override void StartImpl()
    {
        ChoiceTargetFunction = IsHatePeak;

        // MOBにヘイトを持つ行動
        AddUpdateHateForGuardObject(1.0f, 1);
    }

}
