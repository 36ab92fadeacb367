/*
 * A flanking AI. In state 0 it closes in and, within 8 units, uses SLOT_04 and dashes. In state 1
 * it side-steps in x while closing the z gap, then attacks once it is level with the target in z.
 * The state is saved to private parameter 0. OnControllerColliderHit stops the current action and,
 * at most once per m_collisionTimeout seconds, sets m_collided, which makes the next state 1
 * decision reverse the side-step; m_changeSide stops EnemyAttack from turning toward the target on
 * the call after a side-step.
 */
using UnityEngine;

public class MOB_200030000 : AIBase
{
    private const int ActStateIndex = 0;
    private const float ChangeSideDistance = 3.0f;
    bool m_waitRequest = false;
    private int m_actionState = 0;			// 現在の行動ステート
    private bool m_changeSide = false;
    /// <summary>
    /// Side-step direction in x: -1, 1, or 0 while none is chosen.
    /// </summary>
    private int m_X_direction = 0;
    private bool m_collided = false;
    /// <summary>
    /// Wall-clock time of the last counted collision; null until the first hit.
    /// </summary>
    private System.DateTime? m_collisionTime = null;
    private int m_collisionTimeout = 1;

    // コンストラクタ
    public MOB_200030000()
    {
    }
    // 開始時処理
    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1f, 5);
        m_actionState = GetPrivateParam(ActStateIndex);
    }
    protected override void EnemyAttack()
    {
        if (m_changeSide == false)
        {
            FaceEnemy();
        }

        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(0.1f, 0.15f));
            m_waitRequest = false;
            return;
        }

        Vector3 myPosition = GetMyPosition();
        switch (m_actionState)
        {
            // 攻撃のチャンス開始のための追跡
            case 0:
                if (TargetDistance < 8.0f)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_04);
                    SwitchMoveMode(MOVEMODE.DASH);
                    SetAction(1);
                }
                else
                {
                    ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                }
                break;

            // プレイヤーの後ろを回る
            case 1:

                if (m_collided == true)
                {
                    // After a counted collision the x direction flips, so 1 becomes -1 and the
                    // dash goes 3 units the other way, with a z component of -1 or 1 toward the
                    // target's z.
                    m_collided = false;
                    // 真後ろにいるときの横移動
                    m_X_direction = m_X_direction * -1;
                    float changeZDir = (myPosition.z - TargetObject.CachedTransform.position.z > 0) ? -1 : 1;
                    float distance = ChangeSideDistance * m_X_direction;
                    SwitchMoveMode(MOVEMODE.DASH);
                    ActivateMoveAI(new Vector3(distance, 0, changeZDir), myPosition, 1.0f);

                    return;
                }

                // Within 1 unit of the target's z the side-step is finished, so the direction is
                // cleared and a fresh one is picked next time.
                if (m_X_direction != 0 && Mathf.Abs(myPosition.z - TargetObject.CachedTransform.position.z) < 1.0f)
                {
                    m_X_direction = 0;
                }

                m_changeSide = false;
                // まだ位置を移動していなければ横移動を繰り返す
                if (Mathf.Abs(myPosition.z - TargetObject.CachedTransform.position.z) >= 1.0f)
                {
                    // A new direction points toward the target in x: at x 5 against the target's 2
                    // it is -1, and the move vector is (-3, 0, ±1).
                    if (m_X_direction == 0)
                        m_X_direction = (myPosition.x - TargetObject.CachedTransform.position.x > 0) ? -1 : 1;
                    // The 0.5 factor does not change the sign, so z is -1 when the mob's z is
                    // greater than the target's and 1 otherwise.
                    float changeZDir = (0.5f * (myPosition.z - TargetObject.CachedTransform.position.z) > 0) ? -1 : 1;
                    float distance = ChangeSideDistance * m_X_direction;
                    m_changeSide = true;
                    SwitchMoveMode(MOVEMODE.DASH);
                    ActivateMoveAI(new Vector3(distance, 0, changeZDir), myPosition, 1.0f);
                    return;
                }
                // 横移動が終了したら背後から攻撃
                else
                {
                    if (TargetDistance < 3.0f)
                    {
                        // When Probability(70) fails no skill starts here, but the wait flag still
                        // makes the next call pause 0.1 to 0.15 s.
                        if (Probability(70))
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_01);
                        }

                        m_waitRequest = true;
                    }
                    else if (TargetDistance < 5.5f)
                    {
                        // Each Probability is rolled only when the earlier ones fail; if all three
                        // fail, nothing starts and no wait is queued.
                        if (Probability(35))
                        {
                            ActivateWaitAI(0.2f);
                            m_waitRequest = true;
                            break;
                        }
                        else if (Probability(55))
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_03);
                            m_waitRequest = true;
                            break;
                        }else if (Probability(15))
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_02);
                            m_waitRequest = true;
                            break;
                        }                        
                    }
                    else if (TargetDistance < 8.0f)
                    {
                        if (Probability(50))
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_02);
                            m_waitRequest = true;
                        }
                        else
                        {
                            ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                            m_waitRequest = true;
                        }                            
                    }
                    else
                    {
                        ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                    }
                }

                break;
            default:
                break;
        }

        // Only reached through a break. In state 1 those breaks happen with the z gap already
        // under 1, so this alignment in effect applies to state 0 and other states.
        if (Mathf.Abs(myPosition.z - TargetObject.CachedTransform.position.z) >= 1.0f)
            ActivateAlignAxisZAI();
    }
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
    }
    private void SetAction(int state)
    {
        m_actionState = state;
        SetPrivateParam(ActStateIndex, m_actionState);
    }
    public override void OnControllerColliderHit(ControllerColliderHit col)
    {
        // The first collision seeds the time one timeout in the past so that it counts at once.
        if (!m_collisionTime.HasValue)
        {
            m_collisionTime = System.DateTime.Now.AddSeconds(-m_collisionTimeout);
        }

        var timeSpan = System.DateTime.Now.Subtract(m_collisionTime.Value);
        // Collisions within a second of the last counted one still stop the action but clear
        // m_collided, so only a hit at least a timeout apart triggers the direction flip.
        if (timeSpan.TotalSeconds >= m_collisionTimeout)
        {
            m_collided = true;
            m_collisionTime = System.DateTime.Now;
            this.StopActiveAction();
        }
        else
        {
            m_collided = false;
            this.StopActiveAction();
        }
    }
}
