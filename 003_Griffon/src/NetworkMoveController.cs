/*
 * Sends this object's movement over the network from LateUpdate. It uses normal move packets, or
 * charge move packets while the charge level is nonzero or has just dropped to zero.
 * SendMoveFromTimePitch throttles both kinds. While the object moves, a packet goes out every
 * MoveUpdatePitch seconds. A packet also goes out at once when movement starts or stops, on a
 * forced send, or after SetDirty. lastVelocity and moveSendTime are shared state that a respawn
 * callback and death both reset.
 */
using Game;
using UnityEngine;

/// <summary>
/// 自分とNPCの移動を送受信するため
/// 専用のNetwork移動制御クラス
/// Mission IDで判断し自分かNPCかを区別する
/// </summary>
[RequireComponent(typeof(BattleData))]
public class NetworkMoveController : MonoBehaviour
{
	/// <summary>
	/// 移動パケットの送信間隔[sec] = 0.1f
	/// </summary>
	const float MoveUpdatePitch = 0.1f;

	/// <summary>
	/// Charge level sent last. A nonzero value keeps LateUpdate on the charge path for one more
	/// frame, so a drop from 2 to 0 is still sent: the level change forces a send, then this field
	/// becomes 0.
	/// </summary>
	[SerializeField]
    uint  lastChargeLevel = 0;
    /// <summary>
    /// TotalMoveVector from the last throttled pass; zero means the object was treated as stopped.
    /// </summary>
    [SerializeField]
	Vector3 lastVelocity;
	/// <summary>
	/// Countdown in seconds to the next periodic send.
	/// </summary>
	float moveSendTime;

    BattleData	battleData;

    bool m_isDirty;	//!< true : 送信が必要ならすぐに送信
	/// <summary>
	/// 移動タイプ
	/// </summary>
	NETWORK_MOVETYPE m_moveType;
	
	/// <summary>
	/// このゲームのオブジェクトをさすID
	/// </summary>
	private uint ObjectID {	
		get { return battleData.ObjectID;}
	}
	
	private Transform CachedTransform { get; set; }
	/// <summary>
	/// Returns null until Start has fetched BattleData, so LateUpdate does nothing before then.
	/// </summary>
	private ObjectStateController stateCtrl {
		get {
			if( battleData == null) {
				return null;
			}
			return battleData.StateCtrl;
		}
	}
	
	void Awake()
	{
		// キャッシュ
		CachedTransform = transform;
	}

	void Start()
	{
		battleData = gameObject.GetComponent<BattleData>();
		lastVelocity = Vector3.zero;
		moveSendTime = MoveUpdatePitch;

		// プレイヤーが再配置された時
		if( CharaManager.GetInstance() != null) {
			// Removed again in OnDestroy.
			CharaManager.GetInstance().ResetTransformCallback += ResetTransformCallback;
		}

		if( stateCtrl != null) {
			stateCtrl.OnDead += OnDead;
		}
    }

	void OnDestroy()
	{
		if( CharaManager.GetInstance() != null) {
			CharaManager.GetInstance().ResetTransformCallback -= ResetTransformCallback;
		}

		if( stateCtrl != null) {
			stateCtrl.OnDead -= OnDead;
		}
    }

	void LateUpdate()
	{
		if( stateCtrl == null) {
			return;
		}

		//チャージ中でなければ、かつチャージ中からのシフトチェンジもでなければ
		if( lastChargeLevel == 0 && stateCtrl.ChargeLevel == 0) {
			// 通常移動
			UpdateMove();
		} else {
			// チャージ中移動
			UpdateCharge();
		}
	}
	
	void ResetTransformCallback( GameObject obj)
	{
		// The callback fires for any character, so only this object's own reset is handled.
		if( gameObject != obj) {
			return;
		}

		lastVelocity = Vector3.zero;
		moveSendTime = MoveUpdatePitch;
	}

	// 時間間隔を指定して、移動パケットを送信する
	void SendMoveFromTimePitch( bool isForce, System.Action SendFunction)
	{
		if( NetworkManager.GetInstance() == null) {
			return;
		}
		if( stateCtrl == null) {
			return;
		}

		// A dead object sends nothing, and the cleared lastVelocity makes its next movement count
		// as a start.
		if( battleData.IsDead) {
			lastVelocity = Vector3.zero;
			return;
		}

		bool isNetworkForceToSend = isForce || m_isDirty;

		// A still object with a zero lastVelocity and no forced send skips this block, and its
		// timer does not run.
		if( isNetworkForceToSend == true ||
			stateCtrl.TotalMoveVector != Vector3.zero ||
			lastVelocity != Vector3.zero) {
            
			moveSendTime -= Time.deltaTime;
			// A start (lastVelocity zero) or a stop (TotalMoveVector zero) sends at once. A stop
			// therefore sends exactly one packet, because lastVelocity becomes zero right after
			// it. Otherwise, with a pitch of 0.1 and 0.02 s frames, the timer drops below zero
			// after about six frames.
			if( isNetworkForceToSend ||
				moveSendTime < 0.0f ||
				stateCtrl.TotalMoveVector == Vector3.zero ||
				lastVelocity == Vector3.zero) {

				SendFunction();

				moveSendTime = MoveUpdatePitch;

				// フラグ値リセット
				m_isDirty = false;
			}
			// Recorded whether or not a packet went out, so start and stop are detected on the
			// next frame.
			lastVelocity = stateCtrl.TotalMoveVector;
		}
	}
	
	// 現状のユニットの位置情報を送信する
	void UpdateMove()
	{
		SendMoveFromTimePitch( false,
		() => {
			// Velocity is the move direction scaled by the current speed.
			var velocity = NetworkManager.c2sVector( stateCtrl.MoveVector * stateCtrl.MoveSpeed);
			var position = NetworkManager.c2sVectorDirection( CachedTransform.position, (uint) stateCtrl.GetObjectAngle());
			BattleObjectProtocolBundle.UpdateNormalMove(
				new Griffon.mission_protocol.move_struct() {
					objectid = this.ObjectID, // !< 移動対象のオブジェクトID
					type = (uint) m_moveType,	  // !< 移動種別 move_type_ids
					position = position, // !< 位置
					velocity = velocity, // !< 速度
					conditions = new Griffon.mission_protocol.battle_condition_struct[0],	// !< 移動中のスキル多段発動などの状態
					privateflag = this.battleData.privateFlag.flagParams,
				}
			);
		});
	}

	// 現状のユニットのチャージ状態を送信する
	void UpdateCharge()
	{
		if( stateCtrl == null) {
			return;
		}

		if( stateCtrl.ChargeLevel == 0 && lastChargeLevel == 0) {
			return;
		}

		// Any change of charge level forces an immediate send.
		SendMoveFromTimePitch( (stateCtrl.ChargeLevel != lastChargeLevel),
		() => {
			var position = NetworkManager.c2sVectorDirection( CachedTransform.position, (uint) stateCtrl.GetObjectAngle());
			var velocity = NetworkManager.c2sVector( stateCtrl.MoveVector * stateCtrl.MoveSpeed);
            
			BattleObjectProtocolBundle.UpdateChargeMove( new Griffon.mission_protocol.charge_move_struct() {
				objectid = this.ObjectID, // !< 移動対象のオブジェクトID
				position = position, // !< 位置
				velocity = velocity, // !< 速度
				charge_level = stateCtrl.ChargeLevel, // !< チャージレベル
				conditions = new Griffon.mission_protocol.battle_condition_struct[0], // !< 移動中のスキル多段発動などの状態
				privateflag = this.battleData.privateFlag.flagParams,
			});
		});

		lastChargeLevel = stateCtrl.ChargeLevel;
	}
	
	/// <summary>
	/// ダッシュ開始直後
	/// </summary>
	public void OnDashStart( Vector3 targetPosition)
	{
		var sender = NetworkManager.GetInstance();
		if (sender == null || sender.GetSender() == null) {
			return;
		}

		var posXZ = NetworkManager.c2sVector( targetPosition);
		// Does nothing when there is no network manager or sender.
		sender.GetSender().Sendhoming( ObjectID, posXZ);
	}
	
	/// <summary>
	/// 移動状態が変わったことを通知
	/// </summary>
	public void SetDirty()
	{
		// The next throttled pass sends at once regardless of the timer, then clears this flag.
		m_isDirty = true;
	}
	
	/// <summary>
	/// 送信する移動タイプ切り替え
	/// </summary>
	public void SetNetworkMoveType(NETWORK_MOVETYPE moveType)
	{
		m_moveType = moveType;
	}
	
	// イベントコールバック
	void OnDead() {
		// Death gets the same reset as respawn: a zero lastVelocity and a restarted timer.
		ResetTransformCallback( gameObject);
	}
}
