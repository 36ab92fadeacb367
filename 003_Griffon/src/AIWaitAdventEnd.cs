/*
 * Waits for the ADVENT (entrance) state to finish. The first update picks a path. If ADVENT is
 * already active, it waits in Waiting until another state takes over. If no state is active,
 * WaitingAdventStart gives ADVENT 0.2 seconds to begin. Any other state returns false at once.
 */
using UnityEngine;

// 登場演出の終了を待つ
public class AIWaitAdventEnd : AIActionBase
{
    private const float NoneStateWaitTime = 0.2f; //Stateが変わるまでのWaitTime

    private float waitTime = 0f;

    public AIWaitAdventEnd()
    {
        m_actionUpdate = this.SelectWaitFunction;
    }

    public override AIACTION Type()
    {
        return AIACTION.WAITADVENTEND;
    }

    public bool SelectWaitFunction()
    {
        Griffon.ObjectState.OBJECT_STATE state = AICore.ObjectStateCtrl.GetActiveState();

        if(state == Griffon.ObjectState.OBJECT_STATE.ADVENT)
        {
            m_actionUpdate = this.Waiting;
        }
        //何もなければ・・・
        else if (state == Griffon.ObjectState.OBJECT_STATE.NONE)
        {
            m_actionUpdate = this.WaitingAdventStart;
            // The countdown starts from here, so ADVENT has to appear within 0.2 seconds of the
            // first update.
            waitTime = NoneStateWaitTime;
        }
        else
        {
            return false;
        }

        return true;
    }

    public bool WaitingAdventStart()
    {
        if (AICore.ObjectStateCtrl.GetActiveState() != Griffon.ObjectState.OBJECT_STATE.NONE)
        {
            m_actionUpdate = this.Waiting;
        }

        // The countdown still runs on the update that sees the state change. If the time has just
        // run out, that update returns false even though Waiting was selected.
        waitTime -= Time.deltaTime;

        if(waitTime < 0)
        {
            return false;
        }

        return true;
    }

    public bool Waiting()
    {
        if(AICore.ObjectStateCtrl.GetActiveState() != Griffon.ObjectState.OBJECT_STATE.ADVENT)
        {
            return false;
        }
        return true;
    }
}
