/*
 * Drives a soldier NPC that targets the nearest mob or player and fights with two skill slots.
 * OnActiveActionEnd picks the next action and then records the position, which the next call
 * compares against to tell whether the soldier moved. Two flags, attack and connection, are kept
 * as bits 0 and 1 of private parameter 0 and restored in Start. A set connection flag makes the
 * next attack call use a skill and then clear the flag.
 */
using UnityEngine;

public class NPC_Soldier : AIBase
{
    private bool m_waitRequest = false;

    // 距離情報
    const int StateIndex = 0;
    /// <summary>
    /// These are bit positions within the StateIndex parameter, so StateIndex and AttackStateIndex
    /// both being 0 refer to different things.
    /// </summary>
    const int AttackStateIndex = 0;
    const int ConnectionStateIndex = 1;
    private bool m_attackFlag = false;
    private bool m_connectionFlag = false;
    private Vector3 m_lastPos;


    public override void Start()
    {
        base.Start();

        //ヘイト決定関数をセット。
        ChoiceTargetFunction = IsNearestMobOrPlayer;

        // 0.5秒間隔で0m 〜 5mの間で1上げる
        AddNpcUpdateHateForRange(0.5f, 1);

        bool attackFlag = GetPrivateParamForBit(StateIndex, AttackStateIndex);
        bool connectionFlag = GetPrivateParamForBit(StateIndex, ConnectionStateIndex);
        m_attackFlag =  attackFlag;
        m_connectionFlag =  connectionFlag;
    }

    protected override void OnActiveActionEnd()
    {
        if (TargetObject != null)
        {
            EnemyAttack();
        }
        else
        {
            EnemyStandby();
        }

        // Recorded after the action is chosen, so AttackMob measures how far the soldier moved
        // during the action that just ended.
        m_lastPos = CachedTransform.position;
    }

    protected override void EnemyAttack()
    {
        // もし接続フラグが折っていたら前の行動で沼った。
        if (m_connectionFlag)
        {
            Destructive_object();
            return;
        }

        // Set after a close-range attack or repositioning, so each such action is followed by a
        // 1-second wait.
        if (m_waitRequest)
        {
            ActivateWaitAI(1.0f);
            m_waitRequest = false;
            return;
        }

        if (TargetObject.IsPlayer)
        {
            AttackPlayer();
        }
        else
        {
            AttackMob();
        }
    }
    

    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }

    private void Destructive_object()
    {
        // 壊せ
        AttackSkill();
        SetConnectionState(false);
        SetAttackState(true);
    }

    private void AttackPlayer()
    {
        // Within 3 units of a player the soldier only waits. Farther away it starts a keep-range
        // move and clears the attack flag.
        if (TargetDistance < 3.0f)
        {
            ActivateWaitAI(Random.Range(0.8f, 1.0f));
        }
        else
        {
            ActivateKeepRangeAI(3.0f, 1.5f, false, Random.Range(0.1f, 0.5f));
            SetAttackState(false);
        }
    }

    /// <summary>
    /// When far from a mob and not attacking, the soldier counts as stuck if its squared movement
    /// since the last action end is below 0.2 × 0.2 = 0.04, that is, less than 0.2 units. It then
    /// waits 0.2 s and sets the connection flag, so the next attack call uses a skill. Otherwise it
    /// follows with a keep-range move.
    /// </summary>
    private void AttackMob()
    {
        // Close to a mob, the soldier attacks only when the absolute z offset to the target is
        // under 1.5; otherwise it circles with a longer keep-range move. Either way a 1-second
        // wait follows.
        if (TargetDistance < 3.0f)
        {
            // 近距離で攻撃
            if (GetAbsTargetVector().z < 1.5f)
            {
                // Z軸と水平になったので攻撃開始
                AttackSkill();
                m_waitRequest = true;
                SetAttackState(true);
            }
            else
            {
                // もー少し回り込み攻撃
                ActivateKeepRangeAI(2.5f, 1.0f, false, Random.Range(1.5f, 2.0f));
                m_waitRequest = true;
            }
        }
        else
        {
            // 遠距離で追従
            float moveDistance = (m_lastPos - CachedTransform.position).sqrMagnitude;

            // 攻撃状態でなく、動いてない場合 壊せオブジェクトがない可能性がある
            if (!m_attackFlag && moveDistance < 0.2f * 0.2f)
            {
                // この状態で一定時間たったら壊す
                ActivateWaitAI(0.2f);
                // 沼ったらspeedを抑える
                SetConnectionState(true);
            }
            else
            {
                ActivateKeepRangeAI(2.5f, 1.0f, false, Random.Range(0.5f, 1.0f));
            }
            // After a close attack the flag is still set, so the first far call skips the stuck
            // check; this line then clears the flag.
            SetAttackState(false);
        }
    }

    public void AttackSkill()
    {
        ActivateSkillAttackAI((Probability(50) ? AISKILL.SLOT_01 : AISKILL.SLOT_02));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, 1);
    }

    /// <summary>
    /// Each setter writes both the field and the saved bit, keeping the two equal.
    /// </summary>
    private void SetAttackState(bool attackState)
    {
        m_attackFlag = attackState;
        SetPrivateParamForBit(StateIndex, AttackStateIndex, m_attackFlag);
    }

    private void SetConnectionState(bool connectionState)
    {
        m_connectionFlag = connectionState;
        SetPrivateParamForBit(StateIndex, ConnectionStateIndex, m_connectionFlag);
    }
}
