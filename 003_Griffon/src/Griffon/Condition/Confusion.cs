/*
 * Confusion condition that turns the ConditionCtrl confusion flag on while active and off again
 * when it ends, on top of the effect handling inherited from EffectOnly.
 */
using UnityEngine;

namespace Griffon.Condition
{
    public class Confusion : EffectOnly
    {
        public Confusion( BattleData myBattleData )
            : base( myBattleData, ConditionAction.CONFUSION )
        {
        }

        // 状態開始時に呼ばれる処理
        public override bool Activate( float time, BattleData fromBattleData, Vector3? damagePosition, float param )
        {
            if( !base.Activate( time, fromBattleData, damagePosition, param ) )
            {
                return false;
            }

            // 攻撃ボタンを左右逆にする
            battleData.ConditionCtrl.SetConfusion( true );

            return true;
        }

        // 状態を解除
        public override void Deactivate()
        {
            // The base is deactivated first, then the flag is cleared.
            base.Deactivate();

            // 正常に戻す
            battleData.ConditionCtrl.SetConfusion( false );
        }
    }
}
