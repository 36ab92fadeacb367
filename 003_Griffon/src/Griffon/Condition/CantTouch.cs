/*
 * Receiving-side hit removal: the character's collider is off while the condition is active and
 * back on when it ends.
 */
using UnityEngine;

namespace Griffon.Condition
{
    //判定消去状態（受け）
    class CantTouch : ConditionBase
    {
        public CantTouch( BattleData myBattleData ) : base( myBattleData ) { }

        protected override ConditionAction GetConditionType() { return ConditionAction.CANT_TOUCH; }

        //アクティブ化
        public override bool Activate( float time, BattleData fromBattleData, Vector3? damagePosition, float param )
        {
            if( !base.Activate( time, fromBattleData, damagePosition, param ) )
            {
                return false;
            }

            SetComponentEnable( false );

            return true;
        }

        public override void Deactivate()
        {
            base.Deactivate();

            SetComponentEnable( true );
        }

        public void SetComponentEnable( bool isOn )
        {
            // Only the collider on the character's root object changes; colliders on children keep
            // their state.
            gameObject.collider.enabled = isOn;
        }
    }

}
