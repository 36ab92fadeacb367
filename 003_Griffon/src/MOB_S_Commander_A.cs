/*
 * Drives a commander mob that alternates attacks with wandering and repositioning through two
 * request flags. EnemyAttack handles m_waitRequest2 first, then m_waitRequest, and only then
 * attacks or approaches by distance. wait() picks the filler move and always sets m_waitRequest2,
 * except on the return leg of a wander. OnTargetActionStart can counter with skill slot 3 while a
 * wait is pending.
 */
using UnityEngine;

public class MOB_S_Commander_A : AIBase
{
	const int ActStateIndex = 0;

	protected bool m_SpeeachFrag = true;
	protected bool m_LongdistanceFrag = false;
	protected  float m_Attackdistance = 3.0f;
	bool m_waitRequest = false;
	bool m_waitRequest2 = false;
	bool m_WanderingFrag = false;

	protected  string m_LeaderAIname = "NoName";

	int m_actState;
	int m_SpeeachProbability=5;
	int m_SpeeachProbability2=12;

	#region initialization
	public MOB_S_Commander_A()
	{
		// These constructor values override the field initialisers, so speech starts off here;
		// subclasses set their own values in their constructors.
		m_Attackdistance=3.0f;
		m_SpeeachFrag=false;
		m_LongdistanceFrag=false;		
	}
	public override void Start()
	{
		base.Start();

		ChoiceTargetFunction = IsHatePeak;

		AddUpdateHateForRange(0.8f,1);

		m_actState = GetPrivateParam( ActStateIndex );
	}

	#endregion initialization

	#region function


	protected override void EnemyAttack()
	{

		//wait method (next priority)
		//approach wit VggroupC

		if (m_waitRequest2) {
			ActivateApproachAI( 0.3f, 0.3f );

			m_waitRequest2 = false;
			return;
		}

		if (m_waitRequest) {
			wait();
			return;
		}

		switch (m_actState) {
		case 0:
			{
				// Skill slot 2 replaces slot 1 when m_LongdistanceFrag is set. Each attack sets
				// m_waitRequest, so the next decision goes to wait().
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


				if (m_SpeeachFrag==true) {
					// On a 0–99 roll, 0–4 shows the first balloon (5%), 5–11 the second (7%) and
					// the rest shows none.
					int probability = UnityEngine.Random.Range (0, 100);
					if (probability < m_SpeeachProbability) {
						ShowSpeechBalloon (27010002);
					} else if (probability < m_SpeeachProbability2) {
						ShowSpeechBalloon (27010003);
					} else {
					}
				}
			}

			break;

		}
	}

	/// <summary>
	/// Example: a roll of 30 starts a forward wander and sets m_waitRequest2. The next call
	/// approaches briefly. The call after that finds m_waitRequest still set and re-enters here,
	/// takes the return leg, clears the request and skips m_waitRequest2.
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
		// The first call moves 2 units along +Z from the current position. The second moves 2.2
		// along −Z and ends the wait request.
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


	protected override void OnTargetActionStart( GriffonData.SKILL_ACTION_DATA skill )
	{
		//lord order from wait to attack boost!!!
		if ((m_waitRequest==true)
			&& Probability( 15 ) )
			{
			ActivateSkillAttackAI( AISKILL.SLOT_03 );
		}
	}

	#endregion function

	#region Called-hit-func

	protected override void OnDamage( uint attackerUID, uint damage )
	{
		// Each hit adds a flat 1 hate.
		AddHate( attackerUID, 1 );
		#endregion
	}
}
