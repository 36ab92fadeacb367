/*
 * Spawn-in state. Restart stores the optional advent type, subscribes to the motion controller and
 * switches to standard manual movement. Init then plays FROM_UNDERGROUND, whose action object
 * MakeAction builds from that type. MoveUpdate ends the state when the action stops. onStateEnd
 * unsubscribes, requests IDLE and stops movement. The character is unhidden once, on whichever
 * comes first: the first played motion, the action ending or the state ending.
 */
using UnityEngine;
using System;
using Solleren.Griffon.Network;

namespace Griffon.ObjectState
{
    public class Advent : ObjectStateBase
    {
        override public OBJECT_STATE StateType {
            get { return OBJECT_STATE.ADVENT; }
        }

        public Advent( ){}

		override public void Setup()
		{
			this.m_motionController = gameObject.GetComponent<MotionController>();
		}
        
		override public void Restart(ObjectStateExtend extend)
		{
			this.m_adventType = ( extend != null ) ?
				extend.GetAdventType() : null;
            SetUpdateFunction( Init );
			if( this.m_motionController != null ){
				// Each Restart adds this handler, so onStateEnd must remove it or a later Restart
				// would register it a second time.
				this.m_motionController.OnPlayMotion += OnPlayMotion;
			}
            battleData.MoveCtrl.RequestManualMoveMode(MoveController.MoveMode.Standerd);
			this.m_isViewed = false;
        }

		override public void onStateEnd()
		{
			requestEndState();
			if( this.m_motionController != null )
				this.m_motionController.OnPlayMotion -= OnPlayMotion;
			DisplayObject();
            // 移動を止める
            battleData.StateCtrl.RequestState(OBJECT_STATE.IDLE);
            battleData.MoveCtrl.RequestStopMove();
		}

		private MotionController      m_motionController;

		private bool    m_isViewed;

		private void OnPlayMotion( MOTION_ID id )
		{
			DisplayObject();
		}

		private void DisplayObject()
		{
			// m_isViewed is cleared in Restart, so HideCharacter is called at most once per run of
			// the state.
			if( this.m_isViewed == true )
				return;
			ObjectStateController.HideCharacter( this.gameObject, false );
			this.m_isViewed = true;
		}

        System.Nullable<ADVENT_TYPE> m_adventType;

        // 初期化
        private void Init()
        {
            PlayAction( ACTION_ID.FROM_UNDERGROUND );
            SetUpdateFunction( MoveUpdate ); 
        }

        // アクション更新
        public void MoveUpdate()
        {
            if ( !IsPlayingAction() )
            {
				requestEndState();
                DisposeAction();
				DisplayObject();
            }
        }   

        // ADVENTタイプのgetter
        public System.Nullable<ADVENT_TYPE> GetAdventType()
        {
            return m_adventType;
        }

        protected override ObjectAction MakeAction()
        {
            // With no advent type the base action is used; a type with no case here is logged and
            // also falls back to the base action.
            if( m_adventType.HasValue ){
                switch( m_adventType.Value ){
                    case ADVENT_TYPE.FROM_UNDERGROUND : {
                        return new FromUnderground(battleData);
                    }
                }
                Logger.Error("This ADVENT_TYPE non support : " + m_adventType.ToString());
            }
            return base.MakeAction();
        }
    }
}
