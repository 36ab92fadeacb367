/*
 * Knock-back condition: the strength in param minus the target's Weight picks a BlowOffData
 * record, which sets how long the condition lasts and how the BLOWOFF object state moves the
 * character. Activate checks the strength, looks up the record, activates the base for moveTime
 * plus rigidTime, and requests the state. Deactivate ends the state and grants living players the
 * invincible time chosen at activation.
 */
using GriffonData;
using UnityEngine;

namespace Griffon.Condition
{
    class BlowOff : ConditionBase
    {
        private ConditionAction conditionType;
        private float invincibleTime;

        public BlowOff( BattleData myBattleData, ConditionAction condType )
            : base( myBattleData )
        {
            conditionType = condType;
        }

        public override bool IsStationary() { return true; }

        protected override ConditionAction GetConditionType() { return conditionType; }

        public override bool CanActivate( float param, BattleData fromBattleData )
        {
            if( !base.CanActivate( param, fromBattleData ) )
            {
                return false;
            }

            //吹き飛ばしを無効にするか
            int weight = ( int )param - battleData.Weight;
            // param is truncated before the subtraction: param 5.7 against Weight 3 gives 2 and
            // goes ahead, while param 3.9 gives 0 and is refused.
            if( weight <= 0 )
            {
                return false;
            }

            return true;
        }

        //アクティブ化
        public override bool Activate( float time, BattleData fromBattleData, Vector3? damagePosition, float param )
        {
            // CanActivate is checked here before the lookup, and base.Activate checks it again.
            if( !CanActivate( param, fromBattleData ) )
            {
                return false;
            }

            //吹き飛ばしを無効にするか
            int weight = ( int )param - battleData.Weight;

            //吹き飛ばし情報
            BlowOffData data = DatabaseAsset.GetInstance().GetBlowOffData( conditionType, weight );
            // Without a record for this type and weight the condition does not start.
            if( data == null )
            {
                return false;
            }

            // The passed time is ignored and the duration comes from the record; e.g. moveTime 0.5
            // and rigidTime 0.3 run the condition for 0.8 seconds.
            time = data.moveTime + data.rigidTime;
            if( !base.Activate( time, fromBattleData, damagePosition, param ) )
            {
                return false;
            }

            //無敵時間
            if( GameMainObject.GetInstance().IsPvPStyleMode )
            {
                // The invincible time is picked now but applied only when the condition ends.
                invincibleTime = data.pvpInvincibleTime;
            }
            else
            {
                invincibleTime = data.otherInvincibleTime;
            }

            ObjectStateController myStateObject = battleData.StateCtrl;
            // Without a state controller nothing moves, but the condition still counts as active.
            if( myStateObject != null )
            {
                Vector3 direction = GetDirection( damagePosition );
                Griffon.ObjectState.BlowOffExtend extend
                    = new Griffon.ObjectState.BlowOffExtend( direction
                                                           , data.moveTime
                                                           , data.initialSpeed 
                                                           , data.angleRadian
                                                           , data.rigidTime );
                myStateObject.RequestState( Griffon.ObjectState.OBJECT_STATE.BLOWOFF, extend );
            }

            return true;
        }

        private Vector3 GetDirection( Vector3? damagePosition )
        {
            return Knockback.GetDirection( damagePosition, gameObject, battleData );
        }

        public override void Deactivate()
        {
            base.Deactivate();

            ObjectStateController myStateObject = battleData.StateCtrl;
            // Without a state controller neither the state end nor the invincibility is applied.
            if( myStateObject != null )
            {
                myStateObject.RequestStateEnd( Griffon.ObjectState.OBJECT_STATE.BLOWOFF );

                //無敵時間アリなら
                if( battleData.IsPlayer &&
                    !battleData.IsDead )
                {
                    //吹き飛ばし時間が設定されているなら
                    battleData.ConditionCtrl.SetStandupInvincible( invincibleTime );
                }
            }

            // Clears any update function so nothing runs after the condition ends.
            m_updateFunc = null;
        }

        public override void Dispose()
        {
            // The state end is requested before base.Dispose, which deactivates a still active
            // condition and so runs Deactivate as well.
            if( IsActive() )
            {
                ObjectStateController myStateObject = battleData.StateCtrl;
                if( myStateObject != null )
                {
                    myStateObject.RequestStateEnd( Griffon.ObjectState.OBJECT_STATE.BLOWOFF );
                }
            }

            base.Dispose();
        }
    }
}
