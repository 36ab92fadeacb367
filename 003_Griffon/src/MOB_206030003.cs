/*
 * Split-form AI. Once it has a hate target, it first uses a one-time appearance skill. After that
 * it uses SLOT_03 within 2 m, rests 0.6 to 0.8 s after it, approaches up to 7.5 m and waits beyond
 * that. Without a target it idles 0.2 to 0.3 s. Damage adds hate and may pass two further IDs to
 * OnDivision.
 */
using UnityEngine;
using GriffonData; 

public class MOB_206030003 : AIBase
{
    /// <summary>
    /// Set after SLOT_03. The next EnemyAttack call only waits and then clears it.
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

    protected void AppearanceActionImpl(AISKILL aiSkill)
    {
        ActivateSkillAttackAI(aiSkill);

        // This is the only place the flag is cleared. So AppearanceAction runs at most once per
        // instance, and only after a hate target exists.
        m_firstAction = false;
    }


    /// <summary>
    /// エネミーの攻撃に関するAIを作りこむ
    /// </summary>
    protected override void EnemyAttack()
    {

        if (m_waitRequest == true)
        {
            ActivateWaitAI(Random.Range(0.6f, 0.8f));

            m_waitRequest = false;

            return;
        }

        if (TargetDistance < 2f)
        {
            // Integer Random.Range excludes 100, so this is 21 chances in 100.
            if (Random.Range(0, 100) <= 20)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_03);

                m_waitRequest = true;
            }
            else
            {
                ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
            }

        }
        else if (TargetDistance < 7.5f)
        {

            // Between 2 and 7.5 m this form never attacks, it only approaches.
            ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
        }
        else
        {

            ActivateWaitAI(Random.Range(0.8f, 1f));
        }
    }
    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(0.2f, 0.3f));
    }


    // ダメージを受けた時
    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        const uint HP_80_DIVISION_IDs = 206030005;	// 見た目が変わる分裂
        const uint HP_20_DIVISION_IDs = 206030006;	// 見た目が変わる分裂

        OnDamageImpl(attackerUID, damage, skill, new uint[2] { HP_80_DIVISION_IDs, HP_20_DIVISION_IDs });
    }


    // ダメージを受けた時
    protected void OnDamageImpl(uint attackerUID, uint damage, SKILL_ACTION_DATA skill, uint[] IDs)
    {
        // ダメージ分攻撃対象のヘイト値を加算
        this.AddHate(attackerUID, (int)damage);

        // At a GetHpRateForAddDamage result of 80 or less, both IDs go to OnDivision with the
        // hit's skill.
        if (this.GetHpRateForAddDamage(damage) <= 80)
        {
            this.OnDivision(skill, IDs);
        }
    }

}
