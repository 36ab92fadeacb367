/*
 * Turns the AI object to face its target horizontally and then holds the normal-attack input down
 * until the target is lost or dies, re-turning whenever the target crosses to the other side. The
 * work is a chain of update steps that each install the next one through m_actionUpdate:
 * RotateTarget, then WaitRotate, then PressInputButton, then ObserveTarget, with
 * ReleaseInputButton ending the action by returning false. m_aiControlledInput records whether
 * this action pressed the button, so it releases only a press that it made itself.
 */
using Griffon.ObjectState;
using System;
using UnityEngine;
using Griffon;

/// <summary>
/// A攻撃をします
/// </summary>
public class AIInputButtonAttack : AIActionBase
{
	/// <summary>
	/// This is set only when this action turned the input on. If normal attack was already active,
	/// the flag stays false and the input is never released by this action.
	/// </summary>
	bool m_aiControlledInput;

    //---
    public AIInputButtonAttack()
    {
        Restart();
    }

    //---
    public override AIACTION Type()
    {
        return AIACTION.INPUTBUTTONATTACK;
    }

	//---
    public override void Restart()
    {
        m_actionUpdate = RotateTarget;
		// Restart begins the chain again and drops any press left from the previous run.
		ReleaseInputButton();
    }

    //------------------------------------------------
    private bool RotateTarget()
    {
        BattleData targetObject = GetTargetObject();
        if( targetObject == null ) { return false; }

        DIRECTION direction;
        if( IsTargetInOppositeDirection( targetObject, out direction ) )
        {
            // The MOVE state is requested before the rotation call is made.
            AICore.battleData.StateCtrl.RequestState( OBJECT_STATE.MOVE );
            AICore.ObjectStateCtrl.rotation( direction );
        }

		// 回転中もAボタンを押していたらAボタンを攻撃を解除する、回転後にボタンを押す
		ReleaseInputButton();

        m_actionUpdate = WaitRotate;

        return true;
    }

	//---
	public void Stop()
	{
        ReleaseInputButton();
		// After releasing now, the next update runs ReleaseInputButton again; that returns false
		// and ends the action.
		m_actionUpdate = ReleaseInputButton;
	}

    //------------------------------------------------
    private bool WaitRotate()
    {
        if( !AICore.ObjectStateCtrl.IsRotating() )
        {
            m_actionUpdate = PressInputButton;
        }

        return true;
    }

    //------------------------------------------------
    private bool PressInputButton()
    {
		InputControl inputControl = InputControl.GetInstance();

		// The button is pressed only when it is not already pressed, so this action does not take
		// over a press it did not make.
		if( !inputControl.IsNormalAttack() )
		{
			InputControl.GetInstance().NormalAttack( true );
			m_aiControlledInput = true;
		}

		m_actionUpdate = ObserveTarget;

        return true;
    }

    //------------------------------------------------
    private bool ObserveTarget()
    {
        BattleData targetObject = GetTargetObject();
        if( targetObject == null || targetObject.IsDead )
        {
            m_actionUpdate = ReleaseInputButton;
            return true;
        }

        DIRECTION direction;
        if( IsTargetInOppositeDirection( targetObject, out direction ) )
        {
            // When the target has changed sides, the chain goes back to turning; RotateTarget
            // releases the button before the turn.
            m_actionUpdate = RotateTarget;
        } 

        return true;
    }

    //------------------------------------------------
    private bool ReleaseInputButton()
    {
		if( m_aiControlledInput )
		{
			InputControl.GetInstance().NormalAttack( false );
			m_aiControlledInput = false;
		}
        // The return is always false, so installing this as the update step finishes the action.
        return false;
    }

    //------------------------------------------------
    // 方向転換が必要か？
    private bool IsTargetInOppositeDirection( BattleData targetObject, out DIRECTION newTargetDir )
    {
        Vector3 vec = targetObject.CachedTransform.position - AICore.battleData.CachedTransform.position;        
        // Only the x offset decides the facing, so a target straight ahead or behind in z alone
        // does not trigger a turn.
        newTargetDir = BattleData.VectorToDirection( vec.x );

        if( AICore.battleData.Direction != newTargetDir )
        {
            return true;
        }
        return false;
    }
}
