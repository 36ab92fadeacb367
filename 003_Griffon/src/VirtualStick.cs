/*
 * Turns touches from TouchPanel into a circular virtual stick. A touch that begins within
 * HitRadius of the object's local position captures the stick, and that finger drives it until it
 * lifts or leaves HitRadius. In relative mode the value is the drag from where the touch began; in
 * absolute mode it is the touch relative to the centre recorded at Start. Both are clamped to
 * DragRadius, and GetPos divides by DragRadius to give a vector of length at most 1. ButtonPress
 * and ButtonRelease set one-frame edge flags and call virtual hooks.
 */
using UnityEngine;

public class VirtualStick : TouchPanel
{
	/// <summary>
	/// Measured from transform.localPosition, in the units returned by GetScreenTouchPos.
	/// </summary>
	[SerializeField]
	protected float HitRadius = 2.0f;

	[SerializeField]
	protected float DeadRadius = 0.0f;
	
	/// <summary>
	/// Largest centre offset; GetPos divides by it, so it must not be zero.
	/// </summary>
	[SerializeField]
	protected float DragRadius = 1.0f;
	
	/// <summary>
	/// When set, GetCenter measures the touch from m_BaseCenterPos instead of from where the touch
	/// began.
	/// </summary>
	[SerializeField]
	protected bool Absolute = false;
	
	private bool m_bPress = false;

	private bool m_bPressJust = false;

	private bool m_bReleaseJust = false;

	private bool isInDeadRadius = false;
	
	/// <summary>
	/// Starts at 0 and is set to -1 after a release; it is read only while the stick is pressed.
	/// </summary>
	private int m_FingerId = 0;

	protected Vector2 m_TouchPos;

	protected Vector2 m_TouchStartPos;

	protected Vector2 m_Center;

	protected Vector3 m_BaseCenterPos;
	
	bool m_bEnableInput = true;
	
	public override void Start()
	{
		base.Start();
		m_Center = Vector2.zero;
		m_BaseCenterPos = transform.localPosition;
	}
	
	public override void Update()
	{
		if (m_bEnableInput == false)
		{
			return;
		}
		
		if ( m_bPress == true )
		{
			UpdatePress();
		}
		else
		{
			UpdateRelease();
		}
	}
	
	protected void UpdatePress()
	{
		bool isHitActiveFinger = IsTouch( m_FingerId );
		
		if ( isHitActiveFinger == true)
		{
			TouchInfo touch = GetTouch( m_FingerId );
			if ( IsHitRadiusFromTouchInfo(touch) == true)
			{
				// IsHitRadiusFromTouchInfo converts the raw touch itself, so the position is
				// converted again here for ButtonPress.
				Vector2 touchPos = GetScreenTouchPos(touch.pos);
				ButtonPress(touchPos);
			}
			else
			{
				// Dragging beyond HitRadius counts as letting go, even though the finger is still
				// down.
				isHitActiveFinger = false;
			}
		}
			
		if ( isHitActiveFinger == false)
		{
			ButtonRelease();
			
			m_FingerId = -1;
		}	
	}
	
	protected void UpdateRelease()
	{
		TouchInfo outTouch = new TouchInfo();
		
		if ( IsHitTouchJust( ref outTouch) == true)
		{
			Vector2 touchPos = GetScreenTouchPos(outTouch.pos);
			ButtonPress(touchPos);
			m_FingerId = outTouch.fingerId;
		}
		else
		{
			ButtonRelease();
			
			m_FingerId = -1;
		}
	}
	
	bool IsHitTouchJust(ref TouchInfo outTouch)
	{
		int num = GetTouchCount();
		for (int i = 0; i < num; i++ )
		{
			TouchInfo info = GetTouchInfo ( i );
			if ( info.phase == TouchPhase.Began )
			{
				if ( IsHitRadiusFromTouchInfo(info) == true)
				{
					outTouch = info;
					return true;
				}
			}
		}
		
		return false;
	}
	
	bool IsHitRadiusFromTouchInfo ( TouchInfo touch )
	{
		Vector2 virtualBtnPos = new Vector2(transform.localPosition.x,transform.localPosition.y);
		
		Vector2 touchpos = GetScreenTouchPos(touch.pos);
		float dist = Vector2.Distance(virtualBtnPos, touchpos);

		// Updated on every check, so after a search for a new touch it reflects the last touch
		// tested; ButtonRelease clears it.
		isInDeadRadius = dist <= DeadRadius;

		if ( dist <= HitRadius)
		{
			return true;
		}
		
		return false;
	}
	
	protected void ButtonPress( Vector2 touchpos )
	{
		m_TouchPos = touchpos;

		// On the press edge the start is recorded and the centre stays at zero, so the first frame
		// reports no drag.
		if ( m_bPress == false)
		{
			m_bPressJust = true;
			OnButtonDown();
			m_TouchStartPos = touchpos;
		}
		else
		{
			m_bPressJust = false;
			
			m_Center = touchpos - m_TouchStartPos; 
			// Example: start (100,100) and now (130,140) give (30,40), length 50; with DragRadius
			// 25 this clamps to (15,20).
			m_Center = Vector2.ClampMagnitude(m_Center, DragRadius); 
		}
		
		m_bPress = true;
		m_bReleaseJust = false;
		
		OnButtonPress();
	}
	
	protected void ButtonRelease()
	{
        if (m_bPress == true)
		{
			m_bReleaseJust = true;
			// The hook runs before the flags and centre are cleared, so overrides still see the
			// last centre and IsButtonPress returning true.
			OnButtonUp();
		}
		else
		{
			m_bReleaseJust = false;
		}

		m_bPress = false;
		m_bPressJust = false;

		isInDeadRadius = false;

		OnButtonRelease();
		
		m_Center = Vector2.zero;
	}
	
	public bool IsButtonPress()
	{
		return m_bPress;
	}
	public bool IsButtonUp()
	{
		return m_bReleaseJust;
	}
	
	public bool IsButtonDown()
	{
		return m_bPressJust;
	}
	
	public void EnableInput()
	{
		m_bEnableInput = true;
	}
	
	public void DisableInput()
	{
		m_bEnableInput = false;
	}
	
	public Vector2 GetCenter()
	{
		if (Absolute == false)
		{
		 return m_Center;
		}
		
		if (IsButtonPress() == true)
		{
			// Example: base (0,0,0), a touch at (3,4) and DragRadius 2 give (1.2,1.6).
			Vector2 new_center = new Vector2(m_TouchPos.x - m_BaseCenterPos.x, m_TouchPos.y -  m_BaseCenterPos.y);
			new_center = Vector2.ClampMagnitude(new_center, DragRadius); 
			return new_center;
		}	
		
		return Vector2.zero;
	}
	
	public virtual Vector2 GetPos()
	{
		if (isInDeadRadius)
		{
			return Vector2.zero;
		}

		Vector2 pos = GetCenter();
		// Divides the clamped centre so each component lies in -1..1; for example, (15,20) with
		// DragRadius 25 gives (0.6,0.8).
		return new Vector2(pos.x / DragRadius, pos.y / DragRadius);
	}
	
	protected virtual void OnButtonPress()
	{
	}
	
	protected virtual void OnButtonRelease()
	{
	}
	
	virtual protected void OnButtonUp()
	{

	}
	
	virtual protected void OnButtonDown()
	{
	}

	virtual protected void SetHitRadius ( float radius )
	{
		HitRadius = radius;
	}
	
	public virtual void OnDrawGizmos()
	{
		Vector3 pos = transform.position;
		// 充晦辞少数
		Matrix4x4 mat = gameObject.transform.localToWorldMatrix;
		// The matrix's first element serves as a single scale for all three circles.
		float scale = mat.m00;

		Gizmos.color = Color.red;
		Gizmos.DrawWireSphere(pos, HitRadius*scale);
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireSphere(pos, DragRadius*scale);
		Gizmos.color = Color.blue;
		Gizmos.DrawWireSphere(pos, DeadRadius*scale);
	}
}
