/*
 * Repeats one cycle: SLOT_01 used as-is, then a fixed wait of 4 on the next call. Hate targeting
 * is locked after the hate setup.
 */
using Game.Manager;
using UnityEngine;
using GriffonData;

/// <summary>
/// ハートレス　森の番人Phase1残滓
/// </summary>
public class MOB_200172104 : AIBase
{
    /// <summary>
    /// リクエストフラグ
    /// </summary>
    private bool m_waitRequest = false;

    #region MonoBehaviour Methods

    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1.0f, 1);

        //ヘイト固定
        SetCantHateTarget(true);
    }

    #endregion

    #region AIBase Implimentation

    protected override void EnemyAttack()
    {
        //----------------------------
        // 前回要求される行動以下
        //----------------------------
        if (m_waitRequest)
        {
            ActivateWaitAI(4.0f);
            m_waitRequest = false;
            return;
        }

        // Used on every call that has no pending wait, regardless of distance.
        ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);

        //終了まで待機
        m_waitRequest = true;
    }

    #endregion
}
