/*
 * Runs a split form's AI from OnActiveActionEnd. With a hate target, its first turn is a one-time
 * appearance skill and later turns go to EnemyAttack. Without one it idles briefly.
 * EnemyAttackImpl picks by distance and uses m_waitRequest to rest after each skill. The caller
 * sets the rest range so that a subclass can change it. Damage adds hate and may pass two further
 * IDs to OnDivision.
 */
using UnityEngine;
using GriffonData;

public class MOB_206030041 : AIBase
{
    /// <summary>
    /// Set after each skill. The next EnemyAttackImpl call spends its turn waiting and clears it.
    /// </summary>
    bool m_waitRequest;
	
	// 出現行動を行ったか
    bool m_firstAction = true;
    
    
	public override void Start()
	{
		base.Start();

        // ヘイト値ベースでターゲットを選択する関数を設定
        ChoiceTargetFunction = this.IsHatePeak;

        // 周囲1ｍのユニットを対象に 3秒間ヘイト値を加算し続ける
        AddUpdateHateForRange(1, 3);

	}
	

    /// <summary>
    /// Runs whenever the current action ends. The appearance skill waits for a hate target, so
    /// standby can repeat many times first.
    /// </summary>
    protected override void OnActiveActionEnd()
    {
        if (this.IsExistHateTarget() == true)
        {
            if (m_firstAction == false)
            {
                EnemyAttack();
            }
            else
            {
                AppearanceAction();
            }
        }
        else
        {
            EnemyStandby();
        }
    }



    /// <summary>
    /// 出現時の行動
    /// </summary>
    public virtual void AppearanceAction()
    {
        AppearanceActionImpl(AISKILL.SLOT_05);
    }

    /// <summary>
    /// Clearing m_firstAction here is the only thing that moves later turns to EnemyAttack.
    /// Overrides pass a different slot.
    /// </summary>
    protected void AppearanceActionImpl(AISKILL aiSkill)
    {
        ActivateSkillAttackAI(aiSkill);

        m_firstAction = false;
    }


    protected override void EnemyAttack()
    {
        EnemyAttackImpl(1.2f, 2f);
    }


    /// <summary>
    /// Example with 1.2 and 2: the turn after any skill waits 1.2 to 2 s and does nothing else, and
    /// the turn after that decides again.
    /// </summary>
    protected void EnemyAttackImpl(float minWaittime, float maxWaitTime)
    {
        if (m_waitRequest == true)
        {
            ActivateWaitAI(Random.Range(minWaittime, maxWaitTime));

            m_waitRequest = false;

            return;
        }

        if (TargetDistance < 2f)
        {
            // Integer Random.Range excludes 100, so 0 to 20 is 21 chances in 100.
            if (Random.Range(0, 100) <= 20)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_02);

                m_waitRequest = true;
            }
            else
            {
                ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
            }
        }
        else if (TargetDistance < 3.5f)
        {
            // From 2 m up to 3.5 m, either branch uses SLOT_03 and asks for a rest.
            if (Random.Range(0, 100) <= 50)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_03);

                m_waitRequest = true;
            }
            else
            {
                ActivateSkillAttackAI(AISKILL.SLOT_03);

                m_waitRequest = true;
            }
        }
        else if (TargetDistance < 7.5f)
        {
            ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
        }
        else
        {
            ActivateWaitAI(Random.Range(0.8f, 1f));
        }
    }

    protected override void EnemyStandby()
    {
        // The short 0.2 to 0.3 s wait makes OnActiveActionEnd look for a hate target again soon.
        ActivateWaitAI(Random.Range(0.2f, 0.3f));
    }


    // ダメージを受けた時
    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        const uint HP_80_DIVISION_IDs = 206030043;	// 見た目が変わる分裂
        const uint HP_20_DIVISION_IDs = 206030044;	// 見た目が変わる分裂

        OnDamageImpl(attackerUID, damage, skill, new uint[2] { HP_80_DIVISION_IDs, HP_20_DIVISION_IDs });
    }


    // ダメージを受けた時
    protected void OnDamageImpl(uint attackerUID, uint damage, SKILL_ACTION_DATA skill, uint[] IDs)
    {
        // ダメージ分攻撃対象のヘイト値を加算
        this.AddHate(attackerUID, (int)damage);

        // GetHpRateForAddDamage gets this hit's damage. At 80 or less, both IDs go to OnDivision
        // with the hit's skill.
        if (this.GetHpRateForAddDamage(damage) <= 80)
        {
            this.OnDivision(skill, IDs);
        }
    }

}
