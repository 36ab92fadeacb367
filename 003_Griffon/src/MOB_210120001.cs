/*
 * Drives a flying mob that targets whoever holds the most hate and fights in two phases. The phase
 * is kept in m_actState and mirrored to private parameter slot 1. Start reads it back from that
 * slot and SetActState writes it there. In phase 0 the mob waits until the target is within 7.5,
 * then fires SLOT_04, summons two rock walls and moves to phase 1. Phase 1 chooses SLOT_03 or
 * SLOT_02 by distance, and any damage only adds hate to the attacker.
 */
using GriffonData;
using Game.Manager;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 神話の岩の間出現モブ
/// </summary>
public class MOB_210120001 : AIBase
{
    //オーバーライドしたaiにて固有のパラメータを持つ場合
    //aiのパラメータで被っていない値からセットする
    //被ったらその分下の値をずらす
    //0 To 99(aiBase固有)
    private const int ActStateIndex = 1;

    /// <summary>
    /// The phase is 0 before the walls are summoned and 1 afterwards; nothing in this class sets it
    /// back to 0.
    /// </summary>
    private int m_actState;

    /// <summary>
    /// 発生させる壁
    /// </summary>
    protected List<uint> rockIdList = new List<uint>
    {
        253030000U,
    };

    public MOB_210120001()
    {
    }

    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(0.4f);
        SwitchMoveMode(MOVEMODE.FLY);
        // Loads the phase from slot 1, so a stored 1 skips the wall-summoning phase entirely.
        m_actState = GetPrivateParam(ActStateIndex);
    }

    protected override void EnemyAttack()
    {

        switch (m_actState)
        {
            case 0:
                if (TargetDistance < 7.5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_04);
                    SummonWall();
                    SetActState(1);
                }
                else
                {
                    ActivateWaitAI(1);
                }
                break;
            case 1:
                // Under 3 uses SLOT_03, from 3 up to 6.5 uses SLOT_02, and 6.5 or more waits 1 and
                // checks again on the next call.
                if (TargetDistance < 3)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_03);
                }
                else if (TargetDistance < 6.5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_02);
                }
                else
                {
                    ActivateWaitAI(1);
                }
                break;
        }
    }

    /// <summary>
    /// 待機行動を決定する
    /// </summary>
    protected override void EnemyStandby()
    {
        ActivateWaitAI(1);
    }

    /// <summary>
    /// 壁を生成する
    /// </summary>
    public void SummonWall()
    {
        // Both summons pass the same ID array, which holds the single rock ID; the two positions
        // differ only in the sign of the second argument, -2 and 2.
        uint[] checkWallIdList = rockIdList.ToArray();

        // 近くにそれっぽい所に発生させる
        var position1 = getDistantPosition(3f, -2f);
        OnSummon(null, position1, checkWallIdList);
        var position2 = getDistantPosition(3f, 2f);
        OnSummon(null, position2, checkWallIdList);
    }

    /// <summary>
    /// 生成された壁の数を返す
    /// </summary>
    /// <returns></returns>
    private int GetWallCount()
    {
        int count = 0;
        // Counts characters whose MobID appears in rockIdList and skips null entries; an empty
        // character list gives 0.
        foreach (BattleData battleData in Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList.Values)
        {
            if (battleData == null)
            {
                continue;
            }
            if (rockIdList.Contains(battleData.MobID))
            {
                count++;
            }
        }
        return count;
    }

    //行動選択のパラメータを設定する
    private void SetActState(int state)
    {
        m_actState = state;
        SetPrivateParam(ActStateIndex, m_actState);
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID);
    }
}
