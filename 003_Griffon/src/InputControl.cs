/*
 * Singleton input state that callers write to and InputUpdate turns into events. GetInstance
 * returns null until makeInstance has run. Setters store the pressed button and the stick
 * velocity. Each InputUpdate fires Skilled for four skill buttons, then Attacked, a SetAutoBattle
 * change and Moved. The velocity is zeroed at the end of every InputUpdate, so movement must be
 * set again before each update.
 */
using System;
using UnityEngine;
using Game.UserInput;



public class InputControl : IInput
{
    public event Action<Vector2> Moved = null;
    public event Action<bool> Attacked = null;
    public event Action<bool, ACTION_BUTTON> Skilled = null;
    public event Action<bool> SetAutoBattle = null;

    bool m_isPause = false;
    public bool Pause
    {
        set { m_isPause = value; }
        get { return m_isPause; }
    }

    ACTION_BUTTON m_actionButton = ACTION_BUTTON.NONE;
    Vector2 m_inputVelocity = Vector2.zero;

    bool m_autoBattle = false;
    bool m_requestAutoBattle = false;
    public bool m_IsEnableAutoAttack = false;


    public InputControl()
    {

    }

    private static InputControl m_input = null;

    public static InputControl GetInstance()
    {
        return m_input;
    }

    public static void makeInstance()
    {
        if (m_input == null)
        {
            m_input = new InputControl();
        }
    }

    public static void deleteInstance()
    {
        m_input = null;
    }


    public void SetInputVelocity(Vector2 pow)
    {
        m_inputVelocity = pow;
    }

	public void NormalAttack(bool on)
	{
		if(on) {
			// Pressing replaces the whole mask, dropping any held skill button. Releasing clears
			// only the NORMAL bit.
			m_actionButton = ACTION_BUTTON.NORMAL;
		}
		else {
			m_actionButton &= ~ACTION_BUTTON.NORMAL;
		}
	}

	public bool IsNormalAttack()
	{
		return((m_actionButton & ACTION_BUTTON.NORMAL) == ACTION_BUTTON.NORMAL);
	}


    public void SkillAttack(ACTION_BUTTON button, bool on)
    {
        if(on) {
			// A pressed skill also replaces the whole mask, so only one button is tracked at a
			// time.
			m_actionButton = button;
        }
        else {
			m_actionButton = (m_actionButton & ~button);
        }
    }

    public void EnableAutoAttack(bool on)
    {
        m_IsEnableAutoAttack = on;
    }

    public void ResetInput()
    {
        m_actionButton = ACTION_BUTTON.NONE;
        m_inputVelocity = Vector2.zero;
        m_autoBattle = false;
        m_requestAutoBattle = false;
    }

    public bool IsAutoBattle()
    {
        return m_autoBattle;
    }

    void UpdateSkillButton(ACTION_BUTTON id)
    {
        if ((m_actionButton & id) != 0) {
            // A held skill releases the normal attack, so Attacked later in the same update
            // reports false.
            Skilled(true, id);
            NormalAttack(false);
        }
        else {
            Skilled(false, id);
        }
    }

    //頻繁に呼ばれます
    public void InputUpdate()
    {
        // While paused, velocity and buttons are discarded, but the auto-battle change still
        // applies and Moved still fires with zero velocity.
        if (Pause)
        {
            SetInputVelocity(Vector2.zero);
            m_actionButton = ACTION_BUTTON.NONE;
        }
        else
        {
            // UpdateSkillButton calls Skilled without a null check, so it runs only when a handler
            // is attached.
            if (Skilled != null) {
                ACTION_BUTTON[] skillButtons = {
                    ACTION_BUTTON.SKILL1, ACTION_BUTTON.SKILL2,
                    ACTION_BUTTON.SKILL3, ACTION_BUTTON.SKILL4
                };
                foreach (var skillButton in skillButtons) {
                    UpdateSkillButton (skillButton);
                }
            }
            if (Attacked != null) {
                if ((m_actionButton & ACTION_BUTTON.NORMAL) != 0) {
                    Attacked (true);
                }
                else {
                    Attacked (false);
                }
            }
        }

        // A request takes effect only here, and SetAutoBattle is raised once per change.
        if (m_requestAutoBattle != m_autoBattle)
        {
            m_autoBattle = m_requestAutoBattle;

            if (SetAutoBattle != null)
            {
                SetAutoBattle(m_autoBattle);
            }
        }

        // Under auto battle, stick movement is dropped and Moved is not raised.
        if (!m_autoBattle)
        {
            if (Moved != null)
            {
                Moved(m_inputVelocity);
            }
        }

        SetInputVelocity(Vector2.zero);
    }


    public void RequestAutoBattle(bool requestAutoBattle)
    {
        m_requestAutoBattle = requestAutoBattle;

        // Normal attack is cancelled only if auto battle is already on when the request arrives,
        // not when InputUpdate later turns it on.
        if (m_autoBattle)
        {
            NormalAttack(false);
        }
    }

}
