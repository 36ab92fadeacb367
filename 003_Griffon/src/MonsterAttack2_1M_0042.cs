/*
 * Seven mob AIs share one pattern. Each targets the highest-hate enemy and keeps an action state
 * mirrored to private parameter slot 0. Each buffs with SLOT_08 in state 0, then fights by
 * distance in state 1, queuing a pause after most actions through m_waitRequest. They differ in
 * how they end. MOB_212010000 self-destructs when a hit drops its HP to a random limit.
 * MOB_212010001, 002, 003 and 005 switch to state 2 after 10, 10, 60 and 30 seconds, MOB_212010004
 * has no such state, and MOB_212010006 fires SLOT_04 after a set number of state-1 actions. Where
 * destructFrag is used, OnActiveActionEnd calls OnBombing once in place of the base handler.
 */
using GriffonData;
using Game.Manager;
using UnityEngine;

public class MOB_212010000 : AIBase
{
    //オーバーライドしたaiにて固有のパラメータを持つ場合
    //aiのパラメータで被っていない値からセットする
    //被ったらその分下の値をずらす
    //0 To 99(aiBase固有)
    private const int ActStateIndex = 0;

    bool m_attacked;
    bool m_waitRequest;
    bool destructFrag;
    /// <summary>
    /// Guard threshold, set in Start to a twentieth of max HP.
    /// </summary>
    int m_damage10;
    /// <summary>
    /// Damage summed since Start or since the last guard, compared with m_damage10 in OnDamage.
    /// </summary>
    int m_accumulateDamage;
    int m_actionState;
    bool isBombingDone;
    /// <summary>
    /// HP rate at or below which a hit triggers the self-destruct; Start sets it to 10, 20 or 30.
    /// </summary>
    int m_limitHP;
    /// <summary>
    /// Set by the one guard reaction and by every state-1 decision, so the guard fires at most once
    /// and never after the first state-1 call.
    /// </summary>
    bool m_gardFrag;

    public MOB_212010000()
    {

    }

    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(2f, 3);
        // Uses integer division: max HP 1000 gives 50, while max HP 19 gives 0, so the first hit
        // already meets the threshold.
        m_damage10 = GetMaxHP() / 20;

        // Random.Range with ints excludes 100. Values 0 to 29 give 20 (30%), 40 to 99 give 10
        // (60%), and 30 to 39 reach the last branch and give 30 (10%).
        var rand = Random.Range(0, 100);
        if (rand < 30)
        {
            m_limitHP = 20;
        }
        else if (rand >= 40)
        {
            m_limitHP = 10;
        }
        else if (rand < 40)
        {
            m_limitHP = 30;
        }
        // Loads the stored state, so a stored 1 skips the buff.
        m_actionState = GetPrivateParam(ActStateIndex);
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


    protected override void EnemyAttack()
    {
        // A queued pause takes priority over the state machine. It lasts 1.0 to 1.5 s, or 2.5 to
        // 3.0 s when m_attacked is set. Both flags are cleared so the next call acts.
        if (m_waitRequest || m_attacked)
        {
            float time = 1f;
            if (m_attacked) { time += 1.5f; }

            ActivateWaitAI(Random.Range(time, time + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            return;
        }
        switch (m_actionState)
        {
            case 0:
                // Buffs only once the target is within 5; otherwise it waits 0.2 to 0.3 s and
                // checks again.
                if (TargetDistance < 5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_08); //Buffスキル
                    SetActionState(1);
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.2f, 0.3f));
                }
                break;
            case 1:
                m_gardFrag = true;
                // Under 2.5 uses SLOT_01, 2.5 up to 5 uses SLOT_06, and 5 up to 8 approaches; each
                // of these queues a pause. At 8 or more it waits 0.8 to 1.0 s without queuing one.
                if (TargetDistance < 2.5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01); //通常
                    m_waitRequest = true;
                }
                else if (TargetDistance < 5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_06); //ドラゴンダッシュ
                    m_waitRequest = true;
                }
                else if (TargetDistance < 8)
                {
                    ActivateApproachAI(1, Random.Range(0.5f, 0.6f));
                    m_waitRequest = true;
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.8f, 1.0f));
                }
                break;
            default:
                break;
        }
    }


    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(1.5f, 2));
    }

    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        AddHate(attackerUID, (int)damage);
        m_accumulateDamage += (int)damage;
        // GetHpRateForAddDamage is given this hit's damage. Example with m_limitHP 20: a hit that
        // leaves the rate at 18 starts the self-destruct, and destructFrag keeps it from starting
        // twice.
        if (!destructFrag && GetHpRateForAddDamage(damage) <= m_limitHP)
        {
            SetBombing();
        }
        // The guard needs four things: no earlier guard, a rate still above 10, no queued pause,
        // and accumulated damage of at least m_damage10 (50 for max HP 1000). The accumulator then
        // restarts from 0.
        if (!m_gardFrag && GetHpRateForAddDamage(damage) > 10 && !m_waitRequest && m_accumulateDamage >= m_damage10)
        {
            m_gardFrag = true;
            ActivateSkillAttackAI(AISKILL.SLOT_05);
            m_accumulateDamage = 0;
        }
    }

    /// <summary>
    /// 自爆する
    /// </summary>
    private void SetBombing()
    {
        ActivateSkillAttackAI(AISKILL.SLOT_04);
        destructFrag = true;

        // Turns off the child named DamageCollision if Transform.Find locates it; when it is
        // missing, only the skill and the flag are set.
        var collider = this.transform.Find("DamageCollision");
        if (collider != null)
        {
            collider.gameObject.SetActive(false);
        }
    }
    //行動選択のパラメータを設定する
    private void SetActionState(int state)
    {
        // Also writes the state to slot 0, which is what GetPrivateParam in Start reads back.
        m_actionState = state;
        SetPrivateParam(ActStateIndex, m_actionState);
    }
}

public class MOB_212010001 : AIBase
{
    private const int ActStateIndex = 0;

    bool m_attacked;
    bool m_waitRequest;
    bool destructFrag;
    int m_accumulateDamage;
    int m_actionState;
    bool isBombingDone;
    /// <summary>
    /// Seconds accumulated from Time.deltaTime in Update; it is never reset.
    /// </summary>
    float m_countTime;

    public MOB_212010001()
    {

    }

    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(2f, 3);
        m_actionState = GetPrivateParam(ActStateIndex);
    }

    protected override void Update()
    {
        base.Update();
        // After 10 s the state is forced to 2 on every frame. This direct assignment does not
        // write slot 0, unlike SetActionState.
        m_countTime += Time.deltaTime;
        if (m_countTime > 10)
        {
            m_actionState = 2;
        }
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

    protected override void EnemyAttack()
    {
        if (m_waitRequest || m_attacked)
        {
            float time = 1f;
            if (m_attacked) { time += 1.5f; }

            ActivateWaitAI(Random.Range(time, time + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            return;
        }
        // The pause check above runs first, so state 2 only acts after any queued pause has been
        // played.
        switch (m_actionState)
        {
            case 0:
                if (TargetDistance < 5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_08); //Buffスキル
                    // Assigned directly, so slot 0 keeps its previous value here.
                    m_actionState = 1;
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.2f, 0.3f));
                }
                break;
            case 1:
                if (TargetDistance < 2.5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01); //通常
                    m_waitRequest = true;
                }
                else if (TargetDistance < 5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_06); //ドラゴンダッシュ
                    m_waitRequest = true;
                }
                else if (TargetDistance < 8)
                {
                    ActivateApproachAI(1, Random.Range(0.5f, 0.6f));
                    m_waitRequest = true;
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.8f, 1.0f));
                }
                break;
            case 2:
                // Runs on each call while the state is 2, so SLOT_04 is requested every time,
                // while isBombingDone limits OnBombing to a single call.
                SetBombing();
                break;
        }
    }

    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(1.5f, 2));
    }

    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        AddHate(attackerUID, (int)damage);
        m_accumulateDamage += (int)damage;
    }

    /// <summary>
    /// 自爆する
    /// </summary>
    private void SetBombing()
    {
        // Unlike MOB_212010000, this version leaves the DamageCollision child as it is.
        ActivateSkillAttackAI(AISKILL.SLOT_04);
        destructFrag = true;
    }

    //行動選択のパラメータを設定する
    private void SetActionState(int state)
    {
        m_actionState = state;
        SetPrivateParam(ActStateIndex, m_actionState);
    }
}

public class MOB_212010002 : AIBase
{
    private const int ActStateIndex = 0;

    bool m_attacked;
    bool m_waitRequest;
    bool destructFrag;
    int m_accumulateDamage;
    int m_actionState;
    bool isBombingDone;
    float m_countTime;

    public MOB_212010002()
    {

    }

    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(2f, 3);
        m_actionState = GetPrivateParam(ActStateIndex);
    }

    protected override void Update()
    {
        base.Update();
        m_countTime += Time.deltaTime;
        if (m_countTime > 10)
        {
            // Goes through SetActionState, so after 10 s slot 0 is rewritten with 2 on every
            // frame.
            SetActionState(2);
        }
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

    protected override void EnemyAttack()
    {
        if (m_waitRequest || m_attacked)
        {
            float time = 1f;
            if (m_attacked) { time += 1.5f; }

            ActivateWaitAI(Random.Range(time, time + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            return;
        }
        switch (m_actionState)
        {
            case 0:
                // Buffs at once whatever the distance, then moves to state 1.
                ActivateSkillAttackAI(AISKILL.SLOT_08); //Buffスキル
                SetActionState(1);
                break;
            case 1:
                if (TargetDistance < 2.5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01); //通常
                    m_waitRequest = true;
                }
                else if (TargetDistance < 5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_06); //ドラゴンダッシュ
                    m_waitRequest = true;
                }
                else if (TargetDistance < 8)
                {
                    ActivateApproachAI(1, Random.Range(0.5f, 0.6f));
                    m_waitRequest = true;
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.8f, 1.0f));
                }
                break;
            case 2:
                // As in the other timer mobs, the pause check comes first and OnBombing runs once
                // at the next action end.
                SetBombing();
                break;
        }
    }

    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(1.5f, 2));
    }

    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        AddHate(attackerUID, (int)damage);
        m_accumulateDamage += (int)damage;
    }

    /// <summary>
    /// 自爆する
    /// </summary>
    private void SetBombing()
    {
        ActivateSkillAttackAI(AISKILL.SLOT_04);
        destructFrag = true;
    }

    //行動選択のパラメータを設定する
    private void SetActionState(int state)
    {
        m_actionState = state;
        SetPrivateParam(ActStateIndex, m_actionState);
    }
}

public class MOB_212010003 : AIBase
{
    private const int ActStateIndex = 0;

    bool m_attacked;
    bool m_waitRequest;
    bool destructFrag;
    int m_accumulateDamage;
    int m_actionState;
    bool isBombingDone;
    float m_countTime;

    public MOB_212010003()
    {

    }

    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(2f, 3);
        m_actionState = GetPrivateParam(ActStateIndex);
    }

    protected override void Update()
    {
        base.Update();
        m_countTime += Time.deltaTime;
        // The self-destruct timer is 60 s for this mob.
        if (m_countTime > 60)
        {
            SetActionState(2);
        }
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

    protected override void EnemyAttack()
    {
        if (m_waitRequest || m_attacked)
        {
            float time = 1f;
            if (m_attacked) { time += 1.5f; }

            ActivateWaitAI(Random.Range(time, time + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            return;
        }
        switch (m_actionState)
        {
            case 0:
                if (TargetDistance < 5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_08); //Buffスキル
                    SetActionState(1);
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.2f, 0.3f));
                }
                break;
            case 1:
                if (TargetDistance < 2.5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01); //通常
                    m_waitRequest = true;
                }
                else if (TargetDistance < 5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_06); //ドラゴンダッシュ
                    m_waitRequest = true;
                }
                else if (TargetDistance < 8)
                {
                    ActivateApproachAI(1, Random.Range(0.5f, 0.6f));
                    m_waitRequest = true;
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.8f, 1.0f));
                }
                break;
            case 2:
                SetBombing();
                break;
        }
    }

    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(1.5f, 2));
    }

    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        AddHate(attackerUID, (int)damage);
        m_accumulateDamage += (int)damage;
    }

    /// <summary>
    /// 自爆する
    /// </summary>
    private void SetBombing()
    {
        ActivateSkillAttackAI(AISKILL.SLOT_04);
        destructFrag = true;
    }

    //行動選択のパラメータを設定する
    private void SetActionState(int state)
    {
        m_actionState = state;
        SetPrivateParam(ActStateIndex, m_actionState);
    }
}

public class MOB_212010004 : AIBase
{
    private const int ActStateIndex = 0;

    bool m_attacked;
    bool m_waitRequest;
    int m_actionState;
    bool isBombingDone;

    public MOB_212010004()
    {

    }

    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(2f, 3);
        m_actionState = GetPrivateParam(ActStateIndex);
    }

    /// <summary>
    /// This mob has no bombing state: OnActiveActionEnd is not overridden, its states stop at 1,
    /// and OnDamage only adds hate.
    /// </summary>
    protected override void EnemyAttack()
    {
        if (m_waitRequest || m_attacked)
        {
            float time = 1f;
            if (m_attacked) { time += 1.5f; }

            ActivateWaitAI(Random.Range(time, time + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            return;
        }
        switch (m_actionState)
        {
            case 0:
                if (TargetDistance < 5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_08); //Buffスキル
                    SetActionState(1);
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.2f, 0.3f));
                }
                break;
            case 1:
                if (TargetDistance < 2.5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01); //通常
                    m_waitRequest = true;
                }
                else if (TargetDistance < 5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_06); //ドラゴンダッシュ
                    m_waitRequest = true;
                }
                else if (TargetDistance < 8)
                {
                    ActivateApproachAI(1, Random.Range(0.5f, 0.6f));
                    m_waitRequest = true;
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.8f, 1.0f));
                }
                break;
        }
    }

    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(1.5f, 2));
    }

    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        AddHate(attackerUID, (int)damage);
    }

    //行動選択のパラメータを設定する
    private void SetActionState(int state)
    {
        m_actionState = state;
        SetPrivateParam(ActStateIndex, m_actionState);
    }
}

public class MOB_212010005 : AIBase
{
    private const int ActStateIndex = 0;

    bool m_attacked;
    bool m_waitRequest;
    bool destructFrag;
    int m_accumulateDamage;
    int m_actionState;
    bool isBombingDone;
    float m_countTime;

    public MOB_212010005()
    {

    }

    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(2f, 3);
        m_actionState = GetPrivateParam(ActStateIndex);
    }

    protected override void Update()
    {
        base.Update();
        m_countTime += Time.deltaTime;
        // The self-destruct timer is 30 s for this mob.
        if (m_countTime > 30)
        {
            SetActionState(2);
        }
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

    protected override void EnemyAttack()
    {
        if (m_waitRequest || m_attacked)
        {
            float time = 1f;
            if (m_attacked) { time += 1.5f; }

            ActivateWaitAI(Random.Range(time, time + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            return;
        }
        switch (m_actionState)
        {
            case 0:
                if (TargetDistance < 5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_08); //Buffスキル
                    SetActionState(1);
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.2f, 0.3f));
                }
                break;
            case 1:
                if (TargetDistance < 2.5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01); //通常
                    m_waitRequest = true;
                }
                else if (TargetDistance < 5)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_06); //ドラゴンダッシュ
                    m_waitRequest = true;
                }
                else if (TargetDistance < 8)
                {
                    ActivateApproachAI(1, Random.Range(0.5f, 0.6f));
                    m_waitRequest = true;
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.8f, 1.0f));
                }
                break;
            case 2:
                SetBombing();
                break;
        }
    }

    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(1.5f, 2));
    }

    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        AddHate(attackerUID, (int)damage);
        m_accumulateDamage += (int)damage;
    }

    /// <summary>
    /// 自爆する
    /// </summary>
    private void SetBombing()
    {
        ActivateSkillAttackAI(AISKILL.SLOT_04);
        destructFrag = true;
    }

    //行動選択のパラメータを設定する
    private void SetActionState(int state)
    {
        m_actionState = state;
        SetPrivateParam(ActStateIndex, m_actionState);
    }
}

public class MOB_212010006 : AIBase
{
    private const int ActStateIndex = 0;

    /// <summary>
    /// Counts state-1 decisions since the last SLOT_04 and is reset when state 2 is entered.
    /// </summary>
    int m_actionCount;
    int m_actState;
    bool m_waitRequest;
    /// <summary>
    /// Set together with the SLOT_04 action, so the pause that follows lasts 3.5 s instead of 2.5
    /// s.
    /// </summary>
    bool m_bomFrag;
    /// <summary>
    /// Number of state-1 decisions allowed before SLOT_04. OnDamage lowers it to 6 or 3, and it
    /// never returns to 8.
    /// </summary>
    int m_bomCount = 8;

    public MOB_212010006()
    {

    }

    public override void Start()
    {
        // Start does not read slot 0, so m_actState begins at 0 and the buff always runs first.
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(0.5f, 3); // no amount given: 3, as most mobs use (guessed)
    }

    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            if (m_bomFrag)
            {
                ActivateWaitAI(3.5f);
                m_bomFrag = false;
            }
            else
            {
                ActivateWaitAI(2.5f);
            }
            m_waitRequest = false;
            return;
        }
        // Example: with m_bomCount 8 the check passes once the counter reaches 9, so every ninth
        // state-1 decision is followed by SLOT_04; with 3, every fourth is.
        if (m_actionCount > m_bomCount)
        {
            SetActState(2);
            m_actionCount = 0;
        }
        // Drawn on every call but used only in state 1: 0 to 29 (30%) gives SLOT_06, 30 to 64
        // (35%) gives SLOT_07, and 65 to 99 (35%) gives a 2 s wait with no pause queued. Under
        // distance 3, SLOT_01 is chosen whatever the roll.
        var rand = Random.Range(0, 100);
        switch (m_actState)
        {
            case 0:
                ActivateSkillAttackAI(AISKILL.SLOT_08); //Buffスキル
                SetActState(1);
                break;
            case 1:
                if (TargetDistance < 3)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01); //通常
                    m_waitRequest = true;
                }
                else if (rand < 30)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_06);
                    m_waitRequest = true;
                }
                else if (rand < 65)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_07);
                    m_waitRequest = true;
                }
                else
                {
                    ActivateWaitAI(2);
                }
                // Counted for every state-1 branch, including the plain wait.
                m_actionCount++;
                break;
            case 2:
                ActivateSkillAttackAI(AISKILL.SLOT_04);
                m_waitRequest = true;
                m_bomFrag = true;
                // Returns straight to state 1, so SLOT_04 repeats every cycle; destructFrag and
                // OnBombing are not involved in this class.
                SetActState(1);
                break;
        }
    }

    //行動選択のパラメータを設定する
    private void SetActState(int state)
    {
        m_actState = state;
        SetPrivateParam(ActStateIndex, m_actState);
    }

    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(1.2f, 1.8f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
        // Both thresholds use the HP rate after this hit. Under 30 sets 3, 30 up to 50 sets 6, and
        // higher rates leave the value unchanged.
        if (GetHpRateForAddDamage(damage) < 30)
        {
            m_bomCount = 3;
        }
        else if (GetHpRateForAddDamage(damage) < 50)
        {
            m_bomCount = 6;
        }
    }
}
