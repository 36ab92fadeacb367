/*
 * Runs a combat NPC with the same turn logic as NPC_03100000, aiming at the nearest mob or player.
 * Update counts elapsed time and latches m_quest8 once more than one mob of the given ID is alive.
 * In EnemyAttack, that flag enables Speech, a single 0.5 s pause after 6 s. The rest of
 * EnemyAttack spaces skills with pauses, repositions at a range of 2, and turns a near-standstill
 * into a Destructive_object skill on the next action end. EnemyAttack_qest8 is a simpler routine
 * that fires a skill inside 1.8 units and keeps range otherwise.
 */
using GriffonData;

public class NPC_03200000 : NpcAIBase
{

	public NPC_03200000 ()
	{
	}

	
	bool m_waitRequest = false;
	bool m_attacked  = false;
	/// <summary>
	/// Set by Update and never cleared in the shown code; EnemyAttack reads it before calling
	/// Speech.
	/// </summary>
	bool m_quest8 = false;
	/// <summary>
	/// Set by Speech or EnemyAttack_qest8 once the timed pause fires, so that pause happens only
	/// once.
	/// </summary>
	bool m_scriptFrag1OFF;
	float m_countTime;
	/// <summary>
	/// True right after a skill, so the next stuck check does not treat standing still as stuck;
	/// cleared by the next keep-range step.
	/// </summary>
	bool m_attackFlag;
	bool m_connectionFrag;
	
	UnityEngine.Vector3 m_lastPos;

    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsNearestMobOrPlayer;

        AddNpcUpdateHateForRange(0.5f, 5);
    }

    protected override void Update()
    {
        base.Update();
		
		m_countTime += UnityEngine.Time.deltaTime;
		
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
		m_attackFlag = true;
	}
		
	

    protected override void EnemyAttack()
    {
		UnityEngine.Vector3 absPos = GetAbsTargetVector();
		
		if(TargetObject.IsPlayer == true)
		{
			if(TargetDistance < 4.0f)
			{
           		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));		
			}
			else
			{
				float unit_sqrMagnitude = (m_lastPos - CachedTransform.position).sqrMagnitude;
				
				// Less than 0.2 units moved (0.04 is 0.2 squared), with no skill just used, counts
				// as stuck.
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
				
				// With m_attacked set, time is 2 and the pause falls between 2 and 2.5 s.
				ActivateWaitAI(UnityEngine.Random.Range(time, time + 0.5f));
				
				m_waitRequest = false;
				m_attacked = false;
				
				// Returning skips the m_lastPos update at the end, so the next comparison uses an
				// older position.
				return;
			}
			
			if(m_scriptFrag1OFF == false && m_quest8 == true)
			{
				Speech();
			}
			if( TargetDistance < 2.5f)
			{
				// Fires only when the z part of GetAbsTargetVector is under 1.2; otherwise the NPC
				// repositions and pauses on the next turn.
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
			
			// The timed pause here does not return, so the distance check below issues another
			// action in the same call.
			if(m_scriptFrag1OFF == false)
			{
				if(m_countTime > 6.0f)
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
			
			// The skill range here is 1.8, tighter than the 2.5 used in EnemyAttack.
			if( TargetDistance < 1.8f)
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
	
	public void Speech()
	{
		if(m_countTime > 6.0f)
		{
			// Values 0 to 99 are drawn, so this branch takes 51 of 100.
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

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
    }
}
