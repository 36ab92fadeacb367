/*
 * Turns touches from TouchPanel into the state of a rectangular on-screen button, then calls
 * virtual edge hooks and optional delegates. Update runs once per frame: an idle button looks for
 * a touch that has just begun inside HitRect and then follows that finger by id, releasing when
 * the finger leaves the rectangle or lifts. ButtonPress and ButtonRelease set one-frame edge flags
 * and apply the button type. Default follows the finger, Toggle flips on each new press, and Radio
 * only turns on. OnButtonDown and OnButtonUp set Checked and call the delegates, so overrides must
 * call the base.
 */
using UnityEngine;

public class VirtualButton : TouchPanel
{
	/// <summary>
	/// Offsets from the object's world x and y, in the same units as the positions returned by
	/// GetScreenTouchPos.
	/// </summary>
	public Rect HitRect; 
	
	private bool m_bPress = false;
	private bool m_bPressJust = false;
	private bool m_bReleaseJust = false;
	private bool m_bChecked;
	bool m_bEnableInput = true;

	/// <summary>
	/// Becomes TouchJust on the press edge and Touched while the tracked finger is down; it returns
	/// to TouchNot only when that finger lifts, not when it slides off.
	/// </summary>
	TouchType m_TouchType = TouchType.TouchNot;

	public enum ButtonType
	{
		Default = 0,
		Toggle,
		Radio,
	}

	public delegate void OnPressCallback( VirtualButton button );
	public delegate void OnReleaseCallback( VirtualButton button );
	public OnPressCallback m_OnPressCallback = null;
	public OnReleaseCallback m_OnReleaseCallback = null;
	
	public ButtonType m_ButtonType; 
	
	/// <summary>
	/// -1 means no finger is tracked.
	/// </summary>
	int m_FingerId = -1;
	public Vector2 m_TouchPos;

	public bool Checked
	{
		get { return m_bChecked;}
	}
	
	public int FingerId
	{
		get { return m_FingerId; }
	}
	
	public override void Start()
	{
		base.Start();
	}

	/// <summary>
	/// Takes the first touch, in TouchPanel's order, that began this frame inside the rectangle.
	/// </summary>
	bool IsHitTouchJust(ref TouchInfo outTouch)
	{
		int count = GetTouchCount();
		for(int i = 0; i < count; i++)
		{
			TouchInfo info = GetTouchInfo(i);
			if ( info.phase == TouchPhase.Began )
			{
				Vector2 pos = GetScreenTouchPos(info.pos);
				if ( IsHit( pos ) == true)
				{
					outTouch = info;
					return true;
				}
			}
		}
		
		return false;
	}

	public override void Update()
	{
		if (m_bEnableInput == false)
			return;
		//アクティブな指にこのボタンに触れている場合	
		if (m_bPress == true)
		{
			bool isHitActiveFinger = IsTouch(m_FingerId);
			if (isHitActiveFinger)
			{
				TouchInfo info = GetTouch(m_FingerId);
				m_TouchType = TouchType.Touched;
				Vector2 touchPos = GetScreenTouchPos(info.pos);
				
				// A finger that slides off releases the button and is dropped. Sliding back on
				// does not press again, because only a touch that begins this frame can start a
				// press.
				if ( IsHit ( touchPos ) )
				{
					m_TouchPos = touchPos;
					ButtonPress();
				}
				else
				{
					ButtonRelease();
					m_FingerId = -1;	
				}
				
			}
			else
			{
				ButtonRelease();
				m_FingerId = -1;
				m_TouchType = TouchType.TouchNot;
			}
		}
		//ボタンに触れていない場合	
		else
		{
			TouchInfo outTouch = new TouchInfo();
			if (IsHitTouchJust( ref outTouch ) )
			{
				Vector2 screenpos = GetScreenTouchPos(outTouch.pos);
				m_TouchPos = screenpos;
				ButtonPress();
				m_FingerId = outTouch.fingerId;
			}
			else
			{
				// Calling release on every idle frame clears m_bReleaseJust one frame after a
				// release, so IsButtonUp is true for a single frame.
				ButtonRelease();
				m_FingerId = -1;	
			}
		}
		
	}

	bool IsHit( Vector2 touchPos)
	{
		// Touches are ignored unless this panel's layer is the current one and touch is enabled.
		if (Layer != CurrentLayer || TouchEnable == false)
		{
			return false;
		}
		//指がボタンに当たっているとき
		Vector2 virtualBtnPos = new Vector2(this.transform.position.x, this.transform.position.y);
		// The left and bottom edges count as hits but the right and top edges do not. Example: an
		// object at (100,50) with HitRect (-20,-10,40,20) covers x from 80 to below 120 and y from
		// 40 to below 60.
		float left = virtualBtnPos.x + HitRect.x;
		float bottom = virtualBtnPos.y + HitRect.y;
		float width = HitRect.width;
		float height = HitRect.height;
		Logger.Debug("Virtual Btn isHit Pos : x : " + touchPos.x + " : y : " + touchPos.y);
		if ((touchPos.x < left) || (touchPos.x >= left + width))
		{
			return false;
		}
		
		if ((touchPos.y < bottom) || (touchPos.y >= bottom + height))
		{
			return false;
		}
		
		return true;
	}
	
	public void ButtonPress()
	{
		if ( m_bPress == false)
		{
			Logger.Debug("Press Just");
			m_bPressJust = true;
			m_TouchType = TouchType.TouchJust;
		}
		else
		{
			m_bPressJust = false;
		}
		
		m_bPress = true;
		m_bReleaseJust = false;
		
		// ButtonPress runs every frame the button is held, so OnButtonPress repeats; only
		// m_bPressJust limits OnButtonDown to the first frame.
		switch( m_ButtonType )
		{
		case ButtonType.Default:
			if( m_bPressJust )
			{
				OnButtonDown();
			}
			OnButtonPress();
			break;
		// Toggle calls OnButtonPress only while checked, so a press that unchecks it does not
		// report holding.
		case ButtonType.Toggle:
			if ( m_bPressJust == true)
			{
				m_bChecked = !m_bChecked;
				
				if (m_bChecked)
				{
					OnButtonDown();
				}
				else
				{
					OnButtonUp();
				}
			}

			if (m_bChecked)
			{
				OnButtonPress();
			}
			break;
		case ButtonType.Radio:
			// Radio only turns on here; release leaves it on, and it is cleared when OnButtonUp is
			// called from elsewhere.
			if (m_bChecked == false)
			{
				if (m_bPressJust)
				{
					m_bChecked = !m_bChecked;
					OnButtonDown();
				}
				OnButtonPress();
			}
			break;  
		}
	}
	
	public void ButtonRelease()
	{
        if (m_bPress == true)
		{
			Logger.Debug("Release Just");
			m_bReleaseJust = true;
		}
		else
		{
			m_bReleaseJust = false;
		}
	
		m_bPress = false;
		m_bPressJust = false;

		switch( m_ButtonType )
		{  
		case ButtonType.Default:
			// Only Default ends on release; Toggle and Radio stay checked until their next
			// OnButtonUp.
			if (m_bReleaseJust)
			{
				OnButtonUp();
			}
			OnButtonRelease();
			break;	
		}
	}

	public void OnDrawGizmos()
	{
		Gizmos.color = Color.red;

		// Draws, at the object's z, the same rectangle that IsHit tests.
		Vector3 tl 
			= new Vector3(transform.position.x + HitRect.x, transform.position.y + HitRect.y, transform.position.z) ;
		Vector3 tr 
			= new Vector3(transform.position.x + HitRect.x + HitRect.width, transform.position.y + HitRect.y, transform.position.z) ;
		Vector3 br 
			= new Vector3(transform.position.x + HitRect.x + HitRect.width, transform.position.y + HitRect.y + HitRect.height, transform.position.z);
		
		Vector3 bl 
			= new Vector3(transform.position.x + HitRect.x, transform.position.y + HitRect.y + HitRect.height, transform.position.z);

		Gizmos.DrawLine(tl, tr);
		Gizmos.DrawLine(tr, br);
		Gizmos.DrawLine(br, bl);
		Gizmos.DrawLine(bl, tl);
	}
	
	public bool IsButtonPress()
	{
		return m_bPress;
	}
	public bool IsButtonUp()
	{
		return m_bReleaseJust;
	}
	public bool IsButtonAndFingerUp()
	{
		// Differs from IsButtonUp because it is true only when the release came from the finger
		// lifting, not from sliding off the rectangle.
		if(m_bReleaseJust == true && m_TouchType == TouchType.TouchNot)
		{
			return true;
		}
		return false;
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

	public override bool IsTouchJust()
	{
		// True from the press frame until the next Update sees the finger still down and sets
		// Touched.
		if (m_TouchType == TouchType.TouchJust)
		{
			return true;
		}
		return false;
	}

	protected virtual void OnButtonPress()
	{
	}

	protected virtual void OnButtonRelease()
	{
	}
	
	virtual public void OnButtonUp()
	{
		// Clearing Checked here is the only way a Radio button turns off.
		m_bChecked = false;
		if (m_OnReleaseCallback != null)
		{
			m_OnReleaseCallback(this);
		}
	}
	
	virtual protected void OnButtonDown()
	{
		m_bChecked = true;
		if (m_OnPressCallback != null)
		{
			m_OnPressCallback(this);
		}
	}
	
	public void CallBackTest_On()
	{
		Logger.Debug(name + " ON");
	}
	
	public void CallBackTest_Off()
	{
		Logger.Debug(name + " OFF");
	}
}
