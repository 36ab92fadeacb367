/*
 * Advent action class built by Advent.MakeAction; PlayAction just forwards to ObjectAction's
 * implementation.
 */
using Griffon.ObjectState;

public class FromUnderground : ObjectAction {
    public FromUnderground(BattleData battleData) : base(battleData) {
    }
    public override bool PlayAction(uint id, float? fadeTime = null) {
        return base.PlayAction(id, fadeTime);
    }
}
