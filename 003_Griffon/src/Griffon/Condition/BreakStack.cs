/*
 * Stack condition for raised break gauge gain that supplies its type and one effect ID for each of
 * three levels, while ConditionStackBase does the stacking.
 */
using UnityEngine;

namespace Griffon.Condition
{
    //ブレイクゲージ上昇アップ状態
    public class BreakStack : ConditionStackBase
    {
        public BreakStack( BattleData myBattleData )
            : base( myBattleData )
        {
        }

        protected override ConditionAction GetConditionType() { return ConditionAction.BREAK_INCREASE; }

        protected override int Level1EffectID { get { return 40000271; } }
        protected override int Level2EffectID { get { return 40000272; } }
        protected override int Level3EffectID { get { return 40000273; } }
    }
}
