/*
 * Uses the same targeting, one-time appearance and distance rules as MOB_206030003. The difference
 * is OnDamage: it only adds the damage as hate for the attacker and never calls OnDivision, so
 * this form does not split again. Subclasses change only the appearance slot.
 */
using UnityEngine;
using GriffonData;


public class MOB_206030005 : AIBase
{
    /// <summary>
    /// Set after SLOT_03. The next EnemyAttack call waits 0.6 to 0.8 s and clears it.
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

        // Cleared only here, so the appearance skill plays once, on the first turn that has a hate
        // target.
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

            // From 2 m up to 7.5 m this form only approaches.
            ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
        }
        else
        {

            ActivateWaitAI(Random.Range(0.8f, 1f));
        }
    }


    protected override void EnemyStandby()
    {
        // A short idle, so OnActiveActionEnd checks for a hate target again soon.
        ActivateWaitAI(Random.Range(0.2f, 0.3f));
    }

    // ダメージを受けた時
    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {

        // ダメージ分攻撃対象のヘイト値を加算
        this.AddHate(attackerUID, (int)damage);
    }

}
