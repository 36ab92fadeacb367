using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ゲーム共通のボタン。押されると m_messageTarget の m_functionName を (自分の GameObject を引数に)
/// 呼ぶ。ロック中、機能ロック中、ButtonEvent が機能ロックされている間は押しても何もしない。
/// 状態 (通常・ホバー・押下・選択・ロック) に応じて m_spriteTarget の絵を m_spriteNames から切り替える
/// </summary>
[AddComponentMenu( "Griffon/UI/NGUI/Game Button" )]
public class GameButton : GriffonBehaviour
{
	public UISprite		m_spriteTarget;
	/// <summary>
	/// ButtonSpriteChange.ButtonStatus の順の絵の名前
	/// </summary>
	public string[]		m_spriteNames		= new string[(int)ButtonSpriteChange.ButtonStatus.sizeof_ButtonStatus];
	public GameObject	m_messageTarget;
	public string		m_functionName;
	/// <summary>
	/// 機能ロック (AddFunctionLock) の対象になるボタンの種類
	/// </summary>
	public ButtonEventID ButtonEvent = ButtonEventID.NoSetting;

	private static readonly HashSet<ButtonEventID> s_functionLocks = new HashSet<ButtonEventID>();

	private bool m_isHover	= false;
	private bool m_isPress	= false;
	private bool m_isLock	= false;
	private bool m_isSelect	= false;
	private bool m_isFunctionLock = false;

	public static void AddFunctionLock(ButtonEventID event_id)
	{
		s_functionLocks.Add(event_id);
	}

	/// <summary>
	/// ToAll を外すとすべての機能ロックが外れる
	/// </summary>
	public static void RemoveFunctionLock(ButtonEventID event_id)
	{
		if (event_id == ButtonEventID.ToAll)
		{
			s_functionLocks.Clear();
			return;
		}
		s_functionLocks.Remove(event_id);
	}

	public static bool IsFunctionLocked(ButtonEventID event_id)
	{
		return s_functionLocks.Contains(event_id);
	}

	public void SetButtonLock(bool is_lock)
	{
		m_isLock = is_lock;
		UpdateButtonSprite();
	}

	public void SetFunctionLock(bool is_lock)
	{
		m_isFunctionLock = is_lock;
		UpdateButtonSprite();
	}

	public void SetButtonSelect(bool is_select)
	{
		m_isSelect = is_select;
		UpdateButtonSprite();
	}

	public bool IsSelected()
	{
		return m_isSelect;
	}

	/// <summary>
	/// 押下・ホバーの状態を解除する
	/// </summary>
	public void ResetStatus()
	{
		m_isHover = false;
		m_isPress = false;
		UpdateButtonSprite();
	}

	/// <summary>
	/// ゲームコントローラーのボタンで押されたとき
	/// </summary>
	public void OnGameControllerEvent()
	{
		OnClick();
	}

	private bool IsLocked()
	{
		return m_isLock || m_isFunctionLock || IsFunctionLocked(ButtonEvent);
	}

	private void Start()
	{
		UpdateButtonSprite();
	}

	private void OnHover(bool is_over)
	{
		m_isHover = is_over;
		UpdateButtonSprite();
	}

	private void OnPress(bool is_pressed)
	{
		m_isPress = is_pressed;
		UpdateButtonSprite();
	}

	private void OnClick()
	{
		if (!enabled || IsLocked() || string.IsNullOrEmpty(m_functionName))
		{
			return;
		}
		GameObject target = m_messageTarget != null ? m_messageTarget : gameObject;
		target.SendMessage(m_functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// 優先度: ロック、選択、押下、ホバー、通常
	/// </summary>
	private void UpdateButtonSprite()
	{
		ButtonSpriteChange.ButtonStatus status = ButtonSpriteChange.ButtonStatus.Status_Normal;
		if (IsLocked()) {
			status = ButtonSpriteChange.ButtonStatus.Status_Lock;
		} else if (m_isSelect) {
			status = ButtonSpriteChange.ButtonStatus.Status_Select;
		} else if (m_isPress) {
			status = ButtonSpriteChange.ButtonStatus.Status_Push;
		} else if (m_isHover) {
			status = ButtonSpriteChange.ButtonStatus.Status_Hover;
		}
		if (m_spriteTarget != null && m_spriteNames != null && (int)status < m_spriteNames.Length && !string.IsNullOrEmpty(m_spriteNames[(int)status]))
		{
			m_spriteTarget.spriteName = m_spriteNames[(int)status];
		}
	}
}
