/*
 * Turns mouse drags into rotation of a target object and can ease that object back to a rest
 * orientation. OnPress sets the pressed flag and records the pointer; while pressed, Update turns
 * each frame's pointer movement into yaw and pitch, and either can be locked off. Start adds
 * m_rotateOffset to the target's angles, and that offset acts as the rest orientation. RotateReset
 * records how far the target sits from it and a per-second rate, and Update steps toward rest
 * while not pressed until both axes have snapped.
 */
using UnityEngine;


public class SweepGesture : GriffonBehaviour
{
	public GameObject m_RotateObject;

    /// <summary>
    /// Names the axis that drags leave alone: AXIS_X keeps pitch fixed and AXIS_Y keeps yaw fixed.
    /// </summary>
    public enum ROTATELOCK {NONE, AXIS_X, AXIS_Y};
	public ROTATELOCK m_LockRotate = ROTATELOCK.AXIS_X;
	
	/// <summary>
	/// Degrees of rotation per pixel of pointer movement.
	/// </summary>
	public float m_moveSpeed = 1.0f;                // ロ>置ア|移俣迅
	/// <summary>
	/// Seconds a reset takes: RotateReset divides each axis's remaining angle by this to get
	/// degrees per second, so it must not be zero.
	/// </summary>
	public float m_resetSpeed = 1.0f;               // 区蕉コ溝螢燕溝
	public Vector3 m_rotateOffset = new Vector3(0, 180.0f, 0);           // 椎擦秤si

	private bool m_isPressed = false;
	private bool m_isResetRotate = false;

	/// <summary>
	/// Angle still to undo, measured from m_rotateOffset and kept in 0–360 while a reset runs.
	/// </summary>
	public Vector3 m_nowResetAngle = Vector3.zero;
	private Vector3 m_lastMousePosition = Vector3.zero;
	private Vector3 m_resetVector = Vector3.zero;


	/// <summary>
	/// Folds only once, so it normalises inputs within one turn of the range: -30 gives 330 and 400
	/// gives 40, while 0 and 360 stay as they are.
	/// </summary>
	private float GetRoundAngle(float angle)
	{
		if(angle < 0)
		{
			angle = 360 + angle;
		}
		else if(angle > 360)
		{
			angle = angle - 360;
		}

		return angle;
	}

	private Vector3 GetRoundAngle(Vector3 angle)
	{
		angle.x = this.GetRoundAngle(angle.x);
		angle.y = this.GetRoundAngle(angle.y);
		angle.z = this.GetRoundAngle(angle.z);

		return angle;
	}

	void OnPress(bool isPressed)
	{
		this.m_isPressed = isPressed;
		// Recording the pointer on both press and release keeps the first drag frame from jumping
		// by the distance moved while unpressed.
		this.m_lastMousePosition = Input.mousePosition;
	}

    public void Start()
    {
		Vector3 rotate = m_RotateObject.transform.localEulerAngles;
		rotate += m_rotateOffset;
		m_RotateObject.transform.localEulerAngles = rotate;
	}

	/// <summary>
	/// Returns the signed travel to rest along the short way round. Example: now 90, offset 180
	/// gives 270, which returns +90 toward 360; now 270, offset 180 gives 90, which returns -90
	/// toward 0.
	/// </summary>
	private float GetResetVector(float now, float offset)
	{
		now = this.GetRoundAngle(now - offset);

		if(now == 0)
		{
			return 0;
		}

		if(now > 180)
		{
			return 360 - now;
		}
		else
		{
			return -now;
		}
	}

	public void RotateReset()
    {
		m_resetVector.x = this.GetResetVector(this.m_RotateObject.transform.localEulerAngles.x, this.m_rotateOffset.x);
		m_resetVector.y = this.GetResetVector(this.m_RotateObject.transform.localEulerAngles.y, this.m_rotateOffset.y);

		// Example: a 90° gap with m_resetSpeed 2 gives 45° per second, so rest is reached in about
		// 2 seconds.
		this.m_resetVector /= this.m_resetSpeed;

		this.m_nowResetAngle = this.m_RotateObject.transform.localEulerAngles;
		this.m_nowResetAngle -= this.m_rotateOffset;
		this.m_nowResetAngle = this.GetRoundAngle(this.m_nowResetAngle);
		
		this.m_isResetRotate = true;
	}

    public void Update()
    {
		// A press pauses the reset and lets drags take over; after release the reset resumes from
		// the stored m_nowResetAngle.
		if(m_isPressed == false)
		{
			// ロ>置イ智×かどうかyj
			if(m_isResetRotate)
			{
				m_nowResetAngle.x += m_resetVector.x * Time.smoothDeltaTime;
				m_nowResetAngle.y += m_resetVector.y * Time.smoothDeltaTime;

				// Passing 0 going down or 360 going up means rest is reached, so the axis snaps to
				// 0 and its rate is cleared.
				if(m_nowResetAngle.x < 0 || m_nowResetAngle.x > 360)
				{
					m_nowResetAngle.x = 0;
					m_resetVector.x = 0;
				}

				if(m_nowResetAngle.y < 0 || m_nowResetAngle.y > 360)
				{
					m_nowResetAngle.y = 0;
					m_resetVector.y = 0;
				}

				this.m_RotateObject.transform.localRotation = Quaternion.Euler(this.GetRoundAngle(m_nowResetAngle + m_rotateOffset));

				// The z rate is never set and stays 0, so the reset ends once both x and y have
				// snapped.
				if(m_resetVector.Equals(Vector3.zero))
					m_isResetRotate = false;
			}

			return;
		}

		// Frames with no pointer movement leave the rotation untouched.
		if(m_lastMousePosition.Equals(Input.mousePosition))
			return;

		Vector3 pointPos = Input.mousePosition - m_lastMousePosition;
		this.m_lastMousePosition = Input.mousePosition;

		float xRot = this.m_RotateObject.transform.localEulerAngles.x;
		float yRot = this.m_RotateObject.transform.localEulerAngles.y;

		if(m_LockRotate != ROTATELOCK.AXIS_Y)
		{
			// Moving the pointer right lowers the yaw, and moving it up raises the pitch.
			yRot -= pointPos.x * m_moveSpeed;
			yRot = this.GetRoundAngle(yRot);
		}

		if(m_LockRotate != ROTATELOCK.AXIS_X)
		{
			xRot += pointPos.y * m_moveSpeed;
			xRot = this.GetRoundAngle(xRot);
		}

		// Roll is forced to 0 on every drag frame.
		this.m_RotateObject.transform.localRotation = Quaternion.Euler(xRot, yRot, 0);
 	}
}
