/*
 * Moves the AI around a fixed centre at a set radius and ends after half a turn. SetAIBase fixes
 * the object direction and calls Init. Init chooses the start angle and turning sign from which
 * side of the centre the AI is on, and reads its current angle. FixedUpdate moves the angle by one
 * physics step of arc each tick, moves along the chord between the old and new points on the
 * circle, and turns to face the centre. UpdateArcMove, run from Update, only reports whether to
 * stop. Dispose releases the direction lock and clears the move vector.
 */
using UnityEngine;

/// <summary>
/// 弧運動
/// </summary>
public class AIArcMove : AIActionBase
{
    private UnityEngine.Vector3 targetPosition; //原点の座標
    private UnityEngine.Vector3? lastMyPosition; //前回の自分の座標
    private bool isIncrescent; //運動方向
    private float radius; //半径
    private float startAngle; //運動開始時の角度
    private float nowAngle; //現在の角度
    private float addAngleDirection; //角度の増減方向
    private const float LeftPositionStartAngle = 90f; //原点（自分から見て左）の時の開始角度
    private const float RightPositionStartAngle = 270f; //原点（自分から見て右）の時の開始角度
    private bool isPlusAngleStart;
    private bool requestEnd;

    public AIArcMove(UnityEngine.Vector3 _targetPosition, float _radius, bool _isIncrescent)
    {
        this.isIncrescent = _isIncrescent;
        this.targetPosition = _targetPosition;
        this.radius = _radius;
    }

    public override AIACTION Type()
    {
        return AIACTION.MOVE;
    }

    /// <summary>
    /// Update returns false until this runs, because Init is what assigns m_actionUpdate.
    /// </summary>
    public override void SetAIBase(AIBase aiBase)
    {
        base.SetAIBase(aiBase);
        AICore.ObjectStateCtrl.IsFixedObjectDirectionForControl = true;
        Init();
    }

    public override void Dispose()
    {
        if (this.AICore != null && this.AICore.ObjectStateCtrl != null)
        {
            this.AICore.ObjectStateCtrl.IsFixedObjectDirectionForControl = false;
            this.AICore.ObjectStateCtrl.MoveVector = UnityEngine.Vector3.zero;
        }
    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Init()
    {
        UnityEngine.Vector3 myPosition = this.AICore.CachedTransform.position;
        // A start angle of 90 is the yaw of +x, so it matches the side of the centre the AI is on.
        // For example, an AI east of the centre starts at 90.
        this.isPlusAngleStart = myPosition.x > targetPosition.x;

        if (isPlusAngleStart)
        {
            this.startAngle = LeftPositionStartAngle;
            this.addAngleDirection = isIncrescent ? 1f : -1f;
        }
        else
        {
            this.startAngle = RightPositionStartAngle;
            this.addAngleDirection = isIncrescent ? -1f : 1f;
        }

        UnityEngine.Vector3 baseVector = this.AICore.CachedTransform.position - targetPosition;

        // If the AI sits on the centre, a zero vector has no direction, so forward is used.
        if (baseVector.sqrMagnitude < 0.00001f)
        {
            baseVector = UnityEngine.Vector3.forward;
        }

        // The yaw of the centre-to-AI vector comes out in the range 0 to 360.
        this.nowAngle = UnityEngine.Quaternion.LookRotation(baseVector.normalized).eulerAngles.y;
        this.m_actionUpdate = this.UpdateArcMove;
    }

    /// <summary>
    /// 円運動の更新
    /// </summary>
    /// <returns>終了時はfalseを返す</returns>
    public bool UpdateArcMove()
    {
        // nowAngle is never wrapped, so this is a plain difference. Starting at 90 and adding
        // about 2.865 per step, the action ends once nowAngle passes 270.
        if (UnityEngine.Mathf.Abs(this.nowAngle - this.startAngle) > 180f)
        {
            return false;
        }

        // requestEnd is set by FixedUpdate when the AI stops progressing.
        if (this.requestEnd)
        {
            return false;
        }
        return true;
    }

    public override void FixedUpdate()
    {
        float moveDistance = this.AICore.battleData.ActualMoveSpeed * UnityEngine.Time.fixedDeltaTime;

        // On the first tick there is no previous position, so the stall check is skipped.
        if (this.lastMyPosition != null)
        {
            // The test compares squares, so it triggers below about 0.707 of the expected step.
            // With an expected 0.1 that means moving less than about 0.0707 since the last tick.
            if ((this.AICore.CachedTransform.position - this.lastMyPosition.Value).sqrMagnitude < moveDistance * moveDistance * 0.5f)
            {
                this.requestEnd = true;
                return;
            }
        }

        this.lastMyPosition = this.AICore.CachedTransform.position;

        // This is arc length over radius, in degrees. Speed 5 with a fixedDeltaTime of 0.02 gives
        // 0.1. Over a radius of 2 that is 0.05 rad, about 2.865°.
        float addAngle =  moveDistance / this.radius  * UnityEngine.Mathf.Rad2Deg ;
        float nextAngle =  this.nowAngle + addAngle * this.addAngleDirection;

        //nowAngleにかかってる向きを向くベクトル
        UnityEngine.Vector3 nowVector = UnityEngine.Quaternion.Euler(0f, this.nowAngle, 0f) * UnityEngine.Vector3.forward;
        //nextAngleにかかってる向きを向くベクトル
        UnityEngine.Vector3 nextVector = UnityEngine.Quaternion.Euler(0f, nextAngle, 0f) * UnityEngine.Vector3.forward;

        this.nowAngle = nextAngle;

        // The chord between the two points on the circle sets the move direction. Its length is
        // dropped by normalizing.
        this.AICore.ObjectStateCtrl.MoveVector = (nextVector - nowVector).normalized;
        this.AICore.ObjectStateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.MOVE);
        // Rotation is set directly to face the centre after the move request.
        this.AICore.CachedTransform.rotation = UnityEngine.Quaternion.LookRotation((targetPosition - this.AICore.CachedTransform.position).normalized);
    }
}
