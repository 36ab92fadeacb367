/*
 * Walks the patrol of MOB_209011101 mirrored, starting along positive x.
 */
using UnityEngine;

public class MOB_209011102 : MOB_209011101
{
    protected override void EnemyStandby()
    {
        EnemyStandbyImpl(false);
    }
}
