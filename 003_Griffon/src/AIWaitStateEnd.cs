/*
 * Runs only while the object's active state equals the state given to the constructor. It returns
 * false on the first update that finds any other state, including the very first update if that
 * state never started.
 */
using UnityEngine;

// 指定のステートが終了するまで待つ
public class AIWaitStateEnd : AIActionBase
{
    // 待ち対象のステート
    private Griffon.ObjectState.OBJECT_STATE waitState;


    public AIWaitStateEnd( Griffon.ObjectState.OBJECT_STATE _waitState )
    {
        waitState = _waitState;

        m_actionUpdate = this.Waiting;
    }

    public override AIACTION Type()
    {
        return AIACTION.WAITSTATEEND;
    }

    public bool Waiting()
    {
		// 待ち対象ステートに入ってなかったら終了
		if (AICore.ObjectStateCtrl.GetActiveState() != waitState) {
			return false;
		}

        return true;
    }
}
