/*
 * Runs a summon sequence when its down flag is 1 and otherwise just casts skill slot 2. In the
 * sequence, EnemyAttack steps m_waitState from 0 to 3 and back to 0: it casts slot 2 when
 * MOB_200110001 is within 7, summons one 250019011 at its own position, waits, then clears the
 * flag. The down flag is raised by OnChildActiveAction when the leader order number equals the
 * class's base number (1, 2 or 3). A report from a MOB_250019011 minion while the flag is 1 jumps
 * straight to state 3. Both states live in private params 0 and 1, so Start reads them back.
 */
using UnityEngine;

public class MOB_250010011 : AIBase
{
    private const int ActStateIndex = 0; // プライベートパラメータの機能割り当て
    private const int ActStateIndex2 = 1; // プライベートパラメータの機能割り当て
    /// <summary>
    /// 1 runs the summon sequence in EnemyAttack; 0 makes EnemyAttack only cast slot 2. DownFlag
    /// keeps it in private param 0.
    /// </summary>
    private int m_downFlag;
    private bool isParentSet;

    /// <summary>
    /// Step of the summon sequence, 0 to 3; WaitState keeps it in private param 1.
    /// </summary>
    private int m_waitState;
    private int m_waitCount;

    /// <summary>
    /// Set only when the wait in state 2 runs out, so state 3 reports to the leader only after a
    /// timeout.
    /// </summary>
    private bool m_timeFrag;

    // 次のステートに切り替わるまでのカウント回数
    private int m_waitCountOver = 12;

    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1f, 8);

        // The returned flag picks the branch in OnActiveActionEnd: true runs EnemyAttack with hate
        // targeting off, false only casts slot 2.
        isParentSet = SetLeaderOrder("MOB_200110001", OnChildActiveAction);

        m_downFlag = GetPrivateParam(0);
        m_waitState = GetPrivateParam(1);

        // ビーコンの監視を開始する
        string[] list = { "MOB_250019011" };
        SetMinionsReportListener(list);
    }

    /// <summary>
    /// A minion report counts only while the sequence is active; reportID is not checked. Jumping
    /// to state 3 makes the next EnemyAttack reset both states.
    /// </summary>
    protected override void OnReceiveMinionReport(AIBase reporter, int reportID)
    {
        // ビーコンから報告を受け取る
        if (reporter.battleData.AiName == "MOB_250019011" && m_downFlag == 1)
        {
            // ビーコン報告情報に従っての処理
            WaitState(3);
        }
    }

    protected override void OnActiveActionEnd()
    {
        if (isParentSet)
        {
            SetCantHateTarget(true);
            EnemyAttack();
        }
        else
        {
            ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
        }
    }

    protected override void OnChildActiveAction(int no)
    {
        OnChildActiveActionImpl(no, 1);
    }

    /// <summary>
    /// Each subclass passes its own baseNo, so one order number raises the flag on the matching
    /// variant only. Any other number is ignored.
    /// </summary>
    protected void OnChildActiveActionImpl(int no, int baseNo)
    {
        if (no == baseNo)
        {
            DownFlag(1);
        }
    }

    protected override void EnemyAttack()
    {
        GameObject seyka = GetClosestMobObject("MOB_200110001");
        // If no such mob is found, dis is float.MaxValue, so state 0 fails the 7 check and keeps
        // waiting 0.8 to 1.
        float dis = seyka != null ? Vector3.Distance(CachedTransform.position, seyka.transform.position) : float.MaxValue;

        // ライパルスを追っている場合は召喚へ移行
        if (m_downFlag == 1)
        {
            switch (m_waitState)
            {
                case 0:
                    // プレイヤーとの距離がある程度あれば召喚に移行しない
                    if (dis < 7f)
                    {
                        WaitState(1);
                        ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
                    }
                    else
                    {
                        ActivateWaitAI(Random.Range(0.8f, 1f));
                    }
                    break;
                case 1:
                    OnSummon(null, CachedTransform.position, new uint[] { 250019011 });
                    WaitState(2);
                    break;
                case 2:
                    // 一定カウント毎に諦める
                    if (m_waitCount < m_waitCountOver)
                    {
                        // With the default of 12, counts 0 to 11 give twelve 1-second waits, and
                        // the 13th call takes the else branch.
                        ActivateWaitAI(1f);
                        m_waitCount++;
                    }
                    else
                    {
                        ActivateWaitAI(0.3f);

                        // ビーコンとの風船表示負荷軽減の為ここより下の文が呼ばれた時のみソードとの風船を表示させる
                        if (orderActiveAction != null)
                        {
                            orderActiveAction(0);
                        }

                        // ビーコンに風船タイム超過を知る為のフラグ
                        m_timeFrag = true;
                        // m_waitCount is zeroed here so the next run of state 2 starts counting
                        // from 0 again.
                        WaitState(3);
                        m_waitCount = 0;
                    }
                    break;
                case 3:
                    // Resets both persisted states. After DownFlag(0), later calls only cast slot
                    // 2 until the flag is raised again.
                    WaitState(0);
                    DownFlag(0);
                    m_waitCount = 0;

                    // ビーコンに風船タイム超過を知らせる
                    if (m_timeFrag)
                    {
                        // Reports only after a timeout in state 2, not when a minion report caused
                        // the jump to state 3.
                        ReportLeader(0);
                        m_timeFrag = false;
                    }
                    break;
            }
        }
        else
        {
            ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
        }
    }

    public override void OnAppearOther(BattleData appearObject)
    {
        CheckAndSetMinionReportListener(appearObject);
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
    }

    /// <summary>
    /// Writes the field and private param 0 together so Start restores the same value.
    /// </summary>
    private void DownFlag(int state)
    {
        m_downFlag = state;
        SetPrivateParam(0, m_downFlag);
    }

    private void WaitState(int state)
    {
        m_waitState = state;
        SetPrivateParam(1, m_waitState);
    }
}

/// <summary>
/// Same behaviour, but the down flag rises only on leader order number 2.
/// </summary>
public class MOB_250010012 : MOB_250010011
{
    protected override void OnChildActiveAction(int no)
    {
        OnChildActiveActionImpl(no, 2);
    }
}

/// <summary>
/// Same behaviour, but the down flag rises only on leader order number 3.
/// </summary>
public class MOB_250010013 : MOB_250010011
{
    protected override void OnChildActiveAction(int no)
    {
        OnChildActiveActionImpl(no, 3);
    }
}
