/*
 * A melee mob AI that fights up close and, once a per-class escape time passes, switches to its
 * SLOT_03 skill and self-destruct sequence. UpdateImpl accumulates the elapsed time against a
 * limit of 10 seconds here, or 30 or 50 seconds in the two subclasses. The state moves 0 → 1 → 2 →
 * 3 and is written to private parameter 1 on each change, so Start can read it back. Once state 2
 * arms the bomb, OnActiveActionEnd detonates a single time.
 */
using UnityEngine;

public class MOB_200017103 : AIBase
{
    private const int ActStateIndex = 1;
    bool m_waitRequest = false;
    float m_countTime = 0;
    bool destructFrag = false;
    bool isBombingDone = false;
    bool m_escapeFlag = false;
    int m_ActState = 0;
    // コンストラクタ
    public MOB_200017103()
    {
    }
    // 開始時処理
    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(0.5f, 1);
        m_ActState = GetPrivateParam(ActStateIndex);
    }
    // 毎フレーム Update 処理
    protected override void Update()
    {
        UpdateImpl(10.0f);
    }
    protected override void OnActiveActionEnd()
    {
        if (destructFrag)
        {
            if (!isBombingDone)
            {
                // isBombingDone keeps OnBombing to one call even if more actions end after arming.
                OnBombing(this.battleData.ObjectID);
                isBombingDone = true;
            }
        }
        else
        {
            base.OnActiveActionEnd();
        }
    }
    protected void UpdateImpl(float escapeTime)
    {
        base.Update();
        m_countTime += Time.deltaTime;
        // The flag is raised only on a frame where it was false and more than escapeTime seconds
        // have passed since the first Update.
        m_escapeFlag = m_escapeFlag == false && m_countTime > escapeTime ? true : false;
    }
    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(Random.Range(1.5f, 1.0f));
            m_waitRequest = false;
            return;
        }

        // Escape is checked before the state switch but only from state 0, so states 1 to 3 run on
        // regardless of the timer.
        if (m_escapeFlag && m_ActState == 0)
        {
            SetActState(1);
            return;
        }

        switch (m_ActState)
        {
            case 0:
                // State 0 ranges: under 2.5 it uses SLOT_01, under 6.5 it approaches, otherwise it
                // waits 0.2 to 0.4 s; a target at 4.0 units, for example, is approached.
                if (TargetDistance < 2.5f)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                }
                else if (TargetDistance < 6.5)
                {
                    ActivateApproachAI(1.3f, UnityEngine.Random.Range(0.5f, 0.6f));
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.2f, 0.4f));
                }
                break;

            case 1:
                ActivateSkillAttackAI(AISKILL.SLOT_03);
                SetActState(2);
                break;

            case 2:
                SetActState(3);
                // Arming hides the DamageCollision child if found and sets destructFrag, which
                // changes how OnActiveActionEnd behaves.
                SetBombing();
                break;

            case 3:
                ActivateWaitAI(Random.Range(0.2f, 0.4f));
                break;
        }
    }
    private void SetBombing()
    {
        destructFrag = true;
        Transform dmgCollObj = this.transform.Find("DamageCollision");
        if (dmgCollObj != null)
        {
            dmgCollObj.gameObject.SetActive(false);
        }
    }
    private void SetActState(int state)
    {
        m_ActState = state;
        SetPrivateParam(ActStateIndex, m_ActState);
    }
    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(1.5f, 2.0f));
    }
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Hate from damage is a fixed 5 per hit.
        AddHate(attackerUID, 5);
    }
}

/// <summary>
/// Same AI with a 30 second escape time.
/// </summary>
public class MOB_200017104 : MOB_200017103
{
    protected override void Update()
    {
        UpdateImpl(30.0f);
    }
}
public class MOB_200017105 : MOB_200017103
{
    protected override void Update()
    {
        UpdateImpl(50.0f);
    }
}
