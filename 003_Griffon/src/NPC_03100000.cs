/*
 * Runs a combat NPC that picks a new action whenever the current one ends, aiming at the nearest
 * mob or player. Update counts elapsed time and sets m_quest8 for good once more than one mob of
 * the given ID is alive. Here that flag does not change the dispatch in OnActiveActionEnd.
 * Instead, it lets EnemyAttack call Speech, which issues a single 0.5 s pause after 6 s.
 * EnemyAttack also watches for the NPC standing still between calls and then schedules
 * Destructive_object to fire a skill.
 */
using GriffonData;

public class NPC_03100000 : NpcAIBase
{
	public NPC_03100000 ()
	{
	}
		

	bool m_waitRequest = false;
	bool m_attacked  = false;
	/// <summary>
	/// Latched to true by Update; the one-time Speech pause in EnemyAttack is gated on it.
	/// </summary>
	bool m_quest8 = false;
	bool m_scriptFrag1OFF;
	float m_countTime;
	bool m_attackFlag;
	/// <summary>
	/// Set by the stuck check; the next OnActiveActionEnd reads it and clears it through
	/// Destructive_object.
	/// </summary>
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
				
				// If m_attacked is set, time becomes 2, giving a pause of 2 to 2.5 s instead of 1
				// to 1.5 s.
				ActivateWaitAI(UnityEngine.Random.Range(time, time + 0.5f));
				
				m_waitRequest = false;
				m_attacked = false;
				
				return;
			}
			
			// Speech issues its own wait, yet the distance branch below still runs and issues
			// another action in the same call.
			if(m_scriptFrag1OFF == false && m_quest8 == true)
			{
				Speech();
			}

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
				
				// 0.04 equals 0.2 squared, so this fires when the NPC moved under 0.2 units since
				// the last stored position.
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
	
		// The early return for the pause path skips this, so that path keeps the previous
		// position.
		m_lastPos = CachedTransform.position;
    }



	

    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
    }

	public void Speech()
	{
		if(m_countTime > 6.0f)
		{
			// Range(0, 100) returns 0 to 99, so this branch takes 51 of 100 values; both branches
			// issue the same wait and set the flag.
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
