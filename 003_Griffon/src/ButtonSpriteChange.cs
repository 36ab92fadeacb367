/*
 * Switches a UISprite to a sprite name that matches one button state. The NGUI OnHover and OnPress
 * messages and the public lock and select setters each change one flag. Each then recomputes
 * m_status from all four flags and writes the matching entry of m_spriteNames to the target
 * sprite.
 */
using UnityEngine;

[AddComponentMenu( "Griffon/UI/NGUI/Button Sprite Change" )]
public class ButtonSpriteChange : GriffonBehaviour
{
	public enum ButtonStatus
	{
		Status_Normal	= 0,
		Status_Hover	,
		Status_Push		,
		Status_Select	,
		Status_Lock		,
		sizeof_ButtonStatus
	};

	public UISprite		m_spriteTarget;
	/// <summary>
	/// Indexed by (int)ButtonStatus, so it must hold one name per state (five) in enum order, or
	/// the lookup in UpdateButtonSprite throws.
	/// </summary>
	public string[]		m_spriteNames		= new string[(int)ButtonStatus.sizeof_ButtonStatus];

	private ButtonStatus m_status = ButtonStatus.Status_Normal;
	private bool m_isHover	= false;
	private bool m_isPress	= false;
	private bool m_isLock	= false;
	private bool m_isSelect	= false;
	


	private void Start()
	{
		UpdateButtonSprite();
	}

	private void Update()
	{
	}

	private void OnDestroy()
	{

	}

	private void OnHover(bool isOver)
	{
		// While the component is disabled, input messages are dropped and the flags keep their old
		// values.
		if( enabled )
		{
			m_isHover = isOver;
			UpdateButtonStatus();
			UpdateButtonSprite();
		}
	}
	
	private void OnPress(bool isPressed)
	{
		if( enabled )
		{
			m_isPress = isPressed;
			UpdateButtonStatus();
			UpdateButtonSprite();
		}
	}
	
	public void SetButtonLock( bool isLock )
	{
		m_isLock = isLock;
		UpdateButtonStatus();
		UpdateButtonSprite();
	}

	public bool SetButtonSelect( bool isSelect )
	{
		// While the button is locked, the selection is not changed and false is returned. The
		// sprite is redrawn only when the value really changes.
		if( m_isLock ){
			return false;
		}

		bool bPrevSelect = m_isSelect;
		
		m_isSelect = isSelect;
		if( bPrevSelect != isSelect )
		{
			UpdateButtonStatus();
			UpdateButtonSprite();
		}
		return true;
	}

	
	private void UpdateButtonStatus()
	{
		// Priority is lock, then select, then press, then hover. For example, pressing a selected
		// button still shows Status_Select.
		ButtonStatus status = ButtonStatus.Status_Normal;
		if( m_isLock ){
			status = ButtonStatus.Status_Lock;
		} else if( m_isSelect ){
			status = ButtonStatus.Status_Select;
		} else if( m_isPress ){
			status = ButtonStatus.Status_Push;
		} else if( m_isHover ){
			status = ButtonStatus.Status_Hover;
		}

		m_status = status;
	}

	

	public void UpdateButtonSprite()
	{
		UpdateButtonSprite( m_status );
	}

	public void UpdateButtonSprite( ButtonStatus status )
	{
		if( m_spriteTarget == null ){
			return;
		}
		
		m_spriteTarget.spriteName = m_spriteNames[(int)status];
	}
}
