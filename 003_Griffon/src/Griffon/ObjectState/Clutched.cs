/*
 * Clutched state: Restart schedules Init, which zeroes the move vector and plays CLUTCHED_IN, then
 * EndWait does nothing each frame, so the state lasts until it is ended from outside through
 * onStateEnd.
 */
using UnityEngine;

namespace Griffon.ObjectState
{
	/// <summary>
	/// つかみ可能なモンスターを咥えた時のステート
	/// NW側で対象のインスタンス削除→掴んでたキャラが放す処理を行い、
	/// クライアントでの挙動は保留
	/// </summary>
	public class Clutched : ObjectStateBase
	{
		override public OBJECT_STATE StateType
		{
			get { return OBJECT_STATE.CLUTCHED; }
		}

		public Clutched() { }

		override public void Restart(ObjectStateExtend extend)
		{			
			SetUpdateFunction( Init );
		}
		
		override public void onStateEnd()
		{
			requestEndState();
		}
		
		protected override void requestEndState()
		{
			base.requestEndState();
		}
		
        // 初期化 
        public void Init()
        {
            battleData.StateCtrl.MoveVector = Vector3.zero;
			PlayAction(ACTION_ID.CLUTCHED_IN);
            SetUpdateFunction(EndWait);			
        }

		// 終了待ち
		public void EndWait()
		{
		}
	}
}
