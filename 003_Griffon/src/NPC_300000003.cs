/*
 * Runs an NPC that makes short random moves near its position while its target is within 7.5, and
 * idles briefly otherwise. The m_waitRequest flag puts a 2 to 2.5 second wait after each move.
 * Speech balloons depend on the HP rate and a 25% roll, and damage is added directly as hate
 * against the attacker.
 */
using UnityEngine;

public class NPC_300000003 : AIBase 
{
	// -----------------------------------
	// [ Variable ]
	// -----------------------------------
	private bool 		m_SpeechFrag;

	private bool 		m_waitRequest;


	// FUNC

	public override void Start()
	{
		base.Start();

		ChoiceTargetFunction = IsNearestPlayer;

		AddUpdateHateForRange(1f, 1);
	}
	protected override void EnemyAttack()
	{
		int rand = Random.Range(0, 100);
		// A pending wait uses up this call and returns, so moves and long waits take turns.
		if(m_waitRequest)
		{
			ActivateWaitAI(Random.Range(2f, 2.5f));
			m_waitRequest = false;

			return;
		}

		if(TargetDistance < 7.5f)
		{
			SetActiveAction(new AIMoveRandomlyRange(Random.Range(0.5f, 0.8f), Random.Range(0.5f, 0.8f), CachedTransform.position));

			if(rand < 25)
			{
				if(m_SpeechFrag == false)
				{
					SpeechActionNomal();

					// This is set after the call because SpeechActionNomal clears it. The flag is
					// only cleared inside the speech methods, and those are only reached while it
					// is false, so from here on all speech in this class stays suppressed.
					m_SpeechFrag = true;
				}
			}

			m_waitRequest = true;
		}
		else
		{
			ActivateWaitAI(Random.Range(0.8f, 1f));

			if(rand < 25)
			{
				if(m_SpeechFrag == false)
				{
					SpeechActionWait();
				}
			}
		}
	}
	protected override void EnemyStandby()
	{
		int rand = Random.Range(0, 100);
		if(m_waitRequest)
		{
			ActivateWaitAI(Random.Range(2f, 2.5f));
			m_waitRequest = false;
		}
		ActivateWaitAI(Random.Range(0.8f, 1f));
		m_waitRequest = true;

		if(rand < 25)
		{
			if(m_SpeechFrag == false)
			{
				SpeechActionWait();
			}
		}
	}

	public void SpeechActionNomal()
	{
		int rand = Random.Range(0, 100);

		// An HP rate above 50 picks from the first pair. At exactly 50 or below, the second pair
		// is used, and it shares one balloon with the first pair.
		if(GetHpRate() > 50)
		{
			if(rand < 50)
			{
				ShowSpeechBalloon(39001019);
			}
			else
			{
				ShowSpeechBalloon(39001020);
			}
		}
		else
		{
			if(rand < 50)
			{
				ShowSpeechBalloon(39001020);
			}
			else
			{
				ShowSpeechBalloon(39001021);
			}
		}

		m_SpeechFrag = false;
	}
	public void SpeechActionWait()
	{
		int rand = Random.Range(0, 100);

		if(GetHpRate() > 50)
		{
			if(rand < 50)
			{
				ShowSpeechBalloon(39001016);
			}
			else
			{
				ShowSpeechBalloon(39001017);
			}
		}
		else
		{
			if(rand < 50)
			{
				ShowSpeechBalloon(39001017);
			}
			else
			{
				ShowSpeechBalloon(39001018);
			}
		}

		m_SpeechFrag = false;
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
	}
}
