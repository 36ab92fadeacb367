/*
 * Runs an enemy that fires SLOT_05, or a subclass's slot, once, then fights up close; its OnDamage
 * only adds hate. The appearance step is m_firstStep, mirrored to private parameter slot 0 so that
 * Start restores it. OnActiveActionEnd idles when there is no hate target and otherwise picks
 * AppearanceAction or EnemyAttack by the step.
 */
using System;
using GriffonData;

public class MOB_206030207 : AIBase
{
    const int FirstStateIndex = 0;
    bool m_waitRequest = false;
    int m_firstStep = 1;

    /// <summary>
    /// 予期せぬ出現AI
    /// </summary>
    public MOB_206030207()
    {
    }

    /// <summary>
    /// 初期化処理
    /// </summary>
    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        // ターゲット再評価を敵Updateで毎フレーム行う
        AddUpdateHateForRange(1, 3);
        // Replaces the initializer's 1 with the stored value; a stored 0 skips the appearance.
        m_firstStep = GetPrivateParam(FirstStateIndex);
    }

    protected override void OnActiveActionEnd()
    {
        if (IsExistHateTarget())
        {
            if (m_firstStep == 1)
            {
                AppearanceAction();
            }
            else
            {
                // 戦闘AIを実行
                EnemyAttack();
            }
        }
        else
        {
            // 待機AIを実行
            EnemyStandby();
        }
    }

    public virtual void AppearanceAction()
    {
        // 予期せぬ出現
        AppearanceActionImpl(AISKILL.SLOT_05);
    }

    /// <summary>
    /// Starting the skill and then storing step 0 makes every later decision with a target go to
    /// EnemyAttack.
    /// </summary>
    protected void AppearanceActionImpl(AISKILL aiSkill)
    {
        // 予期せぬ出現
        ActivateSkillAttackAI(aiSkill);

        // 予期せぬ出現したかフラグを切り替え
        SetfirstStep(0);
    }

    /// <summary>
    /// 戦闘AI
    /// </summary>
    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            // Every attack below sets this flag, so each attack is followed by a 0.6–0.8 wait.
            ActivateWaitAI(UnityEngine.Random.Range(0.6f, 0.8f));
            m_waitRequest = false;
        }
        // 距離2以下
        else if (TargetDistance < 2.0f)
        {
            // 21 of the values 0–99 pass: about 21% SLOT_03, otherwise an approach.
            if (UnityEngine.Random.Range(0, 100) <= 20)
            {
                // 通常攻撃２
                ActivateSkillAttackAI(AISKILL.SLOT_03);
                m_waitRequest = true;
            }
            else
            {
                ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
            }
        }
        else if (TargetDistance < 7.5f)
        {
            ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
        }
        else
        {
            ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
        }
    }

    /// <summary>
    /// 待機AI
    /// </summary>
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.3f));
    }

    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        // There is no HP check and no OnDivision call here, so damage never makes this AI split.
        AddHate(attackerUID, (int)damage);
    }

    private void SetfirstStep(int state)
    {
        m_firstStep = state;
        SetPrivateParam(FirstStateIndex, m_firstStep);
    }
}
