/*
 * Gives a combat NPC the same turn logic as NPC_02100000, aiming at the nearest mob or player and
 * adding hate from damage. Update counts elapsed time and switches m_quest8 on for good once more
 * than one mob of the given ID is alive. That switch makes OnActiveActionEnd use the simpler
 * EnemyAttack_qest8 routine. Otherwise EnemyAttack spaces out skills with pauses and repositions
 * by distance. It also detects standing still between calls and then schedules Destructive_object,
 * which fires a skill on the next action end.
 */
using UnityEngine;
using System;
using GriffonData;

public class NPC_02200000 : NpcAIBase
{
	public NPC_02200000 ()
	{
	}
		
	#region Field
	
	bool m_waitRequest = false;
	bool m_attacked  = false;
	bool m_quest8 = false;
	/// <summary>
	/// Stays false until the timed 0.5 s pause in EnemyAttack_qest8 fires once after 6.5 s of
	/// elapsed time.
	/// </summary>
	bool m_scriptFrag1OFF;
	float m_countTime;
	bool m_attackFlag;
	/// <summary>
	/// Set when the NPC is found nearly motionless; OnActiveActionEnd reads it to fire
	/// Destructive_object next instead of EnemyAttack.
	/// </summary>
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
				
				// Under 0.2 units of movement since the last stored position, and no skill just
				// used, counts as stuck.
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
				
				// For example, m_attacked raises time from 1 to 2, giving a pause between 2 and
				// 2.5 s.
				ActivateWaitAI(UnityEngine.Random.Range(time, time + 0.5f));
				
				m_waitRequest = false;
				m_attacked = false;
				
				return;
			}
			
			if(TargetDistance < 1.5f)
			{
                ActivateKeepRangeAI(3f, 1.0f, true, UnityEngine.Random.Range(1.5f, 2f));
				m_waitRequest = true;
			}
			else if (TargetDistance < 3.5f)
			{
				// The skill fires only when the z part of GetAbsTargetVector is under 1; otherwise
				// the NPC repositions and pauses next turn.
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
	
		// Recorded only on paths that reach here, so the early return above leaves the previous
		// position in place.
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
					// Range(0, 100) returns 0 to 99, so this branch takes 51 of the 100 values;
					// both branches issue the same 0.5 s wait.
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
