/*
 * Drives a self-destructing enemy through a saved action state. State 0 picks attacks by distance
 * to the target, and OnDamage moves it to state 1 once HP drops to 50% or below. After that, each
 * EnemyAttack call advances one step: SLOT_05, then arming the bomb, then plain waits. Once the
 * bomb is armed, OnActiveActionEnd fires OnBombing a single time instead of handing control to the
 * base class. m_waitRequest turns the call after most attacks into a short wait, and SetActState
 * copies every state change to private param 1 so Start can restore it.
 */
using UnityEngine;
using GriffonData;
using Solleren.Griffon.Network;

/// <summary>
/// ハートレス爆弾(爆弾仕様)
/// </summary>
public class MOB_200130004 : AIBase
{
    #region Private Data

    /// <summary>
    /// 行動状態保存インデックス
    /// </summary>
    private const int ActStateIndex = 1;

    /// <summary>
    /// リクエストフラグ
    /// </summary>
    private bool m_waitRequest = false;

    /// <summary>
    /// 空中待機AIフラグ
    /// </summary>
    private bool m_magicFly = false;

    /// <summary>
    /// 通常攻撃カウント
    /// </summary>
    private int m_attackCount = 0;

    /// <summary>
    /// HPが50%以下になった
    /// </summary>
    private bool m_restHp50 = false;

    /// <summary>
    /// 自爆動作を遂行した
    /// </summary>
    private bool destructFrag = false;

    /// <summary>
    /// 現在の行動
    /// </summary>
    private int m_ActState = 0;

    /// <summary>
    /// 爆撃演出終了フラグ
    /// </summary>
    private bool isBombingDone = false;

    #endregion

    #region MonoBehaviour Methods

    /// <summary>
    /// Targets whoever holds the most hate and reads back the saved action state, so a restored
    /// enemy resumes mid-sequence instead of at state 0.
    /// </summary>
    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(0.5f, 5);

        m_ActState = GetPrivateParam(ActStateIndex);
    }

    #endregion

    #region AIBase Implimentation

    /// <summary>
    /// Once SetBombing has set destructFrag, every end of action stops here. The first calls
    /// OnBombing with this object's ID, later ones just return, and base.OnActiveActionEnd is never
    /// reached again.
    /// </summary>
    protected override void OnActiveActionEnd()
    {
        //自爆動作を行っている                  
        if (destructFrag)
        {
            // 一度だけ
            if (!isBombingDone)
            {
                OnBombing(battleData.ObjectID);
                isBombingDone = true;
            }

            return;
        }

        base.OnActiveActionEnd();
    }

    /// <summary>
    /// Priority order: a pending wait, then the SLOT_06 burst (state 0 only), then the per-state
    /// switch.
    /// </summary>
    protected override void EnemyAttack()
    {
        //----------------------------
        // 前回要求される行動以下
        //----------------------------
        if (m_waitRequest)
        {
            ActivateWaitAI(Random.Range(2.5f, 3.5f));
            m_waitRequest = false;
            return;
        }

        //空中ファスト攻撃
        if (m_attackCount >= 6 && m_ActState == 0)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_06);
            m_attackCount = 0;

            m_waitRequest = true;
            return;
        }

        // Integer Random.Range excludes its maximum, so ran is 0–99; e.g. at distance 4, ran 50
        // lies in 45–64 and picks SLOT_04.
        int ran = Random.Range(0, 100);

        switch (m_ActState)
        {
            case 0://通常
                // A Z gap of 3.5 or more is closed first and returns before m_attackCount is
                // increased.
                if (Mathf.Abs(GetMyPosition().z - TargetObject.CachedTransform.position.z) >= 3.5f)
                {
                    ActivateAlignAxisZAI(Random.Range(0.5f, 0.6f));
                    return;
                }

                if (TargetDistance < 2.5f)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_04);
                    m_waitRequest = true;
                }
                else if (TargetDistance < 5f)
                {
                    if (ran < 45)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_01);
                    }
                    else if (ran < 65)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_04);
                    }
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                    }

                    m_waitRequest = true;
                }
                else if (TargetDistance < 7.5f)
                {
                    if (ran < 65)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                    }
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_04);
                    }

                    m_waitRequest = true;
                }
                else
                {
                    ActivateWaitAI(Random.Range(1.0f, 1.5f));
                }

                m_attackCount++;
                break;
            // Reached after OnDamage's HP check, or from a restored param; the next call arms the
            // bomb.
            case 1://自爆攻撃
                ActivateSkillAttackAI(AISKILL.SLOT_05);

                SetActState(2);
                break;
            case 2://設定と空中待機
                //自爆、自分のコライダー消える

                SetActState(3);
                // The state is already 3 when the bomb is armed, so every later EnemyAttack call
                // only waits.
                SetBombing();
                break;
            case 3://待機
                ActivateWaitAI(Random.Range(1.0f, 1.5f));
                break;
        }
    }

    /// <summary>
    /// When the target starts a skill, logs whether it is confronting this enemy. It counters with
    /// SLOT_07 only if it is, m_magicFly is false and the skill is DIRECT.
    /// </summary>
    protected override void OnTargetActionStart(SKILL_ACTION_DATA skill)
    {
        if (IsConfrontTarget())
        {
            Logger.Debug("**********Confront**********");
        }
        else
        {
            Logger.Debug("**********Unconfront**********");
        }

        //対面時に対面攻撃
        if (IsConfrontTarget() && !m_magicFly && skill.skillType == SKILL_ACTION_TYPE.DIRECT) 
        {
            ActivateSkillAttackAI(AISKILL.SLOT_07);
        }
    }

    protected override void EnemyStandby()
    {
        //待機時は通常モーション
        ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }

    //＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝
    /// <summary>
    /// 自爆を仕込む
    /// </summary>
    void SetBombing()
    {
        destructFrag = true;

        // Find returns null when no child has that name; then only the flag changes.
        Transform collision = this.transform.Find("DamageCollision");
        if (collision != null)
        {
            collision.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// AI行動設定
    /// </summary>
    /// <param name="state"></param>
    void SetActState(int state)
    {
        // Keeps the field and private param 1 in step for Start to read back.
        m_ActState = state;
        SetPrivateParam(ActStateIndex, m_ActState);
    }

    #endregion

    /// <summary>
    /// Hate grows by the full damage. The HP rate is tested with this hit's damage included. The
    /// first hit that brings it to 50 or under latches m_restHp50 and drops any pending wait. It
    /// starts self-destruct only if the state is still 0.
    /// </summary>
    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        //Hate加算
        AddHate(attackerUID, (int)damage);

        //一度だけ
        if (!m_restHp50 && GetHpRateForAddDamage(damage) <= 50)
        {
            m_restHp50 = true;
            m_waitRequest = false;

            //自爆タート
            if (m_ActState == 0)
            {
                SetActState(1);
            }
        }
    }
}
