/*
 * Attack-side hit removal: while the condition is active, the character's box colliders on the
 * DamageCollision layer are disabled, and they are enabled again when it ends.
 */
using UnityEngine;

namespace Griffon.Condition
{
    //判定消去状態（攻撃）
    class CantHit : ConditionBase
    {
        public CantHit( BattleData myBattleData ) : base( myBattleData ) { }

        protected override ConditionAction GetConditionType() { return ConditionAction.CANT_HIT; }

        //アクティブ化
        public override bool Activate( float time, BattleData fromBattleData, Vector3? damagePosition, float param )
        {
            if( !base.Activate( time, fromBattleData, damagePosition, param ) )
            {
                return false;
            }

            //状態開始
            SetComponentEnable( false );

            return true;
        }

        public override void Deactivate()
        {
            base.Deactivate();

            //状態終了
            SetComponentEnable( true );
        }

        public void SetComponentEnable( bool isOn )
        {
            // GetComponentsInChildren includes this object and by default only active children, so
            // colliders under inactive children are skipped; on the way back every collider found
            // is enabled, whatever its state was before.
            BoxCollider[] collider = gameObject.GetComponentsInChildren<BoxCollider>();
            int layerID = LayerMask.NameToLayer( "DamageCollision" );
            foreach( BoxCollider child in collider )
            {
                if( child.gameObject.layer == layerID )
                {
                    child.enabled = isOn;
                }
            }
        }
    }
}
