/*
 * Acts as MOB_208120003 but answers number 1 instead of 0.
 */
using UnityEngine;

public class MOB_208120004 : MOB_208120003
{
    protected override void OnChildActiveAction(int no)
    {
        OnChildActiveActionImpl(no, 1);
    }
}
