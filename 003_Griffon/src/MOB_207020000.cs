/*
 * Drives an enemy that alternates between a move phase and an attack phase. In the move phase it
 * circles its target at about m_circleDistance. In the attack phase it uses close-range skills.
 * EnemyAttack picks the first phase at random and then swaps phases once m_actionStep passes a
 * limit. Update watches the MOVE action and starts a fresh circle move in the opposite direction
 * when the enemy stays at the same x/z position for more than 60 frames. Collisions and damage set
 * m_avoidanceFrag and m_damageFrag, and EnemyAttack reads these two flags to decide when to use
 * the SLOT_04 reaction.
 */
using UnityEngine;
using GriffonData;


public class MOB_207020000 : AIBase
{

    bool				m_attacked		 =	false;
    bool				m_waitRequest;
    /// <summary>
    /// Set by the last controller hit: true for the MapHit layer, false for any other layer.
    /// EnemyAttack also sets it after the damage reaction and clears it when the move phase ends.
    /// </summary>
    bool				m_avoidanceFrag;
    /// <summary>
    /// Set by OnDamage and cleared once the close-range SLOT_04 reaction has been used.
    /// </summary>
    bool                m_damageFrag;
    /// <summary>
    /// Phase flags: both start false, and once EnemyAttack picks a phase, every later transition
    /// leaves exactly one of the two set.
    /// </summary>
    bool                m_attackFrag;
    bool                m_moveFrag;
    /// <summary>
    /// Actions taken in the current phase: the move phase ends after more than 18 whirl steps, and
    /// the attack phase after more than 5 attacks.
    /// </summary>
    int					m_actionStep;

    /// <summary>
    /// Count of consecutive MOVE frames in which x and z did not change.
    /// </summary>
    public short        m_waitCount =   0;
    /// <summary>
    /// Circle direction: when true, the circle angle is negated before AICircleMove is created.
    /// </summary>
    public bool         m_isInversion;
    /// <summary>
    /// Current angle around the target in degrees; -1 tells whirlAction to recompute it from the
    /// current position.
    /// </summary>
    public float        m_circleCount = -1;
    /// <summary>
    /// Circle radius; every circle move is issued 0.2 units inside it.
    /// </summary>
    public float        m_circleDistance = 3.0f;
    /// <summary>
    /// Position from the previous frame, used to detect that the enemy is stuck.
    /// </summary>
    public Vector3      m_oldVector = Vector3.zero;



    public override void Start()
    {

        base.Start();

        ChoiceTargetFunction = IsHatePeak;

        AddUpdateHateForRange(1.0f, 5);
    }

    public override void OnControllerColliderHit(ControllerColliderHit col)
    {
        // Each hit overwrites the flag, so only the most recent collision matters.
        if (col.gameObject.layer != LayerMask.NameToLayer("MapHit"))
        {
            m_avoidanceFrag = false;
        }
        else
        {
            m_avoidanceFrag = true;
        }
    }

    protected override void Update()
    {
        base.Update();

        if (IsExistHateTarget() == true)
        {
            if (m_nowAction == AIACTION.MOVE)
            {
                // Only x and z are compared, so a change in height alone still counts as being
                // stuck.
                if (m_oldVector.x == CachedTransform.position.x &&
                    m_oldVector.z == CachedTransform.position.z)
                {
                    m_waitCount++;
                    // The enemy must stay still for more than 60 consecutive Update calls before
                    // it tries a new circle.
                    if (m_waitCount > 60)
                    {
                        BattleData target = TargetObject;
                        if (target != null)
                        {

                            float subX = CachedTransform.position.x - target.CachedTransform.position.x;
                            float subZ = CachedTransform.position.z - target.CachedTransform.position.z;

                            // Atan2(subZ, subX) gives this enemy's angle around the target in
                            // -180..180 degrees; for example, an offset of (0, 3) gives 90.
                            m_circleCount = Mathf.Atan2(subZ, subX) * Mathf.Rad2Deg;

                            // The direction flips each time the enemy gets stuck, so the next
                            // circle goes the opposite way.
                            if(m_isInversion == false)
                            {
                                m_isInversion = true;
                            }
                            else
                            {
                                m_isInversion = false;
                            }

                            if(m_isInversion == true)
                            {
                                SetActiveAction(new AICircleMove(m_circleCount * -1.0f, m_circleDistance - 0.2f));
                            }
                            else
                            {
                                SetActiveAction(new AICircleMove(m_circleCount, m_circleDistance - 0.2f));
                            }


                            // Resetting the counter means another 60 still frames are needed
                            // before the next retry.
                            m_waitCount = 0;


                        }
                    }
                }
                else
                {
                    m_waitCount = 0;
                }

                // Stored on every MOVE frame so that the next comparison is against the previous
                // frame.
                m_oldVector = CachedTransform.position;

            }
        }
    }

    protected override void EnemyAttack()
    {

        if (m_attacked == true)
        {
            // m_attacked is true inside this branch, so waitTime becomes 2.5 and the wait is drawn
            // from 2.5 to 3.0 seconds.
            float waitTime = 1.0f;

            if (m_attacked == true)
            {
                waitTime += 1.5f;
            }

            ActivateWaitAI(Random.Range(waitTime, waitTime + 0.5f));

            m_attacked      = false;
            return;
        }
        else if (m_waitRequest == true)
        {
            // m_attacked is false in this branch, so waitTime stays 0.1 and the wait is 0.1–0.6
            // seconds.
            float waitTime = 0.1f;

            if (m_attacked == true)
            {
                waitTime += 0.1f;
            }

            ActivateWaitAI(Random.Range(waitTime, waitTime + 0.5f));

            m_waitRequest   = false;
            return;
        }
        else
        {

            // With no phase chosen yet, the phase is picked 50/50. Otherwise a 1–2 s wait is
            // activated, and the phase branch below then activates its own action in the same
            // call.
            if (m_attackFrag == false && m_moveFrag == false)
            {
                if (Random.Range(0, 100) < 50)
                {
                    m_attackFrag = true;
                }
                else
                {
                    m_moveFrag = true;
                }
            }
            else
            {
                ActivateWaitAI(Random.Range(1.0f, 2.0f));
            }

            if (m_moveFrag == true && m_attackFrag == false)
            {
                // The move phase ends after 19 whirl steps: the enemy switches to attack, drops
                // the avoidance flag, and asks for a wait on the next call.
                if (m_actionStep > 18)
                {
                    m_attackFrag = true;
                    m_moveFrag = false;
                    m_avoidanceFrag = false;

                    m_actionStep = 0;
                    ActivateWaitAI(Random.Range(0.2f, 0.5f));
                    m_waitRequest = true;
                }
                else if (TargetDistance < 5)
                {
                    whirlAction();
                    m_actionStep++;
                }
                else
                {
                    ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
                    m_waitRequest = true;
                }
            }
            else if (m_attackFrag == true && m_moveFrag == false)
            {
                // The attack phase ends after 6 counted attacks; the SLOT_04 damage reaction does
                // not add to the count.
                if (m_actionStep > 5)
                {
                    m_attackFrag = false;
                    m_moveFrag = true;

                    m_actionStep = 0;
                    ActivateWaitAI(Random.Range(0.2f, 0.5f));
                }
                else if (TargetDistance < 2)
                {
                    // After taking damage, SLOT_04 is used once. Setting avoidance blocks a repeat
                    // until a non-MapHit collision or the end of a move phase clears it.
                    if (m_avoidanceFrag == false && m_damageFrag == true)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_04);

                        m_damageFrag = false;
                        m_avoidanceFrag = true;
                    }
                    else
                    {
                        // Random.Range(0, 100) returns 0–99, so SLOT_01 is chosen 60% of the time
                        // and SLOT_04 40%.
                        if (Random.Range(0, 100) < 60)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_01);

                            m_actionStep++;

                            m_waitRequest = true;
                        }
                        else
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_04);

                            m_actionStep++;

                            m_waitRequest = true;
                        }
                    }
                }
                else
                {
                    ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
                    m_waitRequest = true;
                }
            }
            else
            {
                ActivateWaitAI(Random.Range(0.5f, 0.8f));
            }
        }
    }


    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }


    /// <summary>
    /// Approaches to m_circleDistance when farther away, otherwise issues one circle step. Each
    /// step moves the angle 10 degrees and wraps it, so 355 becomes 365 % 360 = 5.
    /// </summary>
    public void whirlAction()
    {

        if(TargetDistance > m_circleDistance)
        {
            // Random.Range(3.0f, 3.0f) returns 3.0. Resetting the angle to -1 forces it to be
            // recomputed once the enemy is back in range.
            ActivateApproachAI(m_circleDistance, Random.Range(3.0f, 3.0f));
            m_circleCount = -1;
        }
        else
        {
            if (m_circleCount < 0)
            {
                BattleData target = TargetObject;
                if (target != null)
                {

                    float subX = CachedTransform.position.x - target.CachedTransform.position.x;
                    float subZ = CachedTransform.position.z - target.CachedTransform.position.z;

                    m_circleCount = Mathf.Atan2(subZ, subX) * Mathf.Rad2Deg;

                    // The angle is normalized to 0..360 so it never collides with the -1 sentinel;
                    // for example, -90 becomes 270.
                    if(m_circleCount < 0)
                    {
                        m_circleCount += 360;
                    }
                }
            }

            // If there is no target, the angle stays -1 and no circle move is issued.
            if (m_circleCount >= 0)
            {
                if(m_isInversion == true)
                {
                    // Inversion circles with the negated angle, so 90 becomes -90.
                    SetActiveAction(new AICircleMove(m_circleCount * -1.0f, m_circleDistance - 0.2f));
                }
                else
                {
                    SetActiveAction(new AICircleMove(m_circleCount, m_circleDistance - 0.2f));
                }


                m_circleCount += 10;
                m_circleCount %= 360;
            }
        }
    }


    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
        // This flag feeds the close-range SLOT_04 reaction in EnemyAttack.
        m_damageFrag = true;
    }

}
