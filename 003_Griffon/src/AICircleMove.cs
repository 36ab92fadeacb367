/*
 * Moves the AI object toward a point that sits at a fixed angle and distance from its current
 * target. The point is recomputed every frame so that it follows the target, and the object's yaw
 * is set from where it stands relative to the target. The update stops when there is no target or
 * when the object is within 0.5 units of the point.
 */
using System;
using UnityEngine;
using Griffon;

/// <summary>
/// 移動します
/// </summary>
public class AICircleMove : AIActionBase
{
	uint m_skillID;
    Vector3 m_targetPosition;
    Vector3 m_moveVector;

    public AICircleMove( float circleDir, float distance )
    {
        // circleDir is in degrees and is converted to radians here; for example, circleDir 90 with
        // distance 3 gives an offset of about (0, 0, 3).
        float x = Mathf.Cos( circleDir / 180f * Mathf.PI ) * distance;
        float z = Mathf.Sin( circleDir / 180f * Mathf.PI ) * distance;

        // This is stored as an offset and not as a world position, because UpdateCircleMove adds
        // the target's position to it each frame.
        m_targetPosition = new Vector3( x, 0, z );

        m_actionUpdate = UpdateCircleMove;
    }

    //---
    public override AIACTION Type()
    {
        return AIACTION.MOVE;
    }

    //---
    public override void SetAIBase( AIBase aiBase )
    {
        base.SetAIBase( aiBase );

        // Facing is held fixed while this action runs, since UpdateCircleMove sets the yaw itself;
        // Dispose clears the flag again.
        AICore.ObjectStateCtrl.IsFixedObjectDirectionForControl = true;
    }

    //---
    public override void Dispose()
    {
        // The null check lets Dispose run even when the state controller is already gone, and
        // zeroing MoveVector stops any leftover drift.
        if( AICore.ObjectStateCtrl != null )
        {
            AICore.ObjectStateCtrl.IsFixedObjectDirectionForControl = false;
            AICore.ObjectStateCtrl.MoveVector = Vector3.zero;
        }
    }

    //---
    public bool UpdateCircleMove()
    {
        BattleData targetObject = GetTargetObject();
        if( targetObject == null )
        {
            return false;
        }

        Vector3 targetPosition = m_targetPosition + targetObject.CachedTransform.position;

        Vector3 toVec = targetPosition - AICore.battleData.CachedTransform.position;
        toVec.Normalize();

        // The 0.5-unit arrival radius ends the action and keeps it from jittering around the exact
        // point.
        if( Vector3.Distance( targetPosition, AICore.battleData.CachedTransform.position ) < 0.5f )
        {
            return false;
        }

        // 目的地へ移動
        AICore.ObjectStateCtrl.MoveVector = toVec;
        AICore.ObjectStateCtrl.RequestState( Griffon.ObjectState.OBJECT_STATE.MOVE );

        // オブジェクトを移動方法に向ける
        float vecx = AICore.battleData.CachedTransform.position.x - targetObject.CachedTransform.position.x;
        float vecz = AICore.battleData.CachedTransform.position.z - targetObject.CachedTransform.position.z;
        // The yaw is computed from the offset of this object from the target in the XZ plane; a
        // target directly on the +x side gives atan2 = 0, so the yaw is -90. The X and Z Euler
        // angles are kept as they are.
        AICore.battleData.CachedTransform.localEulerAngles = new Vector3( AICore.battleData.CachedTransform.localEulerAngles.x, Mathf.Atan2( vecz, vecx ) * Mathf.Rad2Deg * -1 - 90, AICore.battleData.CachedTransform.localEulerAngles.z );

        return true;
    }
}
