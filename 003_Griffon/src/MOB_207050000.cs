/*
 * Runs a ground/flight boss. Damage counts down m_toFlyUpDamage, a threshold set from the current
 * HP band. When the threshold runs out, a flight request is made, and SwitchFlyMode applies it at
 * the next action end. Flight lasts m_restFlyTime seconds; landing recomputes both values from HP.
 * On the ground, fatigue and the combo count choose between resting, dodging and range-based
 * attacks.
 */
using UnityEngine;
using GriffonData;


public class MOB_207050000 : AIBase
{

    /// <summary>
    /// Damage still allowed before flight is requested; flight is requested once it drops below
    /// zero.
    /// </summary>
    int					m_toFlyUpDamage;
    /// <summary>
    /// Seconds of flight left, counted down by UpdateFly.
    /// </summary>
    float               m_restFlyTime;
    /// <summary>
    /// Requested mode; SwitchFlyMode applies it to m_isFlyMode when the two differ.
    /// </summary>
    bool                m_reqFlyMode;
    bool                m_isFlyMode;
    bool                m_reqSpAtk;

    /// <summary>
    /// Attacks since the last dodge or rest; each one adds 10 effective fatigue and 30 points of
    /// dodge chance.
    /// </summary>
    int                 m_comboAtkCount;

    bool                m_isActed;
    bool                m_reqWait;

    /// <summary>
    /// Grows by 20 or 30 per attack, drops by 5 per retreat and by 10 per second of rest.
    /// </summary>
    int                 m_fatigue;


    /// <summary>
    /// The values 0..2 index the per-band tables in EnemyAttack.
    /// </summary>
    enum HP_STATUS
    {
        HP_HI = 0,
        HP_MDL,
        HP_LOW,
    }



    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;

        SetFlyUpStatus();

        AddUpdateHateForRange(2.0f, 5);
    }


    protected override void Update()
    {
        base.Update();

        if (m_isFlyMode)
        {
            UpdateFly();
        }
    }

    protected override void OnActiveActionEnd()
    {

        // A pending mode change is handled instead of the base end-of-action logic.
        if (SwitchFlyMode())
        {
            return;
        }

        base.OnActiveActionEnd();
    }

    protected override void EnemyAttack()
    {
        HP_STATUS hpStatus = GetHpStatus();



        if (m_isFlyMode == true)
        {
            // In flight every distance band uses SLOT_01; the band limits are re-rolled on each
            // call.
            float ATTTACK_01_RANGE = Random.Range(3.0f, 5.0f);
            float ATTTACK_03_RANGE = Random.Range(8.0f, 10.0f);

            // 対象との距離を計算
            if (TargetDistance < ATTTACK_01_RANGE)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
            }
            else if (TargetDistance < ATTTACK_03_RANGE)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
            }
            else
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
            }
        }
        else
        {

            if (m_reqSpAtk == true)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_05);
                m_reqSpAtk = false;
                return;
            }


            if (m_isActed == true)
            {
                // Lower HP allows a longer maximum wait: 1.0, 1.5 or 2.0 s for the high, middle
                // and low bands.
                float[] WAIT_MAX_TIME = { 1.0f, 1.5f, 2.0f };
                ActivateWaitAI(Random.Range(0.5f, WAIT_MAX_TIME[(int)hpStatus]));

                m_isActed = false;
                return;
            }

            if (m_reqWait || m_isActed == true)
            {
                ActivateWaitAI(0.5f);

                m_reqWait = false;
                return;
            }


            // Example: fatigue 70 with combo 4 gives 110, which is over 100, so the enemy retreats
            // or rests.
            int fat = m_fatigue + m_comboAtkCount * 10;

            if (100 < fat)
            {
                if (TargetDistance < 5)
                {
                    // It retreats to 6–7 units and lowers fatigue by 5; reqWait adds a 0.5 s wait
                    // on the next call.
                    ActivateKeepRangeAI(Random.Range(6.0f, 7.0f), Random.Range(2.0f, 3.0f), true, Random.Range(1.0f, 2.0f));
                    m_fatigue -= 5;
                    m_reqWait = true;
                }
                else
                {
                    float waitTime = Random.Range(4.0f, 7.0f);
                    ActivateWaitAI(waitTime);
                    // Resting reduces fatigue by 10 per second waited; for example, 5.3 s takes
                    // off 53.
                    m_fatigue -= (int)(waitTime * 10);
                }

                m_comboAtkCount = 0;
                return;
            }


            int[] mv = { 30, 40, 50 };
            // Dodge threshold example: middle HP with combo 1 gives 40 + 30 = 70. Since the roll
            // is 0–99 and the test is <=, rolls 0–70 dodge (71%).
            int rng = mv[(int)hpStatus] + m_comboAtkCount * 30;

            // Set before the dodge roll so that a dodge is also followed by the post-action wait.
            m_isActed = true;

            // 攻撃回避動作の成功率
            if (Random.Range(0, 100) <= rng)
            {
                ActivateKeepRangeAI(Random.Range(4.0f, 4.5f), Random.Range(1.0f, 1.0f), false, Random.Range(1.0f, 2.0f));

                m_comboAtkCount = 0;
                return;
            }

            float ATT_RANGE_01  = Random.Range(4.0f, 5.0f);
            float ATT_RANGE_02  = Random.Range(8.0f, 10.0f);

            if (TargetDistance < ATT_RANGE_01)
            {
                int[] PROBABILITY = { 30, 40, 50 };

                // Both outcomes use SLOT_01; they differ only in how much fatigue they add.
                if (Random.Range(0, 100) <= PROBABILITY[(int)hpStatus])
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    m_fatigue += 30;
                }
                else
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    m_fatigue += 20;
                }
            }
            else if (TargetDistance < ATT_RANGE_02)
            {
                int[] PROBABILITY = { 30, 40, 50 };

                if (Random.Range(0, 100) <= PROBABILITY[(int)hpStatus])
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_03);
                    m_fatigue += 30;
                }
                else
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_04);
                    m_fatigue += 20;
                }
            }
            else
            {
                // Beyond the 8–10 band the boss always uses SLOT_03.
                ActivateSkillAttackAI(AISKILL.SLOT_03);
                m_fatigue += 30;
            }

            m_comboAtkCount++;
            m_isActed = true;
        }
    }

    protected override void EnemyStandby()
    {
        if (m_isFlyMode == true)
        {
            ActivateWaitAI(Random.Range(0.8f, 1.0f));
        }
        else
        {
            ActivateWaitAI(Random.Range(0.8f, 1.0f));
        }
    }


    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);

        // The damage is cast to int and subtracted, so hits while already flying keep lowering the
        // threshold.
        m_toFlyUpDamage -= (int)damage;
        if (m_toFlyUpDamage < 0)
        {
            m_reqFlyMode = true;
        }
    }


    private HP_STATUS GetHpStatus()
    {
        int max = GetMaxHP();
        int now = GetHP();

        // Ratio of current to maximum HP; for example, 500 / 1000 = 0.5 falls in HP_MDL.
        float per = (float)now / max;

        if (per < 0.2f)
        {
            return HP_STATUS.HP_LOW;
        }
        else if (per < 0.6f)
        {
            return HP_STATUS.HP_MDL;
        }

        return HP_STATUS.HP_HI;
    }

    private void SetFlyUpStatus()
    {
        HP_STATUS hpStatus = GetHpStatus();
        int maxHp = GetMaxHP();

        // Lower HP gives a smaller threshold and a shorter flight: 30%/12 s, 10%/10 s, or 5%/8 s.
        switch (hpStatus)
        {
            case HP_STATUS.HP_HI:
                m_toFlyUpDamage = (int)(maxHp * 0.3f);
                m_restFlyTime = 12;
                break;
            case HP_STATUS.HP_MDL:
                m_toFlyUpDamage = (int)(maxHp * 0.1f);
                m_restFlyTime = 10;
                break;
            case HP_STATUS.HP_LOW:
                m_toFlyUpDamage = (int)(maxHp * 0.05f);
                m_restFlyTime = 8;
                break;
        }

    }

    private bool SwitchFlyMode()
    {
        // Returns true only when it changed the mode, which tells OnActiveActionEnd to skip the
        // base handling.
        if (m_reqFlyMode != m_isFlyMode)
        {
            if (m_reqFlyMode)
            {
                FlyUp();
            }
            else
            {
                Landing();
            }

            m_isFlyMode = m_reqFlyMode;

            return true;
        }

        return false;
    }

    private void UpdateFly()
    {
        m_restFlyTime -= Time.deltaTime;

        if (0 < m_restFlyTime)
        {
            return;
        }

        // This only clears the request; the actual landing happens at the next action end through
        // SwitchFlyMode.
        m_reqFlyMode = false;
    }

    private void FlyUp()
    {
        m_isFlyMode = true;
    }

    private void Landing()
    {
        m_isFlyMode = false;
        // Re-arms the flight threshold and duration from the HP band at landing time.
        SetFlyUpStatus();
    }
}
