/*
 * Circles the AI object around another object's transform by steering toward a point at a fixed
 * angle and distance from that centre, which is recomputed each frame as the centre moves. The
 * object's yaw is set from its position relative to the centre, and object-direction control is
 * held fixed between SetAIBase and Dispose. The update ends when there is no centre, when the
 * optional timer runs out, or when the object is within 0.5 units of the point.
 */
using System;
using UnityEngine;
using Griffon;

/// <summary>
/// ある座標を中心に、ぐるぐる移動します
/// </summary>
public class AIMoveAround : AIMoveBase
{
    private Vector3 m_targetPosition;
	private Transform m_centerObjectTransform;

    //---
    public AIMoveAround( GameObject centerObject, float circleDir, float distance )
    {
		// A null centre object leaves the transform null, so the first update returns false and
		// the action ends.
		if( centerObject != null )
		{
			m_centerObjectTransform = centerObject.transform;
		}

        // circleDir is in degrees; circleDir 0 with distance 2 gives an offset of (2, 0, 0) from
        // the centre.
        float x = Mathf.Cos( circleDir / 180f * Mathf.PI ) * distance;
        float z = Mathf.Sin( circleDir / 180f * Mathf.PI ) * distance;

        m_targetPosition = new Vector3( x, 0, z );

        m_actionUpdate = UpdateCircleMove;
    }

	/// <summary>
	/// コンストラクタ
	/// </summary>
	/// <param name="centerObject">回る中心になるオブジェクト</param>
	/// <param name="circleDir">どういう向きで回るか？（角度）</param>
	/// <param name="distance">どれくらい回るか？（距離）</param>
	/// <param name="moveTime">何秒間回るか？</param>
    public AIMoveAround( GameObject centerObject, float circleDir, float distance, float moveTime )
    {
		if( centerObject != null )
        {
            m_centerObjectTransform = centerObject.transform;
        }

        // Without this assignment, as in the other constructor, the timer stays null and there is
        // no time limit.
        m_moveTime = moveTime;

        float x = Mathf.Cos(circleDir / 180f * Mathf.PI) * distance;
        float z = Mathf.Sin(circleDir / 180f * Mathf.PI) * distance;

        m_targetPosition = new Vector3(x, 0, z);

        m_actionUpdate = UpdateCircleMove;
    }
	
	//---
	public override void SetAIBase( AIBase aiBase )
	{
		base.SetAIBase( aiBase );
		
		// Facing is fixed so that the state controller does not turn the object along MoveVector;
		// UpdateCircleMove sets the yaw directly.
		AICore.ObjectStateCtrl.IsFixedObjectDirectionForControl = true;
	}
	
	//---
    public override void Dispose()
    {
		if( AICore.ObjectStateCtrl != null )
		{
			AICore.ObjectStateCtrl.IsFixedObjectDirectionForControl = false;
			AICore.ObjectStateCtrl.MoveVector = Vector3.zero;
		}
    }

    //---
    public bool UpdateCircleMove()
    {
        if( m_centerObjectTransform == null )
        {
            return false;
        }

		// The centre is checked first, so the timer only runs while a centre exists.
		if( !UpdateTimeLimit() )
		{
			return false;
		}

        Vector3 targetPosition = m_targetPosition + m_centerObjectTransform.position;

        Vector3 toVec = targetPosition - AICore.battleData.CachedTransform.position;
        toVec.Normalize();

        // The distance is measured to the unnormalized point, not to toVec, which was already
        // normalized above.
        if( Vector3.Distance( targetPosition, AICore.battleData.CachedTransform.position ) < 0.5f )
        {
            return false;
        }

        // 目的地へ移動
        AICore.ObjectStateCtrl.MoveVector = toVec;
        AICore.ObjectStateCtrl.RequestState( Griffon.ObjectState.OBJECT_STATE.MOVE );

        // オブジェクトを移動方法に向ける
        float vecx = AICore.battleData.CachedTransform.position.x - m_centerObjectTransform.position.x;
        float vecz = AICore.battleData.CachedTransform.position.z - m_centerObjectTransform.position.z;
        // An object directly on the +x side of the centre gives atan2 = 0 and a yaw of -90. The
        // new angles are written to AICore.CachedTransform, while the X and Z values are read from
        // battleData's transform.
        AICore.CachedTransform.localEulerAngles = new Vector3( AICore.battleData.CachedTransform.localEulerAngles.x, Mathf.Atan2( vecz, vecx ) * Mathf.Rad2Deg * -1 - 90, AICore.battleData.CachedTransform.localEulerAngles.z );

        return true;
    }
}
