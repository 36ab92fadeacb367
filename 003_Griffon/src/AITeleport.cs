/*
 * Moves an object instantly: the constructor or SetTarget stores a stage-local position and a
 * Y-axis angle, and the first update writes both straight into the transform, hands the angle to
 * the state controller and switches the network move type to TELEPORT before marking it dirty.
 * After that the update is TeleportDone, which returns false on every later update. Dispose sets
 * the network move type back to NORMAL.
 */
using UnityEngine;

// 瞬時に移動するAI
public class AITeleport : AIActionBase
{
	private float						m_yAngle;             // 移動時にすべき角度
	private Vector3 					m_targetPosition = Vector3.zero;     // 移動すべき場所
	private Quaternion 					m_targetRotation = Quaternion.identity;     // すべき向き
	private Transform 					m_objTransform;       // 移動させる本体のTransform
	private NetworkMoveController		m_networkMoveController; 
	private ObjectStateController       m_objStateCtrl;       // オブジェクトステートコントローラー

	public AITeleport(Vector3 pos, float yAngle, GameObject gameObj, ObjectStateController objStateCtrl, NetworkMoveController networkMoveController)
	{
		// SetTarget also sets m_actionUpdate to Teleport, so a newly built action teleports on its
		// first update without a Restart.
		this.SetTarget(pos, yAngle);
		
		this.m_objTransform = gameObj.transform;
        this.m_networkMoveController = networkMoveController;
        this.m_objStateCtrl = objStateCtrl;
	}
	
	public override AIACTION Type()
	{
		return AIACTION.TELEPORT;
	}
	
	// リスタート
	public override void Restart()
	{
		this.m_actionUpdate = this.Teleport;
	}
	
	// 移動場所をセット
	public void SetTarget(Vector3 pos, float yAngle)
	{
		this.m_targetPosition = pos;
		// Only yaw is kept: a yAngle of 90 gives a rotation facing +X with no pitch or roll.
		this.m_targetRotation = Quaternion.Euler(0.0f, yAngle, 0.0f);
		
		this.m_actionUpdate = this.Teleport;

		// The raw angle is stored as well because Teleport passes it to SetFreeRotateAngle as a
		// number, not as a rotation.
		this.m_yAngle = yAngle;
	}
	
	
	public override void Dispose()
	{
        m_networkMoveController.SetNetworkMoveType(NETWORK_MOVETYPE.NORMAL);
	}
	
	// 移動
	private bool Teleport()
	{
		// ステージローカル座標に直接移動
		m_objTransform.localPosition = m_targetPosition;
		m_objTransform.localRotation = m_targetRotation;
        m_objStateCtrl.SetFreeRotateAngle(m_yAngle);

        // The move type is set before SetDirty, so the dirty mark goes out with the TELEPORT type.
        m_networkMoveController.SetNetworkMoveType(NETWORK_MOVETYPE.TELEPORT);
        m_networkMoveController.SetDirty();
        // Switching here means the position is written only once per SetTarget or Restart.
        m_actionUpdate = this.TeleportDone;

		return true;
	}

	private bool TeleportDone()
	{
		return false;
	}
	
	public Vector3 GetTargetPosition()
	{
		return this.m_targetPosition;
	}
}
