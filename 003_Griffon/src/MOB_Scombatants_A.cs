/*
 * Drives a combatant that skirmishes in state 0 and turns aggressive in state 1. It uses the same
 * wait and wander cycle as the commander, driven by m_waitRequest and m_waitRequest2. The switch
 * to state 1 happens only on a wait turn, by a chance that grows with every hit. SetLeaderOrder's
 * result can block that switch entirely.
 */
using UnityEngine;

public class MOB_Scombatants_A : AIBase
{
	const int ActStateIndex = 0;

	protected bool m_SpeeachFrag = true;
	protected bool m_LongdistanceFrag = false;
	protected  float m_Attackdistance = 3.0f;
	bool m_waitRequest = false;
	bool m_waitRequest2 = false;
	bool m_WanderingFrag = false;
	bool m_SpecificAIFrag = false;

	protected  string m_LeaderAIname = "NoName";

	int m_actState;
	protected int m_StatechangeProbability=5;
	int m_SpeeachProbability=5;
	int m_SpeeachProbability2=12;

	#region initialization
	public MOB_Scombatants_A()
	{
		m_Attackdistance=3.0f;
		m_SpeeachFrag=false;
		m_LongdistanceFrag=false;
		m_LeaderAIname="NoName";
		m_StatechangeProbability=5;
	}
	public override void Start()
	{
		base.Start();

		ChoiceTargetFunction = IsHatePeak;

		AddUpdateHateForRange(0.8f,1);

		m_actState = GetPrivateParam( ActStateIndex );

	    // The result of SetLeaderOrder is kept in m_SpecificAIFrag; a true value prevents the move
	    // from state 0 to state 1.
	    m_SpecificAIFrag =  SetLeaderOrder ("MOB_S_combatants_B", OnChildActiveAction );
	}

	#endregion initialization

	#region function

	protected override void EnemyAttack()
	{

		//wait method (next priority)
		//approach wit VggroupC

		if (m_waitRequest2 == true) {
			ActivateApproachAI( 0.3f, 0.3f );

			m_waitRequest2 = false;
			return;
		}

		if (m_waitRequest == true) {
			// Example: m_StatechangeProbability is 5 at first; after three hits it is 8, raising
			// the chance of entering state 1 on each wait turn.
			if(m_actState==0 && m_SpecificAIFrag==false && Probability(m_StatechangeProbability) == true )
			{
				SetActState (1);
			}
			wait();
			return;
		}

		switch (m_actState) {
			case 0:
			{
				// State 0 backs off under 2.5, wanders or repositions under 5, approaches under 8
				// and otherwise waits.
				if (TargetDistance < 2.5f) {
					ActivateMoveBackwardsAI (2);
				} else if (TargetDistance < 5f) {
					wait ();
				} else if (TargetDistance < 8f) {
					ActivateApproachAI (1.0f, 1.0f);
				} else {
					ActivateWaitAI (1.5f);
				}	

					// This is set after the branch, so the next decision always takes the wait
					// path, even when wait() has just cleared the flag.
					m_waitRequest = true;

				if (m_SpeeachFrag==true) {
					int probability = UnityEngine.Random.Range (0, 100);
					// On a 0–99 roll, 0–4 shows the first balloon (5%), 5–11 the second (7%) and
					// the rest shows none.
					if (probability < m_SpeeachProbability) {
						ShowSpeechBalloon (27010000);
					} else if (probability < m_SpeeachProbability2) {
						ShowSpeechBalloon (27010001);
					} else {
					}
				}

			}

			break;

			//action 1
			case 1:
			{
				// State 1 attacks inside m_Attackdistance with slot 1, or slot 2 when
				// m_LongdistanceFrag is set, and otherwise closes in or waits.
				if (TargetDistance < m_Attackdistance) {
					if (m_LongdistanceFrag == false) {
						ActivateSkillAttackAI (AISKILL.SLOT_01);
					} else {
						ActivateSkillAttackAI (AISKILL.SLOT_02);
					}

					m_waitRequest = true;
				} else if (TargetDistance < 8f) {
					ActivateApproachAI (1.0f, 1.0f);
				} else {
						ActivateWaitAI (1.5f);
				}
			}
			break;

		}
	}

	/// <summary>
	/// Same cycle as the commander: rolls 0–59 wander, 60–79 back off or arc, 80–99 wait 1.5. An
	/// ongoing wander always takes its return leg first.
	/// </summary>
	public void wait()
	{
		m_waitRequest = true;

		int probability=UnityEngine.Random.Range (0, 100);

		if (m_WanderingFrag==true) {
			Wandering();
			return;
		}
		else if (probability < 60) {
			Wandering();
		} else	if ( probability < 80 ) {	//vgroupC Splitted to vgropA
				if (TargetDistance < 1.5f) {
					ActivateMoveBackwardsAI (2);
				} else {
					SetActiveAction (new AIArcMove (TargetObject.CachedTransform.position, 3.0f, false));
				}
				m_waitRequest = false;
		} else {
			ActivateWaitAI (1.5f);
			m_waitRequest = false;
		}

			//lordOrder
		m_waitRequest2 = true;

	}


	//called in wait class
	public void Wandering() {
		// Two-leg wander: +2 along Z, then −2.2 along Z, with the second leg ending the wait
		// request.
		if (m_WanderingFrag==false) {
			ActivateMoveAI (new Vector3 (0f, 0f, 2f), GetMyPosition (), 1.2f);
			m_WanderingFrag = true;
		} else {
			ActivateMoveAI (new Vector3 (0f, 0f, -2.2f), GetMyPosition (), 1.2f);
			m_WanderingFrag = false;
			m_waitRequest = false;
		}
	}

	void SetActState( int state )
	{
		m_actState = state;
		SetPrivateParam( ActStateIndex, m_actState );
	}


	#endregion function

	#region Called-hit-func

	protected override void OnDamage( uint attackerUID, uint damage )
	{
			AddHate (attackerUID, 1);

		// Each hit raises the chance of switching to state 1 by one point.
		m_StatechangeProbability++;

		#endregion
	}
}
