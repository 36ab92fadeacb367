/*
 * Uses SLOT_01 as-is, then waits 4 on the following call, repeating until GetMobCount finds no
 * character whose MobID is in mobIdList. From then on state 1 only waits briefly, and nothing
 * shown switches it back. The state is saved in private param 1 and restored by Start. Hate
 * targeting is locked, and OnDamage is empty, so hits add no hate.
 */
using Game.Manager;
using UnityEngine;
using GriffonData;
using System.Collections.Generic;

/// <summary>
/// ハートレス　森の番人Phase1模造体ホルダー
/// </summary>
public class MOB_200172102 : AIBase
{
    /// <summary>
    /// 行動状態保存インデックス
    /// </summary>
    private const int ActStateIndex = 1;

    /// <summary>
    /// リクエストフラグ
    /// </summary>
    private bool m_waitRequest = false;

    /// <summary>
    /// 行動状態
    /// </summary>
    private int m_ActState = 0;

    protected List<uint> mobIdList = new List<uint>()
    {
        200172101,
    };

    #region MonoBehaviour Methods

    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1.0f, 1);

        //ヘイト固定
        SetCantHateTarget(true);

        // Restores the saved state, so a holder already in state 1 keeps waiting.
        m_ActState = GetPrivateParam(ActStateIndex);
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
            ActivateWaitAI(4);
            m_waitRequest = false;
            return;
        }

        //攻撃が来たら構成対象を倒してやられ状態
        if (GetMobCount() <= 0)
        {
            // Checked on every call before the switch, so the call that sees a count of 0 already
            // waits instead of attacking.
            SetActState(1);
        }

        switch (m_ActState)
        {
            case 0:
                // Each SLOT_01 use is followed by a fixed wait of 4 on the next call.
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
                //終了まで待機
                m_waitRequest = true;
                break;
            case 1:
                ActivateWaitAI(Random.Range(0.2f, 0.4f));             
                break;
        }          
    }

    /// <summary>
    /// 自身の配下数をカウント
    /// </summary>
    /// <returns></returns>
    int GetMobCount()
    {
        // Counts non-null CharacterList entries whose MobID is listed; 0 when none remain.
        int count = 0;

        foreach (var obj in CharaManager.GetInstance().CharacterList.Values)
        {
            if (obj == null)
            {
                continue;
            }

            if (mobIdList.Contains(obj.MobID))
            {
                ++count;
            }
        }

        return count;
    }

    /// <summary>
    /// AI行動設定
    /// </summary>
    /// <param name="state"></param>
    void SetActState(int state)
    {
        // Keeps the field and param 1 matched for Start.
        m_ActState = state;
        SetPrivateParam(ActStateIndex, m_ActState);
    }

    /// <summary>
    /// ダメージ負荷時の処理を上書き
    /// </summary>
    /// <param name="attackerUID"></param>
    /// <param name="damage"></param>
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        
    }

    #endregion
}
