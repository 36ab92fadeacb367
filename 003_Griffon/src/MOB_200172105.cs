/*
 * Keeps engaging a hate target by calling EnemyAttack directly from OnActiveActionEnd whenever one
 * exists. The first decision is an idle wait. After it, state 0 picks skills by distance for five
 * counted calls, and state 1 fires SLOT_06, calls orderActiveAction(0) when set, and returns to
 * state 0. A close-range SLOT_03 sets m_SuitableFrag, so the next call arcs around the target
 * instead, followed by a wait. Action state is saved in private param 2.
 */
using Game.Manager;
using UnityEngine;
using GriffonData;

/// <summary>
/// ハートレス　森の番人分身弓兵
/// </summary>
public class MOB_200172105 : AIBase
{
    /// <summary>
    /// 行動状態保存インデックス
    /// </summary>
    private const int ActStateIndex2 = 2;

    /// <summary>
    /// リクエストフラグ
    /// </summary>
    private bool m_waitRequest = false;

    /// <summary>
    /// 行動状態
    /// </summary>
    private int m_ActState = 0;

    /// <summary>
    /// 行動カウント
    /// </summary>
    private int m_countAction = 0;

    /// <summary>
    /// アクションを起こす行動が適正かどうか(対面、かつ、距離が遠い)
    /// </summary>
    private bool m_SuitableFrag = false;

    /// <summary>
    /// True only until the first EnemyAttack, which spends it on the opening wait.
    /// </summary>
    private bool m_waitRequest_First = true;

    #region MonoBehaviour Methods

    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1.0f, 1);

        m_ActState = GetPrivateParam(ActStateIndex2);
    }

    /// <summary>
    /// Goes straight to EnemyAttack, bypassing base.OnActiveActionEnd.
    /// </summary>
    protected override void OnActiveActionEnd()
    {
        //範囲指定するとターゲットを見失わない
        if (IsExistHateTarget())
        {
            EnemyAttack();
            return;
        }

        EnemyStandby();
    }

    #endregion

    #region AIBase Implimentation

    protected override void EnemyAttack()
    {
        //出現から数秒間無行動
        if (m_waitRequest_First)
        {
            ActivateWaitAI(Random.Range(4.5f, 2.0f));
            m_waitRequest_First = false;
            return;
        }

        //----------------------------
        // 前回要求される行動以下
        //----------------------------
        if (m_waitRequest)
        {
            ActivateWaitAI(Random.Range(1.2f, 1.8f));
            m_waitRequest = false;
            return;
        }

        // Random.Range(0, 100) <= 50 holds for 51 of the 100 values, so the false-direction arc is
        // picked slightly more often.
        if(m_SuitableFrag)
        {
            //左ステップ：右ステップ50：50
            if (Random.Range(0, 100) <= 50)
            {
                //左
                SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position, 2.0f, false));
            }
            else
            {
                //右
                SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position, 2.0f, true));
            }

            //終了まで待機
            m_waitRequest = true;
            // Cleared so each SLOT_03 yields one arc move.
            m_SuitableFrag = false;

            return;
        }

        // Realigns when the Z gap is 2 or more, ending the call.
        if (Mathf.Abs(GetMyPosition().z - TargetObject.CachedTransform.position.z) >= 2)
        {
            ActivateAlignAxisZAI(Random.Range(0.5f, 0.6f));
            return;
        }

        switch (m_ActState)
        {
            case 0:
                //カウントMAXリセット
                if (m_countAction < 5)
                {
                    int ran = Random.Range(0, 100);

                    // Under 4.5 units: ran 0–34 uses SLOT_03 and queues the arc instead of a wait;
                    // otherwise SLOT_01 with a wait.
                    if (TargetDistance < 4.5f)
                    {
                        //右ステップ
                        if (ran < 35)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_03);
                            m_SuitableFrag = true;
                        }
                        else
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_01);
                            m_waitRequest = true;
                        }

                        m_countAction++;
                        break;
                    }

                    // From 4.5 to under 6.5 units: 0–49 SLOT_01, 50–74 SLOT_04, 75–94 SLOT_05,
                    // 95–99 approach; every branch queues a wait.
                    if (TargetDistance < 6.5f)
                    {
                        if(ran < 50)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_01);
                        }
                        else if (ran < 75)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_04);
                        }
                        else if(ran < 95)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_05);
                        }
                        else
                        {
                            ActivateApproachAI(Random.Range(0.5f, 0.6f));
                        }

                        //終了まで待機
                        m_waitRequest = true;

                        m_countAction++;
                        break;
                    }

                    // Approaches from farther out are counted too, so five calls at any range end
                    // the cycle.
                    ActivateApproachAI(Random.Range(0.5f, 0.6f));

                    m_countAction++;                    
                    break;
                }

                // The call after five counted ones waits, resets the count and moves to the
                // SLOT_06 state.
                ActivateWaitAI(Random.Range(0.2f, 0.4f));
                m_countAction = 0;
                SetActState(1);
                
                break;
            case 1:
                ActivateSkillAttackAI(AISKILL.SLOT_06);

                // orderActiveAction is invoked only when set.
                if (orderActiveAction != null)
                {
                    orderActiveAction(0);
                }
                SetActState(0);        
                break;
        }
    }

    /// <summary>
    /// 待機
    /// </summary>
    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(0.2f, 0.4f));
    }

    /// <summary>
    /// AI行動設定
    /// </summary>
    /// <param name="state"></param>
    void SetActState(int state)
    {
        m_ActState = state;
        SetPrivateParam(ActStateIndex2, m_ActState);
    }

    /// <summary>
    /// ダメージ負荷時の処理を上書き
    /// </summary>
    /// <param name="attackerUID"></param>
    /// <param name="damage"></param>
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        //Hate加算
        AddHate(attackerUID, 1);
    }

    #endregion
}
