using System;
using Game;
using UnityEngine;

/// <summary>
/// 移動制御コンポーネント
/// MoveModeで移動形態を変えることが可能
/// </summary>
[RequireComponent(typeof(BattleData))]
public class MoveController : MonoBehaviour
{
	float oggMoveSpeed = 0f;
	private BattleData battleData;

	/// <summary>
	/// Set by SwitchMoveFunction and run once per FixedUpdate; null until Start switches to Stop.
	/// </summary>
	private Func<bool> updateMove = null;
	/// <summary>
	/// 移動形態を表すenum
	/// </summary>
	public enum MoveMode
	{
		None,		  //!< 不正値
		Stop,		  //!< 停止
		Standerd,	  //!< 標準移動
		Charge,		  //!< 充電中移動
		Rapid,	 	  //!< ストレス回避
		Ogg,		  //!< トグ用移動
		Force,		  //!< 強制移動
		MovableSkill, //!< 移動可能なスキル時移動		
    }
    
    /// <summary>
    /// 移動形態を取得します
    /// </summary>
    /// <value>The move mode.</value>
	[SerializeField]
    MoveMode nowMode;
    
    float movableSkillSpeedRate = 1f;	  //!< 移動可能なスキル使用時移動速度倍率
    
    private CharacterController characterController;
    
    /// <summary>
    /// 移動中かどうかを取得します
    /// </summary>
    /// <value><c>true</c> if this instance is moving; otherwise, <c>false</c>.</value>
    public bool IsMoving { get; private set; }


	private Transform CachedTransform { get; set; }
	
	/// <summary>
	/// 最後のフレームで実際に動かした距離を返す
	/// </summary>
	/// <returns>The actual move dist.</returns>
	public float lastActualMoveDist { get; private set; }
	/// <summary>
	/// 最後のフレームで動かしてほしい距離を返す
	/// </summary>
	/// <returns>The ideal move dist.</returns>
	public float lastIdealMoveDist { get; private set; }

	/// <summary>
	/// 強制移動専用のパラメータ
	/// </summary>
    Vector3 forceMoveVector = Vector3.zero;

	void Start()
	{
		battleData = gameObject.GetComponent<BattleData>();
		CachedTransform = transform;
		// Start switches to Stop, so updateMove is set and idle movement runs from the first
		// FixedUpdate.
		SwitchMoveFunction( MoveMode.Stop);
	}
	
	/// <summary>
	/// 移動コントローラー再始動
	/// </summary>
	public void Restart()
	{
		//移動速度初期化
		oggMoveSpeed = 0;
		
		//その他
		forceMoveVector = Vector3.zero;
		// None leaves updateMove unchanged, but makes the next SwitchMoveFunction call rebind even
		// the same mode.
		nowMode = MoveMode.None; // 移動処理停止中
	}

	void FixedUpdate()
	{
		// 動いてるかどうか
		if( updateMove != null) {
			IsMoving = updateMove();
		} else {
			IsMoving = false;
		}
	}

	void OnDestroy()
	{
	}

	void SwitchMoveFunction( MoveMode mode)
	{
		// Repeating the current mode is a no-op, so parameters like oggMoveSpeed are updated
		// without resetting anything.
		if( nowMode == mode) {
			return;
		}
		nowMode = mode;

		switch( nowMode) {
		case MoveMode.Stop:
			updateMove = Idle;
			break;

		case MoveMode.Standerd:
			updateMove = StandardMove;
			break;

		case MoveMode.Charge:
			updateMove = ChargeMove;
			break;

		case MoveMode.Rapid:
			updateMove = RapidMove;
			break;

		case MoveMode.Ogg:
			updateMove = OggMove;
			break;

		case MoveMode.Force:
			updateMove = ForceMove;
			break;

		case MoveMode.MovableSkill:
			updateMove = MovableSkillMove;
			break;
		}
	}
	
    /// <summary>
    /// 移動停止
    /// </summary>
    public void RequestStopMove()
    {
		SwitchMoveFunction( MoveMode.Stop);
    }
	
	private bool Idle()
	{
		// Speed 0 still applies external forces and turning through ManualMove.
		return ManualMove( 0f);
	}
	
	/// <summary>
	/// 新しい移動方式の変更
	/// </summary>
	public void RequestManualMoveMode( MoveMode mode)
	{
		SwitchMoveFunction( mode);
	}
	
	/// <summary>
	/// 自分以外のオブジェクトによる移動速度更新モード
	/// </summary>
	public void RequestOggMove( float moveSpeed)
	{
		oggMoveSpeed = moveSpeed;
		SwitchMoveFunction( MoveMode.Ogg);
	}
	
	/// <summary>
	/// スキル発動中でも移動できる場合のモードへ変更
	/// </summary>
	/// <param name="moveSpeedRate">Move speed rate.</param>
	public void RequestMovableSkillMove( float moveSpeedRate)
	{
		movableSkillSpeedRate = moveSpeedRate;
		SwitchMoveFunction( MoveMode.MovableSkill);
	}
	
	/// <summary>
	/// 標準移動
	/// </summary>
	private bool StandardMove()
	{
		return ManualMove( battleData.ActualMoveSpeed);
	}

    /// <summary>
    /// 充電中の移動
    /// </summary>
    bool ChargeMove()
    {
        // 充電中は移動値を 0.5 倍に減少
        return ManualMove( battleData.ActualMoveSpeed * 0.5f);
    }
	
	/// <summary>
	/// 高速移動
	/// スキル時は4分の1速
	/// </summary>
	bool RapidMove()
	{
        float moveSpeed = battleData.ActualMoveSpeed;
        
        // スキル中は4分の1速
        // 向き固定
        if( battleData.StateCtrl.IsLockRotate &&
            BattleData.VectorToDirection( battleData.StateCtrl.MoveVector.x) !=
                battleData.StateCtrl.LockedDirection)
        {
            // Moving against a locked facing is quarter speed; every other rapid move is half
            // speed.
            moveSpeed *= 1f / 4f;
        }
        else
        {
            moveSpeed *= 1f / 2f;
        }

		return ManualMove( moveSpeed);
	}

	/// <summary>
	/// スキルを発動しても移動できる場合
	/// </summary>
    bool MovableSkillMove()
    {
        return ManualMove( battleData.ActualMoveSpeed * movableSkillSpeedRate);
    }

	/// <summary>
	/// 同じオブジェクトによる移動
	/// </summary>
	bool OggMove()
	{
		return ManualMove (oggMoveSpeed);
	}

	/// <summary>
	/// 自分を自分で移動させる処理
	/// </summary>
	bool ManualMove( float normalMoveSpeed)
	{
		float moveSpeed = normalMoveSpeed;

		var status = battleData;
		if( status == null) {
			return false;
		}
		var state = status.StateCtrl;
		if( state == null) {
			return false;
		}

		// Cleared first so an early return leaves MoveSpeed at 0 rather than last frame's value.
		state.MoveSpeed = 0f;

		// 自分で動かす移動量
		Vector3 move = state.MoveVector * normalMoveSpeed;
		
		// 外部要因による移動量
		if( battleData.ExternalForceCtrl != null && battleData.IsDead == false) {
			
			var externalForceTotal = battleData.ExternalForceCtrl.GetTotalExternalForce();
			
			// 自分で動かす移動量と足し合わせる
			move += externalForceTotal;
			// Adding the force magnitude gives a speed larger than the vector length when the two
			// point different ways, e.g. 3 right plus 3 left gives zero move but speed 6.
			moveSpeed += externalForceTotal.magnitude;
            
        }
		
		// 移動
		if( _MoveUpdate( ref move) == false) {
			// With no movement at all the facing and TotalMoveVector are left unchanged.
			return false;
		}

		// オブジェクトの向きを移動量に合わせて変化させる
		// ただし、向き固定スキル中は変更は行わない

		// 自由回転モードでない場合は、左右回転のみ
		// 自由回転モードの場合はX,Yでも回転を行う
		if( state.IsFreeRotateMode == false) {
			if( Mathf.Abs( state.MoveVector.x) > float.Epsilon) {
				var dir = BattleData.VectorToDirection( state.MoveVector.x);

				if ( state.IsChangeRorationFromMove(status, dir) == true) {
					state.rotation( dir);
				}
			}
		} else if( state.MoveVector.sqrMagnitude > float.Epsilon) {
			// A zero MoveVector, e.g. when only external forces move, keeps the current facing.
			var rotation = Quaternion.LookRotation(state.MoveVector);

			// 自由回転モードの場合は移動ベクトルに従って回転
			state.SetFreeRotateAngle( rotation.eulerAngles.y);
		}

		state.TotalMoveVector = move;
		state.MoveSpeed = moveSpeed;

		return true;
	}
	
	/// <summary>
	/// 強制移動方向と速度の更新
	/// </summary>
	public void UpdateForceMove( Vector3 moveVector)
	{
		forceMoveVector = moveVector;
		SwitchMoveFunction( MoveMode.Force);
	}

	/// <summary>
	/// 強制移動を行うためのFUNCTION
	/// </summary>
	bool ForceMove()
	{
        // エラー値に対する補正
        if( forceMoveVector.sqrMagnitude < 0.00001f) {
			// A vector shorter than about 0.003 falls back to Stop mode.
			SwitchMoveFunction( MoveMode.Stop);
			return Idle();
		}

		// 実際に使う移動率
		Vector3 move = forceMoveVector;
		// The force vector is used for one frame only; UpdateForceMove must be called again each
		// step.
		forceMoveVector = Vector3.zero;
		
		// 移動
		return _MoveUpdate( ref move);
	}

	/// <summary>
	/// 内部的な移動処理
	/// </summary>
	/// <returns>true : 正常に移動できた, false : 移動できない/しない場合</returns>
	/// <param name="moveVector">移動を引数で受けます、返しもするので外部参照可能</param>
	private bool _MoveUpdate( ref Vector3 moveVector)
	{
		// エラーもしくは移動していない
		if( moveVector.sqrMagnitude <= 0.00001f) {
			// A zero move returns false, which FixedUpdate reports as not moving.
			return false;
		}

		// statusがnullの時がある!
		if( battleData == null) {
			battleData = gameObject.GetComponent<BattleData>();
		}

		float deltaTime = Time.deltaTime;

		// 初期移動量
		// 実際に使用する移動量
		Vector3 move = (moveVector) * deltaTime;

		// 初期位置、移動後位置の算出
		Vector3 vMove = CachedTransform.position + move;

		// プレイヤーの歩きにおいて不正な上下移動を防ぐ
		Vector3 saveMove = vMove;

		// 元の位置
		Vector3 prevMove = CachedTransform.position;

		// 移動の適用
		// CharacterControllerが外的な障害に影響されても、一定の値以上のズレがでないようにする
		if( characterController == null) { // キャラクタコントローラー取得
			characterController = GetComponent<CharacterController>();
		}

		// キャラクターの移動はCharacterControllerのフラグを使ったものとそうでないものがある
		// ここにはフラグを使用しない物
		if( characterController != null && characterController.enabled == true) {
			// CharacterControllerのフラグを使用する場合
			characterController.Move( move);
		} else {
			// そうでない場合
			CachedTransform.position = vMove;
		}

		// プレイヤーの歩き時点において、Z方向の移動射程が下方向へズレないように補正
		if( battleData != null && battleData.IsPlayer && Mathf.Abs( moveVector.z) < 0.2f) {
			// Z方向の移動があった場合
			if( 0.010f < Mathf.Abs( CachedTransform.position.z - saveMove.z)) {
				// 動かしたい距離に足りているかどうか
				float diff = (Mathf.Abs( move.x) > float.Epsilon) ? (CachedTransform.position.x - prevMove.x) / (move.x) : 1f;

				// 移動前の位置に戻す
				CachedTransform.position = prevMove;

				// 再度移動
				// 移動速度を誤差分だけ下げて
				// CharacterControllerの移動上下軸ブレ対策
				{
					// Clamping to 0.1..1 after subtracting 0.2 means, e.g., full X progress (1.0)
					// retries at 0.8 speed.
					moveVector *= Mathf.Clamp( diff - 0.2f, 0.1f, 1f);
				}
                if (characterController != null && characterController.enabled == true) {
                    characterController.Move( moveVector * deltaTime);
                } else {
                    CachedTransform.position += (moveVector * deltaTime);
                }
			}
		}

		// Z方向の移動量を抑えすぎないように、元々の移動ベクトルの値に戻す
		saveMove.z = CachedTransform.position.z;
		// X方向の位置を実際の位置に合わせる
		saveMove.x = CachedTransform.position.x;
		// 上下方向のみ計算上の位置に戻す
		CachedTransform.position = saveMove;

		// 実際の移動量の更新
		lastActualMoveDist = ( CachedTransform.position - prevMove).magnitude;
		// Uses the possibly scaled moveVector, which is also handed back to the caller through
		// ref.
		lastIdealMoveDist = (moveVector * deltaTime).magnitude;
		return true;
	}
}
