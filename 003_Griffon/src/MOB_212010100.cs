/*
 * Drives a ground mob that targets the highest-hate enemy and reacts to its own HP rate. Each
 * EnemyAttack does one of several things: it plays a queued pause, fires SLOT_04 once HP is at or
 * below a random level, fires SLOT_05 on each newly crossed step of DefenseHPLevelList, lines up
 * with the target on the z axis, or picks a move by distance. m_waitRequest links one call to the
 * next. When an action sets it, the following call faces the enemy and waits 1.5 to 2 instead of
 * acting.
 */
using GriffonData;
using Game.Manager;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 古代神殿　魔法陣ゾーン　メインモブ
/// test用NPCのソースをベースに調整
/// </summary>
internal class MOB_212010100 : AIBase
{
    //オーバーライドしたaiにて固有のパラメータを持つ場合
    //aiのパラメータで被っていない値からセットする
    //被ったらその分下の値をずらす
    //0 To 99(aiBase固有)
    private List<int> DefenseHPLevelList = new List<int>
    {
        10,
        25,
        40,
        55,
        70,
        85
    };

    bool m_waitRequest;
    int m_selfDestructHPLevel;
    /// <summary>
    /// Holds the lowest HP step already answered with SLOT_05; starting at int.MaxValue lets the
    /// first crossed step fire.
    /// </summary>
    int m_hpFlag = int.MaxValue;

    public MOB_212010100()
    {
    }

    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(2, 5);

        //自爆攻撃を発動するHPレベルを与える
        m_selfDestructHPLevel = Random.Range(10, 20);
    }

    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            FaceEnemy();
            ActivateWaitAI(Random.Range(1.5f, 2));
            m_waitRequest = false;
            return;
        }
        //自爆行動
        if (this.GetHpRate() <= m_selfDestructHPLevel)
        {
            // m_selfDestructHPLevel is an int from 10 to 19, because Random.Range with ints
            // excludes 20. This branch does not return, so the step loop and the movement code
            // below still run in the same call.
            ActivateSkillAttackAI(AISKILL.SLOT_04);
        }
        // Example: m_hpFlag is 70 and a hit drops the rate to 20. Level 10 fails, and level 25
        // passes with the flag above it. SLOT_05 then fires once and the flag becomes 25, so steps
        // 40 and 55 are skipped.
        foreach (int level in DefenseHPLevelList)
        {
            if ((m_hpFlag > level) && GetHpRate() <= level)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_05);
                m_hpFlag = level;
                m_waitRequest = true;
                return;
            }
        }
        // A z gap of 1 or more is closed first. Within 2.5 the mob aligns on z, and beyond that it
        // approaches; no attack is chosen in that call.
        if (Mathf.Abs(GetMyPosition().z - TargetObject.CachedTransform.position.z) >= 1)
        {
            if (Mathf.Abs(GetMyPosition().z - TargetObject.CachedTransform.position.z) <= 2.5f)
            {
                ActivateAlignAxisZAI(Random.Range(0.5f, 0.6f));
            }
            else
            {
                ActivateApproachAI(1.5f, Random.Range(0.5f, 0.6f));
            }
            return;
        }
        // Beyond distance 5 none of these branches match, so nothing is started in this call.
        if (TargetDistance <= 1.5f)
        {
            //接近は後退をする
            if (Probability(35))
            {
                ActivateMoveBackwardsAI(1);
            }
            else
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01); //通常
            }
            m_waitRequest = true;
        }
        else if (TargetDistance <= 4)
        {
            //接近は近づく
            if (Probability(35))
            {
                ActivateApproachAI(1.5f, Random.Range(0.5f, 0.6f));
            }
            else
            {
                ActivateSkillAttackAI(AISKILL.SLOT_07);//spiit歩行
            }
            m_waitRequest = true;
        }
        else if (TargetDistance <= 5)
        {
            ActivateApproachAI(3, Random.Range(0.5f, 0.6f));
        }
    }

    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(1.5f, 2));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
    }
}
