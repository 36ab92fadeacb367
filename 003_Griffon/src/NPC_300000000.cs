/*
 * Makes an NPC follow the nearest player while showing timed speech balloons whose lines depend on
 * its HP stage. Update adds frame time to m_countTime. EnemyAttack shows a line only when that
 * counter passes m_countOver, and it checks only when an action ends with a target, so lines can
 * appear later than the threshold. The three-argument OnDamage sets the stage flags from HP
 * thresholds. EnemyAttack checks those flags in order, 1 first and 5 last, and the first true flag
 * picks the line pair.
 */
using UnityEngine;
using System;
using GriffonData;

public class NPC_300000000 : AIBase
{
	public NPC_300000000()
	{
	}
	
	float m_countTime;
	/// <summary>
	/// The first line waits 5 s; after that the gap becomes 8 s, and 4 s once stage 5 is reached.
	/// </summary>
	float m_countOver = 5.0f;
	/// <summary>
	/// Starts true so that the first timed line is always 39001000, whatever the HP stage.
	/// </summary>
	bool m_scriptFrag1 = true;
	bool m_scriptFrag2;
	bool m_scriptFrag3;
	bool m_scriptFrag4;
	bool m_scriptFrag5;

    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsNearestPlayer;

        AddNpcUpdateHateForRange(0.5f, 5);
    }

    protected override void Update()
    {
        base.Update();
		
		m_countTime += Time.deltaTime;
    }

    protected override void OnActiveActionEnd()
    {
        // ターゲットが存在するなら攻撃、そうでないなら待機AIを起動する
        if (TargetObject != null)
        {
            EnemyAttack();
        }
        else
        {
            EnemyStandby();
        }
    }

    protected override void EnemyAttack()
    {
		if(m_countTime > m_countOver)
		{
			if(m_scriptFrag1 == true)
			{
				m_countOver = 8;
				m_countTime = 0;
				m_scriptFrag1 = false;
				// Stage 2 starts only if damage has not already set a later stage; otherwise that
				// later stage's lines begin on the next timeout.
				m_scriptFrag2 = !(m_scriptFrag3 || m_scriptFrag4 || m_scriptFrag5);
				ShowSpeechBalloon(39001000);
				
			}
			else if(m_scriptFrag2 == true)
			{
				// Range(0, 100) gives 0 to 99, so the first line of each pair takes 51 of 100
				// draws.
				if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					m_countTime = 0;
					ShowSpeechBalloon(39001001);
				}
				else
				{
					m_countTime = 0;
					ShowSpeechBalloon(39001002);
				}
			}
			else if(m_scriptFrag3 == true)
			{
				if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					m_countTime = 0;
					ShowSpeechBalloon(39001003);
				}
				else
				{
					m_countTime = 0;
					ShowSpeechBalloon(39001004);
				}
			}
			else if(m_scriptFrag4 == true)
			{
				if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					m_countTime = 0;
					ShowSpeechBalloon(39001005);
				}
				else
				{
					m_countTime = 0;
					ShowSpeechBalloon(39001006);
				}
			}
			else if(m_scriptFrag5 == true)
			{
				m_countOver = 4;
				if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					m_countTime = 0;
					ShowSpeechBalloon(39001007);
				}
				else
				{
					m_countTime = 0;
					ShowSpeechBalloon(39001008);
				}
			}
		}
		
        if (TargetDistance < 2f)
        {
            ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
        }
        else
        {
            // This calls SetActiveAction with a new AIKeepRange directly, instead of a helper.
            SetActiveAction(new AIKeepRange(1f, 0.5f, false, UnityEngine.Random.Range(0.1f, 0.5f)));
        }
    }

    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
    }
	
	protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
	{
		// Stage flags are set in order from the lowest HP threshold; damage that drops HP past
		// several thresholds at once clears every earlier stage flag.
		if(GetHpRateForAddDamage(damage) <= 20)
		{
			// Example: a hit that leaves the reported HP rate at 15 lands here, turning stages 2
			// to 4 off and stage 5 on.
			m_scriptFrag5 = true;
			m_scriptFrag4 = false;
			m_scriptFrag3 = false;
			m_scriptFrag2 = false;
		}
		else if(GetHpRateForAddDamage(damage) <= 60)
		{
			m_scriptFrag4 = true;
			m_scriptFrag3 = false;
			m_scriptFrag2 = false;
		}
		else if(GetHpRateForAddDamage(damage) <= 70)
		{
			m_scriptFrag3 = true;
			m_scriptFrag2 = false;
		}
	}
}
