/*
 * Limit time display bound to the whole game's time limit model.
 */
using UnityEngine;
using Griffon.Models;

public class BtlLimitTime : BtlLimitTimeBase
{
    protected override Griffon.Models.BattleTimeLimit GetTargetModel() {
        return Griffon.Models.BattleTimeLimit.LimitOfGame;
    }
}
