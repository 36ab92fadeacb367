/*
 * Chooses this monster's combat actions. Start sets hate-based target choice and a 2 m hate aura.
 * EnemyAttack picks one action per call from distance and two flags: m_firstStep allows only a
 * single SLOT_01 opener before other skills, and m_waitRequest adds a pause after each later
 * skill. EnemyStandby wanders near the current spot. OnDamage adds hate and may pass two split IDs
 * to OnDivision.
 */
using UnityEngine;
using GriffonData;

public class MOB_206030060 : AIBase
{
    /// <summary>
    /// Set after every skill chosen once m_firstStep is true. The next call only waits 1 to 1.5 s
    /// and clears it, so two skills never run back to back.
    /// </summary>
    bool m_waitRequest;

    /// <summary>
    /// False until the SLOT_01 opener is used within 2.5 m. Nothing in this class resets it, and
    /// the opener asks for no pause.
    /// </summary>
    bool m_firstStep;



	public override void Start()
	{
		base.Start();

        // ヘイト値ベースでターゲットを選択する関数を設定
        ChoiceTargetFunction = this.IsHatePeak;

        // 周囲2ｍのユニットを対象に 3秒間ヘイト値を加算し続ける
        AddUpdateHateForRange(2, 3);



	}


    protected override void EnemyAttack()
    {
        if (m_waitRequest == true)
        {
            ActivateWaitAI(Random.Range(1f, 1.5f));
            
            m_waitRequest = false;
            return;
        }
        if (m_firstStep == false)
        {
            if (TargetDistance < 2.5f)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
                m_firstStep = true;
            }
            else
            {
                ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
            }
        }
        else
        {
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
                // There are two separate rolls. SLOT_04 has an 11% chance, SLOT_01 has 89% × 11% ≈
                // 9.8%, and the remaining ≈79% approaches.
                if (Random.Range(0, 100) <= 10)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_04);
                    m_waitRequest = true;
                }
                else if (Random.Range(0, 100) <= 10)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    m_waitRequest = true;
                }
                else
                {
                    ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
                }
            }
            else if (TargetDistance < 5.5f)
            {
                // A single roll, so SLOT_03 comes up 11 times in 100.
                if (Random.Range(0, 100) <= 10)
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
                ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
            }
            else
            {
                // Beyond 7.5 m the target is not chased. The monster waits 0.8 to 1 s and decides
                // again.
                ActivateWaitAI(Random.Range(0.8f, 1f));
            }
        }
    }

    protected override void EnemyStandby()
    {
        // Starts a random move anchored at the position read at this call. Its first two arguments
        // are drawn from 1.3–1.6 and 1.3–1.5.
        SetActiveAction(new AIMoveRandomlyRange(Random.Range(1.3f, 1.6f), Random.Range(1.3f, 1.5f), this.GetMyPosition()));
    }


    // ダメージを受けた時
    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        const uint HP_80_DIVISION_IDs = 206030061;	// 見た目が変わる分裂
        const uint HP_20_DIVISION_IDs = 206030062;	// 見た目が変わる分裂

        OnDamageImpl(attackerUID, damage, skill, new uint[2] { HP_80_DIVISION_IDs, HP_20_DIVISION_IDs });
    }


    // ダメージを受けた時
    protected void OnDamageImpl(uint attackerUID, uint damage, SKILL_ACTION_DATA skill, uint[] IDs)
    {
        // ダメージ分攻撃対象のヘイト値を加算
        this.AddHate(attackerUID, (int)damage);

        // Hate is added before this check, so it counts even on the hit that splits. At 80 or
        // less, OnDivision gets the skill and both IDs.
        if (this.GetHpRateForAddDamage(damage) <= 80)
        {
            this.OnDivision(skill, IDs);
        }

    }

}
