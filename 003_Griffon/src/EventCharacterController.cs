/*
 * Moves a scene character by script and plays its actions, so event sequences can wait on both.
 * StraightMove or CameraPathMove stores one movement object, and MoveStart starts it. FixedUpdate
 * then advances that movement each physics step and clears it on arrival. WaitMoveDone and
 * WaitAction are coroutines that poll until the movement is cleared or the ActionController
 * reports done.
 */
using UnityEngine;
using System.Collections;

public class EventCharacterController : MonoBehaviour {
	/// <summary>
	/// Stays unset until Initialize runs, so PlayAction and IsActionDone rely on Initialize having
	/// been called first.
	/// </summary>
	private ActionController actionCtrl { get; set; }

	// 動かしていて速度を無視して向きを真っ直ぐにするか
	private bool isSyncDirection { get; set; }

	public void Initialize() {
		isSyncDirection = true;
		actionCtrl = this.gameObject.GetComponent<ActionController>();
	}

	public void SetRotation(float angle) {
		this.transform.localRotation = Quaternion.Euler(0, angle, 0);
	}

	public void SetPosition(Vector3 pos) {
		this.transform.localPosition = pos;
	}


	protected class StraightMovement : IMovement {

		public StraightMovement( GameObject _moveobject, Vector3 _targetPos, float _speed, bool _isSyncDirection ) {
			moveObject = _moveobject;
			moveTargetPosition = _targetPos;
			// The direction is fixed once, from the position at construction time, and is never
			// recomputed.
			moveVector = (moveTargetPosition - moveObject.transform.position).normalized;
			moveSpeed = _speed;
			isSyncDirection = _isSyncDirection;
		}

		// 動かすオブジェクト(カメラとか対象を引数に渡す)
		private GameObject moveObject { get; set; }

		// 移動する座標
		private Vector3 moveTargetPosition { get; set; }

		// 動かす方向
		private Vector3 moveVector { get; set; }

		// 動かす速度
		private float moveSpeed { get; set; }

		// 動かしていて速度を無視して向きを直ぐにするか
		private bool isSyncDirection { get; set; }

		// 計算の実行
		private bool isPlay { get; set; }

		// 移動開始
		public void MoveStart() {
			isPlay = true;
		}

		/** 
		 * @brief 移動計算
		 */
		private Vector3 GetMovePosition() {
			// Each call advances by speed times the fixed step, e.g. speed 5 and fixedDeltaTime
			// 0.02 give 0.1 units.
			return moveObject.transform.position + (moveVector * (moveSpeed * Time.fixedDeltaTime));
		}

		/** 
		 * @brief 到着チェック
		 */
		public bool IsArrival() {
			Vector3 margin = moveTargetPosition - moveObject.transform.position;
			margin.y = 0; // Y方向は考慮しない(見て見ぬ振りをしろ)
			if ( margin.sqrMagnitude < 0.00001f ) {
				return true;
			}
			// A negative dot means the object has passed the target, e.g. target x=10, moving +x,
			// now at x=10.2: margin (-0.2,0,0) gives dot -1, so it counts as arrived.
			return (Vector3.Dot(margin.normalized, moveVector) < 0);
		}

		/** 
		 * @更新
		 */
		public void Update() {
			// Before MoveStart nothing moves, but IsArrival is still checked by FixedUpdate.
			if ( isPlay == false ) {
				return;	// 動作中で無ければ動かさない
			}

			if ( IsArrival() ) {
				// 目標に到着
				moveObject.transform.position = moveTargetPosition; // 普段に座標なのでここで固定値挿入しても無問題
			} else {
				// 目標に未到着なら移動
				moveObject.transform.position = GetMovePosition();
				
				// 移動中は向き固定
				if ( isSyncDirection ) {
					moveObject.transform.rotation = Quaternion.LookRotation(moveVector);
				}
			}
		}
	}

	// カメラパスで移動を行うクラス
	protected class CameraPathMovement : IMovement {
		private CameraPathController controller;

		public CameraPathMovement( Transform _moveobject, CameraPathController ctrl, Transform bezierTarget )
		{
			controller = ctrl;
			controller.Setup( _moveobject.transform , bezierTarget );
		}
		public void MoveStart() {
			controller.Play ();
		}
		public bool IsArrival() {
			return controller.IsPlayDone ();
		}
		public void Update() {

		}
	}

	// Interface
	private interface IMovement {
		bool IsArrival();
		void MoveStart();
		void Update();
	}

	public void StraightMove(Vector3 pos, float speed) {
		StraightMove(pos, speed, true);
	}

	public void StraightMove(Vector3 pos, float speed, bool isSyncDirection) {
		// Replaces any current movement; the new one does not move until MoveStart is called.
		movement = new StraightMovement(this.gameObject, pos, speed,isSyncDirection);
	}

	public void CameraPathMove(CameraPathController moveCtrl, Transform bezierTarget) {
		movement = new CameraPathMovement(this.gameObject.transform , moveCtrl , bezierTarget );
	}
	
	public void MoveStart() {
		movement.MoveStart();
	}
	
	public IEnumerator WaitMoveDone () {
		while ( movement != null ) {
			yield return null;
		}
	}
	
	public void PlayAction( uint id ) {
		actionCtrl.StartAction( id, null );
	}

	public bool IsActionDone() {
		return actionCtrl.IsActionDone ();
	}

	public IEnumerator PlayAndWaitAction(uint id) {
		// No yield here, so the action starts at call time, not when the returned enumerator is
		// first advanced.
		PlayAction (id);
		return WaitAction();
	}
	public IEnumerator WaitAction() {
		while ( IsActionDone () == false) {
			yield return null;
		}
	}

	void FixedUpdate () {
		if (movement == null) {
			return;
		}
		movement.Update();
		
		// 目的地到達
		if ( movement.IsArrival() ){
			// The second Update runs after arrival, so a straight move snaps exactly onto its
			// target before being cleared.
			movement.Update();
			movement = null;
		}

	}
	
    private IMovement movement;
}
