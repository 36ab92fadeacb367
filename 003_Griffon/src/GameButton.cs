using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's button. A click (NGUI's OnClick, or a game controller's press) sends
/// m_functionName to m_messageTarget with the button's object, and tells the event scripts its
/// ButtonEvent, unless the button is locked, its function is locked, or its ButtonEvent is among
/// the function locks (tutorials lock them). The sprite shows the state: m_spriteNames holds the
/// normal, selected, pressed and locked sprite names.
/// </summary>
public class GameButton : GriffonBehaviour
{
	static readonly HashSet<ButtonEventID> s_functionLocks = new HashSet<ButtonEventID>();

	public GameObject m_messageTarget;
	public string m_functionName;
	public UISprite m_spriteTarget;
	public string[] m_spriteNames = new string[4];
	public ButtonEventID ButtonEvent;

	bool m_buttonLock;
	bool m_functionLock;
	bool m_selected;

	public bool IsSelected { get { return m_selected; } }

	public static void AddFunctionLock(ButtonEventID id)
	{
		s_functionLocks.Add(id);
	}

	public static void RemoveFunctionLock(ButtonEventID id)
	{
		s_functionLocks.Remove(id);
	}

	public static bool IsFunctionLocked(ButtonEventID id)
	{
		return s_functionLocks.Contains(id);
	}

	public void SetButtonLock(bool locked)
	{
		m_buttonLock = locked;
		UpdateSprite();
	}

	public void SetFunctionLock(bool locked)
	{
		m_functionLock = locked;
		UpdateSprite();
	}

	public void SetButtonSelect(bool selected)
	{
		m_selected = selected;
		UpdateSprite();
	}

	public void ResetStatus()
	{
		m_buttonLock = false;
		m_functionLock = false;
		m_selected = false;
		UpdateSprite();
	}

	/// <summary>A game controller pressed this button.</summary>
	public void OnGameControllerEvent()
	{
		OnClick();
	}

	void OnClick()
	{
		if (m_buttonLock || m_functionLock || IsFunctionLocked(ButtonEvent))
		{
			return;
		}
		if (m_messageTarget != null && !string.IsNullOrEmpty(m_functionName))
		{
			m_messageTarget.SendMessage(m_functionName, gameObject, SendMessageOptions.DontRequireReceiver);
		}
		if (ButtonEvent != ButtonEventID.NoSetting)
		{
			new EventTrigger().ButtonEvent_Send(ButtonEvent);
		}
	}

	void UpdateSprite()
	{
		if (m_spriteTarget == null || m_spriteNames == null)
		{
			return;
		}
		int state = (m_buttonLock || m_functionLock) ? 3 : (m_selected ? 1 : 0);
		if (state < m_spriteNames.Length && !string.IsNullOrEmpty(m_spriteNames[state]))
		{
			m_spriteTarget.spriteName = m_spriteNames[state];
		}
	}
}
