/*
 * Holds an object in a chosen state for a set time: each update re-requests the waiting state,
 * which is IDLE unless SetWaitingObjectState changes it, subtracts the frame time and returns true
 * until the remaining time falls below zero. WaitInfinity skips the countdown. Dispose runs the
 * optional end callback.
 */
using UnityEngine;

// オブジェクトを一定時間停止させるAI
public class AIWait : AIActionBase
{
    /// <summary>
    /// WaitEnd compares with ==, so only this exact value stops the countdown.
    /// </summary>
    public const float WaitInfinity = float.MaxValue;

	private float m_remainingTime;
	private float m_waitingTime;

    private System.Action ActionEndCB = null;

    Griffon.ObjectState.OBJECT_STATE m_waitingObjectState = Griffon.ObjectState.OBJECT_STATE.IDLE;

    public AIWait( float time )
	{
		Init( time );
	}

    public AIWait( float time ,System.Action _actionEndCB)
    {
        Init(time);
        ActionEndCB = _actionEndCB;
    }

    public override AIACTION Type()
	{
		return AIACTION.WAIT;
	}

	// リスタート
	public override void Restart()
	{
		// Restart refills the full waiting time.
		m_remainingTime = m_waitingTime;
        m_actionUpdate = this.WaitEnd;
	}

	public void Init( float time )
	{
		m_waitingTime = time;
		Restart();
	}

    // 待ちモードの設定
    public void SetWaitingObjectState(Griffon.ObjectState.OBJECT_STATE waitingObjectState )
    {
        m_waitingObjectState = waitingObjectState;
    }

    public bool WaitEnd()
    {
        AICore.ObjectStateCtrl.RequestState( m_waitingObjectState );

        if (m_remainingTime == WaitInfinity)
        {
            return true;
        }

		m_remainingTime -= Time.deltaTime;

		// With time 0.5 and 0.2-second frames, the remaining time goes 0.3, 0.1 and then -0.1, so
		// the third update returns false.
		return m_remainingTime >= 0.0f;
	}

    public override void Dispose()
    {
        if (ActionEndCB != null)
        {
            ActionEndCB();
        }
    }

}
