/*
 * Drives a flying mob that keeps its distance from the target and self-destructs after a timeout.
 * UpdateImpl counts seconds until the escape time, 20 here and 30, 50 and 90 in the subclasses,
 * then sets m_escapeFlag. The state, mirrored to private parameter slot 1, goes from 0 (close in,
 * then SLOT_08) to 1 (keep range). Once the flag is set, 0 moves to 2 (SLOT_05) and 1 moves to 3
 * (SLOT_04). Both lead to 4, which sets destructFrag and moves to 5, where the mob only waits;
 * OnActiveActionEnd then calls OnBombing once.
 */
using GriffonData;
using Game.Manager;
using UnityEngine;

/// <summary>
/// 古代神殿　入口　メインモブ
/// </summary>
public class MOB_212010010 : AIBase
{
    //オーバーライドしたaiにて固有のパラメータを持つ場合
    //aiのパラメータで被っていない値からセットする
    //被ったらその分下の値をずらす
    //0 To 99(aiBase固有)
    private const int ActStateIndex = 1;

    bool m_waitRequest;
    float m_countTime;
    bool destructFrag;
    bool isBombingDone;
    bool m_escapeFlag;
    int m_ActState;
    public MOB_212010010()
    {

    }

    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(0.5f, 3); // no amount given: 3, as most mobs use (guessed)
        m_ActState = GetPrivateParam(ActStateIndex);
        SwitchMoveMode(MOVEMODE.FLY);
    }

    protected override void Update()
    {
        // Subclasses replace only this call, passing their own escape time.
        UpdateImpl(20);
    }

    protected override void OnActiveActionEnd()
    {
        //自爆攻撃でゲージが減った
        if (destructFrag)
        {
            if (!isBombingDone)
            {
                OnBombing(battleData.ObjectID);
                isBombingDone = true;
            }
        }
        else
        {
            base.OnActiveActionEnd();
        }
    }

    protected void UpdateImpl(float escapeTime)
    {
        // Inside UpdateImpl, base.Update is AIBase.Update, so subclasses that override Update
        // still reach it through this method.
        base.Update();
        // Once set, the flag stays set and the timer stops counting.
        if (!m_escapeFlag)
        {
            m_countTime += Time.deltaTime;
            if (m_countTime > escapeTime)
            {
                m_escapeFlag = true;
            }
        }
    }
    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(Random.Range(1.5f, 1f));
            m_waitRequest = false;
            return;
        }
        // Only states 0 and 1 are redirected. The call returns without starting an action, and the
        // next call runs state 2 or 3.
        if (m_escapeFlag)
        {
            if (m_ActState == 0)
            {
                SetActState(2);
                m_waitRequest = false;
                return;
            }
            else if (m_ActState == 1)
            {
                SetActState(3);
                m_waitRequest = false;
                return;
            }
        }
        switch (m_ActState)
        {
            case 0:
                // Hovers in 0.3 s waits until the target is within 2.5, then stops flying to cast
                // SLOT_08.
                if (TargetDistance < 2.5f)
                {
                    SwitchMoveMode(MOVEMODE.IDLE);
                    ActivateSkillAttackAI(AISKILL.SLOT_08);
                    SetActState(1);
                }
                else
                {
                    ActivateWaitAI(0.3f);
                    SwitchMoveMode(MOVEMODE.FLY);
                }
                break;
            case 1:
                if (TargetDistance < 7.5f)
                {
                    ActivateKeepRangeAI(6f, 0.5f, true, Random.Range(1.5f, 2f)); //along wall, keep 6.0m
                    SwitchMoveMode(MOVEMODE.DASH);
                }
                else
                {
                    // Out of range 7.5, the mob waits, switches to IDLE and then MOVE, and clears
                    // hate, so target choice starts over.
                    ActivateWaitAI(Random.Range(0.2f, 0.4f));
                    SwitchMoveMode(MOVEMODE.IDLE);
                    SwitchMoveMode(MOVEMODE.MOVE);
                    ResetHate(); //ちょっと離れる
                }
                break;
            case 2:
                ActivateSkillAttackAI(AISKILL.SLOT_05);
                SetActState(4);
                break;
            case 3:
                ActivateSkillAttackAI(AISKILL.SLOT_04);
                SetActState(4);
                break;
            case 4:
                // State 4 sets destructFrag without starting a skill, and OnBombing runs at the
                // next action end.
                SetActState(5);
                SetBombing();
                break;
            case 5:
                ActivateWaitAI(Random.Range(0.2f, 0.4f));
                break;
        }
    }

    /// <summary>
    /// 自爆する
    /// </summary>
    private void SetBombing()
    {
        // No skill is requested here; the SLOT_05 or SLOT_04 from state 2 or 3 was started one
        // call earlier.
        destructFrag = true;

        var collider = this.transform.Find("DamageCollision");
        if (collider != null)
        {
            collider.gameObject.SetActive(false);
        }
    }

    //行動選択のパラメータを設定する
    private void SetActState(int state)
    {
        m_ActState = state;
        SetPrivateParam(ActStateIndex, m_ActState);
    }

    /// <summary>
    /// 待機行動を決定する
    /// </summary>
    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(1.5f, 2));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
    }
}

/// <summary>
/// 古代神殿　入口　メインモブ
/// </summary>
public class MOB_212010011 : MOB_212010010
{
    public MOB_212010011()
    {

    }

    protected override void Update()
    {
        // Escape time of 30 s instead of 20.
        UpdateImpl(30);
    }
}

/// <summary>
/// 古代神殿　入口　メインモブ
/// </summary>
public class MOB_212010012 : MOB_212010010
{
    public MOB_212010012()
    {

    }

    protected override void Update()
    {
        // Escape time of 50 s instead of 20.
        UpdateImpl(50);
    }
}

/// <summary>
/// 古代神殿　入口　メインモブ
/// </summary>
public class MOB_212010013 : MOB_212010010
{
    public MOB_212010013()
    {

    }

    protected override void Update()
    {
        // Escape time of 90 s instead of 20.
        UpdateImpl(90);
    }
}
