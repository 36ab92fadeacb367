using UnityEngine;
using Game.Manager;

namespace Griffon.ObjectState {
	/// <summary>
	/// 補食中
	/// </summary>
	public class Swallowed : ObjectStateBase {
	
		public Swallowed() : base () {}

		/// <summary>
		/// stateタイプ
		/// </summary>
		/// <value>The type of me.</value>
		public override OBJECT_STATE StateType {
			get {
				return(OBJECT_STATE.SWALLOWED);
			}
		}
		
		/// <summary>
		/// コールドリスタート
		/// </summary>
		public override void Restart(ObjectStateExtend extend) {
			SetUpdateFunction(new System.Action(Init));
		}
		
		/// <summary>
		/// ステート終了
		/// </summary>
		public override void onStateEnd() {
			requestEndState();
		}
		
		/// <summary>
		/// ステート終了
		/// </summary>
		protected override void requestEndState() {
			base.requestEndState();
		}
		
		/// <summary>
		/// 初期化
		/// </summary>
		public void Init() {
			// The swallowed character stops moving and plays the swallowed animation until the
			// state is ended from outside.
			battleData.StateCtrl.MoveVector = Vector3.zero;
			
			PlayAction(ACTION_ID.SWALLOWED);
			SetUpdateFunction(new System.Action(EndWait));
		}

		/// <summary>
		/// 待機
		/// </summary>
		public void EndWait() {
		}
	}
}
