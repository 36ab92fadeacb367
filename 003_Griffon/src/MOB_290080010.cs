/*
 * Runs an enemy that self-destructs after a time limit, and fires skills when its HP rate crosses
 * thresholds before that. UpdateImpl adds frame time and latches m_escapeFlag once the limit
 * passes. The next EnemyAttack then calls SetBombing. After that, OnActiveActionEnd calls
 * OnBombing a single time. Until the limit, EnemyAttack tries an HP-threshold skill from
 * AIActionList first, then a pending post-hit wait, then idle waits or a short approach. OnDamage
 * counts hits, and during a wait it may answer with a skill chosen by target distance. The
 * subclasses differ only in the time limit they pass to UpdateImpl.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class MOB_290080010 : AIBase
{
	/// <summary>
	/// Set by OnDamage whenever it reacts during a wait, and cleared by the next EnemyAttack that
	/// reaches the pending-wait check.
	/// </summary>
	private bool m_waitRequest = false;

    private bool m_escapeFlag = false;

	/// <summary>
	/// Seconds summed from Time.deltaTime since the first update; nothing resets it.
	/// </summary>
	private float m_countTime = 0;

	/// <summary>
	/// Incremented on every hit whatever the current action, and cleared only when OnDamage fires a
	/// counter skill.
	/// </summary>
	private int m_damageCount = 0;

    private bool m_isAttackAction = false;

    /// <summary>
    /// The HP-rate threshold last passed; starting at int.MaxValue lets the first drop to 90 or
    /// below match a key.
    /// </summary>
    private int m_hpFlag = int.MaxValue;

	private bool destructFrag = false;

    private bool isBombingDone = false;

	/// <summary>
	/// Keys are HP-rate thresholds, and each value is the skill used when the rate reaches or falls
	/// below that key.
	/// </summary>
	private Dictionary<int, Action<MOB_290080010>> AIActionList = new Dictionary<int, Action<MOB_290080010>> ()
	{
        {10, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_05);}},
        {20, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_02);}},
        {30, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_02);}},
        {40, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_05);}},
        {50, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_02);}},
        {60, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_02);}},
        {70, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_05);}},
        {80, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_02);}},
        {90, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_02);}}
	};

	#region Constructors
	
    public MOB_290080010()
	{
	}
	#endregion

    public override void Start()
	{
		base.Start();
        
        //近い順にターゲットを変える
        ChoiceTargetFunction = IsHatePeak;

		// Mobの1m以内にPlayerがいる場合、自身のヘイトを上げる処理の登録
        AddUpdateHateForRange(1f, 5);
    }
	
    protected override void Update()
    {
        UpdateImpl(30);
    }

    protected override void OnActiveActionEnd ()
	{
		// Once SetBombing has run, normal action selection stops for good; isBombingDone keeps
		// OnBombing to the first action end.
		if (this.destructFrag) 
		{
            if (!isBombingDone)
            {
                 OnBombing(this.battleData.ObjectID);
                 isBombingDone = true;
            }
            return;
		}
		base.OnActiveActionEnd ();
	}
	
	protected void UpdateImpl(float escapeTime)
	{
		base.Update ();

		this.m_countTime += Time.deltaTime;
		// With escapeTime 30, the flag latches on the first frame after 30 seconds and stays set.
		if(!m_escapeFlag
		&& m_countTime > escapeTime)
		{
			this.m_escapeFlag = true;
		}
	}
	
	protected override void EnemyAttack()
	{
		// The escape check comes first, so self-destruct begins at the first attack decision after
		// the limit.
		if ( this.m_escapeFlag)
		{
			this.SetBombing ();
			return;
		}

        //攻撃後に次の攻撃をHP比率から算出する
        if(m_isAttackAction == true)
        {
             // Resetting to the current rate means only thresholds below that rate can fire next.
             m_hpFlag = GetHpRate();
             m_isAttackAction = false;
        }

        foreach (var i in AIActionList) 
        {
            // Example: m_hpFlag 90 and a rate of 75 match key 80 (90 > 80, 75 <= 80), firing
            // SLOT_02 and setting m_hpFlag to 80.
            if ((m_hpFlag > i.Key) && (GetHpRate() <= i.Key))
            {
                i.Value(this);
                m_hpFlag = i.Key;
                m_isAttackAction = true;
                return;
            }
        }

		/// ダメージを受けた時、透明スキル+待機  もしくは 透明スキル＋ランダム待機で最初に呼ばれる
		/// ダメージフラグが立ってるかどうか
		if (m_waitRequest) 
		{
            // Waits 2 to 2.5 seconds after a hit reaction.
            float num = 2;
            ActivateWaitAI (Random.Range (num, num + 0.5f));
            this.m_waitRequest = false;
			return;
		}
        
        // The approach below is reached only when Probability(95) is false and the target is 3 or
        // more away.
        if(Probability(95))
        {
            ActivateWaitAI(Random.Range(0.8f, 1f));
            return;
        }

        if (TargetDistance < 3f) 
        {
            ActivateWaitAI(Random.Range(0.8f, 1f));
            return;
        }

		ActivateApproachAI (0.3f, Random.Range(0.5f, 0.6f));
	}

    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(0.8f, 1f));
    }
	
    //Attack_04スキルがするので、自爆してください。と指示を出す
	private void SetBombing()
	{
        // The skill is started before the flag is set, so the next OnActiveActionEnd takes the
        // bombing path.
        ActivateSkillAttackAI(AISKILL.SLOT_04);
		this.destructFrag = true;
		var dmgCol = base.transform.Find ("DamageCollision");
		if (dmgCol != null) 
		{
			dmgCol.gameObject.SetActive (false);
		}
	}
	
	protected override void OnDamage (uint attackerUID, uint damage)
	{
        //ダメージの1/10をヘイトに代入
		this.AddHate (attackerUID, (int)damage/10);
		this.m_damageCount++;

        //スキルの振り分け
        switch (m_nowAction)
        {
            //アクション中はスキルのためだめ。
            case AIACTION.SKILLATTACK:
                break;

            //10回ダメージを受けた場合
            case AIACTION.WAIT:
                // The counter is above 10 on the eleventh hit since the last reset, so a counter
                // skill is forced then.
                if (m_damageCount > 10)
                {
                    // Closer than 3 it picks SLOT_01 when Probability(80) is true and SLOT_02
                    // otherwise; farther away it uses SLOT_03.
                    if (TargetDistance < 3f) 
                    {
                        (Probability(80) ? new Action(() => ActivateSkillAttackAI(AISKILL.SLOT_01)) : () => ActivateSkillAttackAI(AISKILL.SLOT_02)).Invoke();
                    }
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_03);
                    }
                    m_waitRequest = true;
                    m_damageCount = 0;
                    m_damageCount = 0;
                }

                //ダメージ確立はマジックナンバーではない。excel的にそうなる。
                else if (Probability (8))
                {
                    if (TargetDistance < 3f) 
                    {
                        (Probability(80) ? new Action(() => ActivateSkillAttackAI(AISKILL.SLOT_01)) : () => ActivateSkillAttackAI(AISKILL.SLOT_02)).Invoke();
                    }
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_03);
                    }
                    m_waitRequest = true;
                    m_damageCount = 0;
                }
                else
                {
                    //ダメージ食らった状態だけで待機
                    //もし、DamageCastが単発で全部当たる場合、ノックバックが少なくなり、動かない。
                    ActivateWaitAI(Random.Range(0.5f,0.5f));
                    m_waitRequest = true;
                }
                break;
        }
        return;
    }
}

/// <summary>
/// Same AI with a 60-second limit before self-destruct.
/// </summary>
public class MOB_290080011 : MOB_290080010
{
	#region Constructors	
    public MOB_290080011()
	{
	}
	#endregion
	protected override void Update()
    {
        //1分
        UpdateImpl(60);
    }
}
public class MOB_290080012 : MOB_290080010
{
	#region Constructors
	
    public MOB_290080012()
	{
	}
	#endregion
	protected override void Update()
    {
        //1分30秒
        UpdateImpl(90);
    }
}
public class MOB_290080013 : MOB_290080010
{
	#region Constructors	
    public MOB_290080013()
	{
	}
	#endregion
	protected override void Update()
    {
        //2分
        UpdateImpl(120);
    }
}
