/*
 * A self-destructing mob AI. It keeps away from its target until a per-class escape time passes,
 * then uses its SLOT_03 skill, arms itself and detonates on the next action end. The act state
 * lives in m_ActState, and SetActState mirrors it into private parameter 1 so that Start can read
 * it back. Update drives the timer through UpdateImpl, which uses 10 seconds here and 25 or 15
 * seconds in the two subclasses.
 */
using UnityEngine;

public class MOB_200017100 : AIBase
{
    private const int ActStateIndex = 1;
    bool m_waitRequest = false;
    float m_countTime = 0;
    bool destructFrag = false;
    bool isBombingDone = false;
    bool m_escapeFlag = false;
    /// <summary>
    /// Act state: 0 keeps away, 1 uses SLOT_03, 2 arms the bomb, 3 only waits; SetActState calls
    /// here only move it forward.
    /// </summary>
    int m_ActState = 0;
    // コンストラクタ
    public MOB_200017100()
    {
    }
    // 開始時処理
    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(0.5f, 1);
        // Reads back the state that SetActState stores under the same index.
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
                // Once armed, only the first action end calls OnBombing with this mob's own ID;
                // later ends skip both OnBombing and the base handler.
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
        // Elapsed time accumulates from the first Update, and the flag becomes true only on a
        // frame where it was false and the total exceeds escapeTime, which is 10 s for this class.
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

        // Escape only interrupts state 0, so once the bomb sequence has started the timer no
        // longer matters.
        if (m_escapeFlag && m_ActState == 0)
        {
            SetActState(1);
            m_waitRequest = false;
            return;
        }

        switch (m_ActState)
        {
            case 0:
                if (TargetDistance < 7.5f)
                {
                    // A target closer than 7.5 makes the mob back off with KeepRange while
                    // dashing; a farther one gets a short wait, walking mode and a hate reset.
                    ActivateKeepRangeAI(6.0f, 0.5f, true, UnityEngine.Random.Range(1.5f, 2.0f));
                    SwitchMoveMode(MOVEMODE.DASH);
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.2f, 0.4f));
                    SwitchMoveMode(MOVEMODE.MOVE);
                    ResetHate();
                }
                break;

            case 1:
                ActivateSkillAttackAI(AISKILL.SLOT_03);
                SetActState(2);
                break;

            case 2:
                SetActState(3);
                // The state is saved as 3 before arming, so later EnemyAttack calls only wait
                // while OnActiveActionEnd handles the detonation.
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
        // The DamageCollision child is disabled when it exists, and a missing child is skipped;
        // destructFrag is raised either way.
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
        // Every hit adds a flat 5 hate to the attacker, whatever the damage.
        AddHate(attackerUID, 5);
    }
}
/// <summary>
/// Same AI with a 25 second escape time.
/// </summary>
public class MOB_200017101 : MOB_200017100
{
    protected override void Update()
    {
        UpdateImpl(25.0f);
    }
}
public class MOB_200017102 : MOB_200017100
{
    protected override void Update()
    {
        UpdateImpl(15.0f);
    }
}
