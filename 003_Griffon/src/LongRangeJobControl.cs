/*
 * Runs a rapid-fire job in which holding the normal button fires repeated shots paced by a small
 * state machine. Holding enters the RAPID state and locks the facing. nowRapidState goes from
 * STANDBY to START_WAIT, then after 0.25 s to ATTACK_POSSIBLE, then fires and enters END_WAIT.
 * After another 0.25 s it returns to STANDBY, and the next held frame starts a new cycle.
 * Releasing keeps rapid mode for 0.5 s before falling back to idle, and a skill press restarts the
 * cycle.
 */
using UnityEngine;
using GriffonData;
using Game.UserInput;
using Griffon;
using Solleren.Griffon.Network;

public class LongRangeJobControl : JobControlBase
{
    private const float c_rigidityStartWait = 0.25f;             //硬直開始待ち
    private const float c_rigidityEndWait = 0.25f;               //硬直終了待ち
    private float m_rigidityTime;
    private RAPID_STATE nowRapidState = RAPID_STATE.STANDBY;                    //連射状態

    /// <summary>
    /// Seconds of grace after the normal button is let go. It is refilled to 0.5 on every held
    /// frame, and while it is positive the normal-action fallback is skipped.
    /// </summary>
    private float cancelRapidModeWaitTime;

    private bool isRapidmodeCancelWaiting
    {
        get
        {
            return cancelRapidModeWaitTime > 0.0f;
        }
    }

    /// <summary>
    /// キャンセル連射モードを所定の時間待つ
    /// </summary>
    private void UpdateRapidModeCancelTime()
    {
        if ( 0 < cancelRapidModeWaitTime )
        {
            cancelRapidModeWaitTime -= Time.smoothDeltaTime;

            // Reaching zero requests IDLE only once, because the countdown stops as soon as the
            // value is no longer positive.
            if ( cancelRapidModeWaitTime <= 0 )
            {
                //歩きに変更
                m_stateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.IDLE);
            }
        }
    }

    // 連射状態
    private enum RAPID_STATE
    {
        STANDBY,          // 待機
        START_WAIT,       // 硬直開始待ち
        ATTACK_POSSIBLE,  // 攻撃可能
        END_WAIT,          // 硬直終了待ち
    }

    private const float CancelRapidModeDelayTime = 0.5f;

    public LongRangeJobControl()
        : base()
    {
    }

    public override void OnUpdate( GameObject gameObject )
    {
        UpdatePressedSkillAttackCancel();
        if ( ( GetPushButton() & ACTION_BUTTON.SKILL_MASK ) != 0 ) //スキル限定
        {
            FireSkill();
            // After a skill the facing lock is released and the cycle restarts from START_WAIT, so
            // the next shot waits 0.25 s.
            m_stateCtrl.IsFixedObjectDirectionForControl = false;
            m_rigidityTime = 0.0f;
            nowRapidState = RAPID_STATE.START_WAIT;
            SaveInput();
            return;
        }
        else if ( ( GetPressButton() & ACTION_BUTTON.NORMAL ) != 0 )
        {
            //回頭中ではない
            if( !m_stateCtrl.IsRotating() || m_stateCtrl.IsLockRotate )
            {
                //向きを操作方向に固定
                if ( !m_stateCtrl.IsFixedObjectDirectionForControl )
                {
                    // The facing is taken from the x component of the current move vector once per
                    // hold and is kept until the lock is cleared.
                    m_stateCtrl.LockedDirection = BattleData.VectorToDirection(m_stateCtrl.MoveVector.x);
                    // 向きを固定化
                    m_stateCtrl.IsFixedObjectDirectionForControl = true;
                }

                //連射態勢へ
                m_stateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.RAPID);

                //LongRangeJONControlが立ち上がってから初めて発射するまでの遷移はここで行う
                if ( nowRapidState == RAPID_STATE.STANDBY )
                {
                    nowRapidState = RAPID_STATE.START_WAIT;
                    m_rigidityTime = 0f;
                }

                //硬直終了
                else if (nowRapidState == RAPID_STATE.ATTACK_POSSIBLE && m_stateCtrl.GetActiveState() == Griffon.ObjectState.OBJECT_STATE.RAPID)
                {
                    // A shot fires only once the start wait has passed and the state controller
                    // has actually entered RAPID.
                    FileNormalAttack();
                }

                cancelRapidModeWaitTime = LongRangeJobControl.CancelRapidModeDelayTime;
            }
        }
        // ただし、硬直中だったら待機状態へは行かない
        else if( m_stateCtrl.GetActiveState() == Griffon.ObjectState.OBJECT_STATE.RAPID && nowRapidState == RAPID_STATE.START_WAIT )
        {
            // A tap released before the start wait ends still fires one shot, so short presses are
            // not lost.
            FileNormalAttack();
        }
        else if ( isRapidmodeCancelWaiting == false )
        {
            m_stateCtrl.RequestNormalAction();
            m_stateCtrl.IsFixedObjectDirectionForControl = false;
        }

        // SaveInput and the timers run on every frame that does not press a skill. Skill frames
        // return earlier.
        SaveInput();

        //キャンセル連射モードをまちます
        UpdateRapidModeCancelTime();
        //硬直を更新
        UpdateRigidity();

        base.OnUpdate( gameObject );
    }

    public void FileNormalAttack()
    {
        // HPが規定値を下回っていたら、狙撃の方のスキルを使用.
        bool beLessThan = false;
        if(
            (battleData.ExNormalSkillParam != null) &&
            (battleData.ExNormalSkillParam.prefixGroup == PREFIX_GROUP.GROUP29_1) )
        {
            // Sniping slot 5 is used only with the GROUP29_1 prefix and when current HP percentage is
            // below the effect value.
            beLessThan = (battleData.PercentageHP < (int)battleData.ExNormalSkillParam.effectValue);
        }

        BattleSkillParam bsp = battleData.GetSkill((uint)(beLessThan ? 5 : 0));
        AttackParameter atkParam = new AttackParameter( bsp.GetSkillData(), SkillSelfConditionController.MakeSelfCondition( battleData, bsp.GetSkillData() ) );
        // The shot is fired directly through a SkillAction rather than through a state request on
        // m_stateCtrl.
        Griffon.ObjectState.SkillAction skillAction = Griffon.ObjectState.SkillAction.CreateSkillAction(battleData, atkParam );
        skillAction.FireSkillAction();

        //発射完了
        nowRapidState = RAPID_STATE.END_WAIT;
        // The END_WAIT timer counts from this shot.
        m_rigidityTime = 0.0f;
    }

    /// <summary>
    /// 硬直を終了させる
    /// </summary>
    private void UpdateRigidity()
    {
        //硬直開始を待ち場合
        if ( nowRapidState == RAPID_STATE.START_WAIT )
        {
            // Both waits use Time.smoothDeltaTime, so they follow Unity's smoothed frame time
            // rather than the exact frame time.
            m_rigidityTime += Time.smoothDeltaTime;
            if ( m_rigidityTime >= LongRangeJobControl.c_rigidityStartWait )
            {
                m_rigidityTime = 0;
                nowRapidState = RAPID_STATE.ATTACK_POSSIBLE;
            }
        }
        //硬直終了待ち場合
        else if(nowRapidState == RAPID_STATE.END_WAIT )
        {
            m_rigidityTime += Time.smoothDeltaTime;
            if (m_rigidityTime >= LongRangeJobControl.c_rigidityEndWait)
            {
                m_rigidityTime = 0;
                nowRapidState = RAPID_STATE.STANDBY;
            }
        }
    }
}
