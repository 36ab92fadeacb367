/*
 * Adapts the virtual stick to a UI root. Touches drive the stick only between OnPress(true) and
 * OnPress(false). In absolute mode, touch positions are scaled into the root's units, and a
 * separate target object is moved to show the thumb. A box collider, if assigned, is kept square
 * at twice the hit radius.
 */
using UnityEngine;

public class UIVirtualStick : VirtualStick
{
	[SerializeField]
	GameObject m_StickTarget = null;
	
	[SerializeField]
	BoxCollider boxCollider;

	/// <summary>
	/// Taken from the root object in Start and may be null, in which case the scale stays at its
	/// previous value.
	/// </summary>
	UIRoot m_uiRoot;
	
	protected override void SetHitRadius ( float radius )
	{
		base.SetHitRadius ( radius );
		UpdateColliderSize ();
	}
	
	public override void OnDrawGizmos ()
	{
		base.OnDrawGizmos ();
		UpdateColliderSize ();
	}
	
	void UpdateColliderSize()
	{
		if (boxCollider != null)
		{
			boxCollider.size = new Vector3(HitRadius*2, HitRadius*2, 0);
		}
	}
	
	public override void Start ()
	{
		// The scale is set before base.Start so that any touch handling there already uses it.
		m_uiRoot = transform.root.gameObject.GetComponent<UIRoot>();
		UpdateUIScreenScale();
		base.Start ();
	}
	
	bool requestUpdate;
	void OnPress( bool isPressed )
	{
		if( isPressed == false )
		{
			// Because base.Update stops once requestUpdate is false, the release is pushed through
			// here so that OnButtonUp still fires.
			ButtonRelease();
			requestUpdate = false;
		}
		else
		{
			requestUpdate = true;
		}
	}
	
	public override void Update ()
	{
		if( requestUpdate == true)
		{
			base.Update ();
			// Every frame the stick is held, automatic battle is switched off.
			InputControl.GetInstance().RequestAutoBattle(false);
		}
		UpdateUIStick();
	}
	
	void Destroy()
	{
	}
	
	public override Vector2 GetPos ()
	{
		// Reports zero whenever the stick is not held, whatever the dead-zone flag says.
		if (IsButtonPress() == false)
		{
			return Vector2.zero;
		}
		return base.GetPos();
	}
	
	void UpdateUIStick()
	{
		if (m_StickTarget != null)
		{
			Vector2 pos = GetCenter();
			m_StickTarget.transform.localPosition = new Vector3(pos.x, pos.y, 0);
		}
	}
	
	protected override void OnButtonDown ()
	{
		// Re-reading the scale on each press picks up screen size changes.
		UpdateUIScreenScale();
		base.OnButtonDown ();
	}
	
	float m_screenScale = 1.0f;
	
	protected override Vector2 GetScreenTouchPos ( Vector2 pos )
	{
		pos *= m_screenScale;
		return pos;
	}
	
	void UpdateUIScreenScale()
	{
		if (Absolute == true)
		{
			if (m_uiRoot != null)
			{
				// Example: a manual height of 720 on a 1080-pixel screen gives 0.667, so a touch
				// at y=900 becomes 600. Relative mode keeps a scale of 1.
				m_screenScale = ((float)m_uiRoot.manualHeight) / Screen.height;
			}
		}
		else
		{
			m_screenScale = 1.0f;
		}
	}
}
