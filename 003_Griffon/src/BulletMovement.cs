/*
 * Movement strategies for bullets, each called once per fixed update to move the bullet it is
 * bound to. BulletMovement builds a unit direction from a yaw angle and a pitch picked by
 * trajectory type, stores the skill's speed, and moves the bullet by direction times speed each
 * step. Subclasses change the step: a sideways split, a timed turn that ends in reverse, a
 * slow-down and reversal, or no movement. SetControlBullet must be called before OnFixedUpdate,
 * since every step but StayBulletMovement's uses BulletObject.
 */
using UnityEngine;
using GriffonData;

public class BulletMovement : IBulletMovement
{
    protected BulletController BulletObject { get; set; }
    public Vector3 moveVector { get; protected set; }

    protected float m_moveSpeed;

    /// <summary>
    /// Each screw type sets a pitch from 30 to 55 degrees in steps of 5, and any other type keeps
    /// pitch 0. Example: angleY 0 and a non-screw trajectory give moveVector (0,0,1).
    /// </summary>
    public BulletMovement(SKILL_ACTION_DATA skillData, uint angleY)
    {
        Vector3 direction = Vector3.zero;
        direction.y = angleY;
        switch (skillData.trajectory)
        {
            case Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.SCREW_2:
                direction.x = 30f;
                break;
            case Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.SCREW_15:
                direction.x = 35f;
                break;
            case Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.SCREW_30:
                direction.x = 40f;
                break;
            case Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.SCREW_45:
                direction.x = 45f;
                break;
            case Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.SCREW_60:
                direction.x = 50f;
                break;
            case Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE.SCREW_75:
                direction.x = 55f;
                break;
        }
        moveVector = Quaternion.Euler(direction) * Vector3.forward;
        m_moveSpeed = skillData.moveSpeed;
    }

    public virtual void SetControlBullet(BulletController bullet)
    {
        BulletObject = bullet;
    }

    public virtual void OnFixedUpdate()
    {
        BulletObject.Move(moveVector * m_moveSpeed);
    }
}

/// <summary>
/// While the bullet's z distance from its start is under bullet3WayParam, it moves along a diagonal
/// split vector of length about 1.41, so it is that much faster. After that it follows moveVector;
/// the diagonal side comes from the sign of moveVector.x and _isLeft.
/// </summary>
public class ThreeWaySideBulletMovement : BulletMovement
{
    private Vector3 m_startPosition;
    private Vector3 m_splitVector;
    private float m_breadth;

    public ThreeWaySideBulletMovement(SKILL_ACTION_DATA skillData, uint angleY, bool _isLeft, Vector3 _startPosition)
        : base(skillData, angleY)
    {

        m_startPosition = _startPosition;
        m_breadth = skillData.bullet3WayParam;

        if (moveVector.x > 0.0f)
        {
            if (_isLeft == true)
            {
                m_splitVector = new Vector3(1.0f, 0, 1.0f);
            }
            else
            {
                m_splitVector = new Vector3(1.0f, 0, -1.0f);
            }
        }
        else
        {
            if (_isLeft == true)
            {
                m_splitVector = new Vector3(-1.0f, 0, -1.0f);
            }
            else
            {
                m_splitVector = new Vector3(-1.0f, 0, 1.0f);
            }
        }
    }

    public override void OnFixedUpdate()
    {
        if (Mathf.Abs(m_startPosition.z - BulletObject.cachedTransform.position.z) < m_breadth)
        {
            BulletObject.Move(m_splitVector * m_moveSpeed);
        }
        else
        {
            BulletObject.Move(moveVector * m_moveSpeed);
        }
    }
}

/// <summary>
/// Turns the heading by 180/bullet3WayParam degrees per second, starting at 90 or -90, until
/// bullet3WayParam seconds have passed, then moves along -moveVector. Example: a limit of 2 gives
/// 90 degrees per second, a half turn in 2 s.
/// </summary>
public class SwitchBackBulletMovement : BulletMovement
{
    private float startAngle;
    private float addAngle;
    private float elapsedTime;
    private float rotateEndLimitTime;

    public SwitchBackBulletMovement(SKILL_ACTION_DATA skillData, uint angleY, bool _isLeft, Vector3 _startPosition)
        : base(skillData, angleY)
    {
        rotateEndLimitTime = skillData.bullet3WayParam;
        float addtionAngle = 180.0f / rotateEndLimitTime;

        if (moveVector.x > 0.0f)
        {
            startAngle = 90;
            if (_isLeft == true)
            {
                addAngle = addtionAngle;
            }
            else
            {
                addAngle = -addtionAngle;
            }
        }
        else
        {
            startAngle = -90;
            if (_isLeft == true)
            {
                addAngle = -addtionAngle;
            }
            else
            {
                addAngle = addtionAngle;
            }
        }
    }

    public override void OnFixedUpdate()
    {

        if (elapsedTime < rotateEndLimitTime)
        {
            elapsedTime += Time.fixedDeltaTime;

            if (elapsedTime > rotateEndLimitTime)
            {
                // Clamping keeps the final angle at exactly startAngle plus addAngle times the
                // limit, a 180 degree change.
                elapsedTime = rotateEndLimitTime;
            }

            float angleY = startAngle + (addAngle * elapsedTime);
            Logger.Debug("angle : " +angleY +" time : " +elapsedTime);
            // This local vector is used only for the turning step; the moveVector property used
            // afterwards is unchanged.
            Vector3 moveVector = Quaternion.Euler(0, angleY, 0) * Vector3.forward;
            BulletObject.Move(moveVector * m_moveSpeed);
        }
        else
        {
			BulletObject.Move(-moveVector * m_moveSpeed);
		}
    }
}

/// <summary>
/// Runs at full speed until 0.5 s before returnTime = moveRange/moveSpeed, ramps linearly to zero,
/// then reverses and ramps back up. Example: speed 10, range 20 gives returnTime 2; at 1.75 s speed
/// is 5, at 2.25 s it is -5.
/// </summary>
public class PingPongBulletMovement : BulletMovement
{
    private const float AdjustmentTimeRange = 0.5f;

    private float nowTime;
    private float returnTime;

    public PingPongBulletMovement(GriffonData.SKILL_ACTION_DATA skillData, uint angleY)
        : base(skillData, angleY)
    {
        this.returnTime = skillData.moveRange / skillData.moveSpeed;
        this.nowTime = 0.0f;
    }

    public override void OnFixedUpdate()
    {
        this.nowTime += Time.fixedDeltaTime;

        float moveSpeed = GetMoveSpeed();

        this.BulletObject.Move(this.moveVector * moveSpeed);
    }

    float GetMoveSpeed()
    {

        float moveAdjust = (nowTime < returnTime) ? 1.0f : -1.0f;

        float timeDiff = Mathf.Abs(nowTime - returnTime);

        if (timeDiff > AdjustmentTimeRange)
        {
            return m_moveSpeed * moveAdjust;
        }
        else
        {
            float calclateMoveSpeed = m_moveSpeed * ((timeDiff / AdjustmentTimeRange));
            return calclateMoveSpeed * moveAdjust;
        }
    }
}

/// <summary>
/// Leaves the bullet where it is: binding and updates do nothing, and moveVector always reports
/// forward.
/// </summary>
public class StayBulletMovement : IBulletMovement
{
    public Vector3 moveVector
    {
        get { return Vector3.forward; }
    }

    public void SetControlBullet(BulletController bullet)
    {
    }

    public void OnFixedUpdate()
    {
    }
}
