/*
 * Runs a combat NPC that chooses its next action each time the current one ends, aiming at the
 * nearest mob or player. Update adds frame time to a counter and sets m_quest8 once more than one
 * mob of the given ID is alive. From then on, OnActiveActionEnd sends every targeted turn to
 * EnemyAttack_qest8 instead of EnemyAttack. EnemyAttack also checks whether the NPC is stuck: it
 * stores the position at the end of each call. If the NPC moved under 0.2 units since then, it
 * waits briefly and sets m_connectionFrag, so the next action end fires a skill through
 * Destructive_object.
 */
using UnityEngine;
using System;
using GriffonData;

public class NPC_02100000 : NpcAIBase
{
	public NPC_02100000 ()
	{
	}
		
	#region Field
	
	/// <summary>
	/// Set after a skill or a close-range reposition, so the next non-player turn starts with a
	/// pause; cleared when that pause is issued.
	/// </summary>
	bool m_waitRequest = false;
	bool m_attacked  = false;
	bool m_quest8 = false;
	bool m_scriptFrag1OFF;
	float m_countTime;
	/// <summary>
	/// True right after a skill fires. The stuck check is skipped while it is set, and the next
	/// keep-range step clears it.
	/// </summary>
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
		
		if(m_quest8 == false)
		{
			if (GetAliveMobCount(209010191) > 1)
			{
				// No shown code clears this, so once more than one such mob is alive the NPC stays
				// on EnemyAttack_qest8.
				m_quest8 = true;
			}
		}
    }


    protected override void OnActiveActionEnd()
    {
        // ターゲットが存在するなら攻撃、そうでないなら待機AIを起動する
        if (TargetObject != null)
        {			
			if(m_quest8 == true)
			{
				EnemyAttack_qest8();
			}
			else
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
				
				// 0.04 is 0.2 squared, so this means the NPC moved under 0.2 units since the last
				// stored position.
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
				
				// With m_attacked set, time becomes 2 and the pause is drawn from 2 to 2.5 s;
				// otherwise it is drawn from 1 to 1.5 s.
				ActivateWaitAI(UnityEngine.Random.Range(time, time + 0.5f));
				
				m_waitRequest = false;
				m_attacked = false;
				
				// This return skips the m_lastPos update at the end, so the next stuck check
				// compares against an older position.
				return;
			}
			
			if(TargetDistance < 1.5f)
			{
                ActivateKeepRangeAI(3f, 1.0f, true, UnityEngine.Random.Range(1.5f, 2f));
				m_waitRequest = true;
			}
			else if (TargetDistance < 3.5f)
			{
				if(absPos.z < 1.0f)
				{
					ActivateSkill();
					m_waitRequest = true;
					m_attackFlag = true;
				}
				else
				{
                	ActivateKeepRangeAI(3f, 0.7f, false, UnityEngine.Random.Range(1.5f, 2f));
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
					ActivateKeepRangeAI(3f, 0.7f, false, UnityEngine.Random.Range(0.5f, 1f));
					m_attackFlag = false;
				}
			}
		}
	
		m_lastPos = CachedTransform.position;
    }

    public void EnemyAttack_qest8()
    {
		if(TargetObject.IsPlayer == true)
		{
			if(TargetDistance < 4.0f)
			{
           		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
			}
			else
			{
				 ActivateKeepRangeAI(3f, 1.5f, false, UnityEngine.Random.Range(0.1f, 0.5f));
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
				
				ActivateWaitAI(UnityEngine.Random.Range(time, time + 0.5f));			
				m_waitRequest = false;
				m_attacked = false;
				return;
			}
			
			if(m_scriptFrag1OFF == false)
			{
				if(m_countTime > 6.5f)
				{
					if (UnityEngine.Random.Range(0, 100) <= 50)
					{
						ActivateWaitAI(0.5f);
						m_scriptFrag1OFF = true;
					}
					else
					{
						ActivateWaitAI(0.5f);
						m_scriptFrag1OFF = true;
					}
				}
			}
			
			// This still runs in the same call after the timed 0.5 s wait above, so a second
			// action is issued right after it.
			if( TargetDistance < 3.0f)
			{
				ActivateSkill();
				m_waitRequest = true;
			}
			else
			{
				 ActivateKeepRangeAI(3f, 1.5f, false, UnityEngine.Random.Range(0.1f, 0.5f));
			}
	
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
}
