using UnityEngine;
using Game.Manager;

namespace Griffon.ObjectState {
	/// <summary>
	/// 待機
	/// </summary>
	public class Stationary : ObjectStateBase {

		public Stationary() : base () {}
		
		/// <summary>
		/// stateタイプ
		/// </summary>
		/// <value>The type of me.</value>
		public override OBJECT_STATE StateType {
			get {
				return(OBJECT_STATE.STATIONARY);
			}
		}

	    /// <summary>
	    /// 停止状態
	    /// </summary>
	    /// <returns></returns>
        public override bool IsStationary()
        {
            return true;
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
		/// 初期化
		/// </summary>
		public void Init() {
			// Clears leftover movement so the object stays in place while waiting.
			battleData.StateCtrl.MoveVector = Vector3.zero;
			// EndWait is empty, so the state lasts until something outside ends it.
			SetUpdateFunction(new System.Action(EndWait));
		}

		/// <summary>
		/// 待機
		/// </summary>
		public void EndWait() {
		}
	}
}
