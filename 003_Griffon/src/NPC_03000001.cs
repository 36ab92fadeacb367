/*
 * Runs a combat NPC that picks a new action whenever the current one ends, aiming at the nearest
 * mob or player. Update only accumulates elapsed time. EnemyAttack uses that time to show one
 * speech balloon after 6 s. It also spaces skills with pauses and repositions at a range of 2. If
 * the NPC barely moved since the previous call, it sets m_connectionFrag, and the next action end
 * runs Destructive_object to fire a skill.
 */
using UnityEngine;
using System;
using GriffonData;

public class NPC_03000001 : NpcAIBase
{
	public NPC_03000001 ()
	{
	}
		
	#region Field
	
	bool m_waitRequest = false;
	bool m_attacked  = false;
	/// <summary>
	/// Becomes true when the one-time speech balloon is shown, so it is shown at most once.
	/// </summary>
	bool m_scriptFrag1OFF;
	float m_countTime;
	bool m_attackFlag;
	bool m_connectionFrag;
	
	Vector3 m_lastPos;

	#endregion
	
    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsNearestMobOrPlayer;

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
            if(m_connectionFrag == true)
			{
				Destructive_object();
			}
			else
			{
        		EnemyAttack();
			}
        }
        else
        {
            EnemyStandby();
        }
    }

	public void Destructive_object()
	{
		ActivateSkill();
		m_connectionFrag = false;
		// Marks that a skill just fired, so the following stuck check does not mistake standing
		// still for being stuck.
		m_attackFlag = true;
	}

    protected override void EnemyAttack()
    {
		Vector3 absPos = GetAbsTargetVector();
		
		if(TargetObject.IsPlayer == true)
		{
			if(TargetDistance < 4.0f)
			{
           		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));		
			}
			else
			{
				float unit_sqrMagnitude = (m_lastPos - CachedTransform.position).sqrMagnitude;
				
				// 0.04 is 0.2 squared: moving under 0.2 units since the last stored position
				// counts as stuck.
				if( m_attackFlag == false && unit_sqrMagnitude < 0.04f)
				{
					ActivateWaitAI(0.2f);
					m_connectionFrag = true;
				}
				else
				{
					ActivateKeepRangeAI(3f, 1.5f, false, UnityEngine.Random.Range(0.1f, 0.5f));
					m_attackFlag = false;
				}
			}
		}
		else
		{
			if (m_waitRequest == true || m_attacked == true)
			{
				float time = 1.0f;
				
				if (m_attacked == true)
				{
					time++;
				}
				
				// The pause is 1 to 1.5 s, or 2 to 2.5 s when m_attacked is set, since time is
				// then incremented to 2.
				ActivateWaitAI(UnityEngine.Random.Range(time, time + 0.5f));
				
				m_waitRequest = false;
				m_attacked = false;
				
				// This return skips the m_lastPos update at the end of the method.
				return;
			}
			
			if(m_scriptFrag1OFF == false)
			{
				if(m_countTime > 6.0f)
				{
					// Draws from 0 to 99, so "Comes!" takes 51 of 100 values and "Go ahead!" the
					// other 49.
					if (UnityEngine.Random.Range(0, 100) <= 50)
					{
						ActivateWaitAI(0.5f);
						this.ShowSpeechBalloon("Comes!");
						m_scriptFrag1OFF = true;
					}
					else
					{
						ActivateWaitAI(0.5f);
						this.ShowSpeechBalloon("Go ahead!");
						m_scriptFrag1OFF = true;
					}
				}
			}
			// Runs in the same call as any balloon pause above, so a second action follows that
			// 0.5 s wait at once.
			if( TargetDistance < 2.5f)
			{
				if(absPos.z < 1.2f)
				{
					ActivateSkill();
					m_waitRequest = true;
					m_attackFlag = true;
				}
				else
				{
                	ActivateKeepRangeAI(2f, 1f, false, UnityEngine.Random.Range(1.5f, 2f));
					m_waitRequest = true;
				}
			}
			else
			{
				float unit_sqrMagnitude = (m_lastPos - CachedTransform.position).sqrMagnitude;
				
				if( m_attackFlag == false && unit_sqrMagnitude < 0.04f)
				{
					ActivateWaitAI(0.2f);
					m_connectionFrag = true;
					m_attackFlag = false;
				}
				else
				{
					ActivateKeepRangeAI(2f, 1f, false, UnityEngine.Random.Range(0.5f, 1f));
					m_attackFlag = false;
				}
			}
		}
	
		m_lastPos = CachedTransform.position;
    }
	
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
    }
}
