/*
 * Drives a mob that fights around dash range for a while and then blows itself up. Update adds up
 * elapsed time and sets an escape flag once more than 30 seconds have passed. EnemyAttack runs a
 * four-state machine whose state is copied to private param slot 1. State 0 chooses waits, dash
 * repositioning or skill slot 1 by target distance. States 1 to 3 fire skill slot 3, mark the mob
 * as bombing and then only wait. Once bombing, OnActiveActionEnd calls OnBombing a single time
 * instead of the base handler.
 */
using UnityEngine;

public class MOB_Metalstray2 : AIBase
{
	const int ActStateIndex = 1;

	bool m_waitRequest = false;
	float m_countTime = 0;
	bool destructFrag=false;
	bool isBombingDone = false;
	bool m_escapeFlag=false;
	/// <summary>
	/// Thresholds on a 0–99 roll in OnTargetActionStart: below 30 dodges with skill slot 1 and
	/// 30–44 with slot 2, giving 30% and 15% chances.
	/// </summary>
	protected int m_AvoidanceProbability1=30;
	protected int m_AvoidanceProbability2=45;
	int m_ActState;
	public MOB_Metalstray2()
	{
		
	}
	public override void Start()
	{
		base.Start();

		ChoiceTargetFunction = IsHatePeak;

		AddUpdateHateForRange(0.5f,1);

		// Restores the act state from private param slot 1, which SetActState writes on every
		// change.
		m_ActState = GetPrivateParam(ActStateIndex);
	}

	protected override void Update()
	{
		UpdateImpl(30f);
	}

	protected override void OnActiveActionEnd()
	{
		// After SetBombing, normal end-of-action handling is replaced. isBombingDone keeps
		// OnBombing from firing again on later action ends.
		if(destructFrag ==true){
			//need to go through Co-Bombing method
			if (!isBombingDone) {
				OnBombing(battleData.ObjectID);
				isBombingDone = true;
			}
		} else {
			base.OnActiveActionEnd ();
		}
	}

	protected void UpdateImpl(float escapeTime)
	{	//time-based transition
		// Runs the base update first, then advances the timer by the frame time and checks it
		// against escapeTime (30 seconds from Update).
		base.Update ();
		m_countTime += Time.deltaTime;
		m_escapeFlag=(!m_escapeFlag&&m_countTime>escapeTime)?true:false;
	}

	protected override void EnemyAttack()
	{
		if(m_waitRequest)
		{
			ActivateWaitAI(UnityEngine.Random.Range(1.5f, 1.0f));
			m_waitRequest = false;
			return;
		}else {
		//to escape if time passed
			if( m_escapeFlag && m_ActState==0)
			{
				SetActState(1);
				m_waitRequest = false;
				return;
		}
		switch(m_ActState){
			case 0:
			{
				int probability = UnityEngine.Random.Range (0, 100);
				if (m_waitRequest) {

					ActivateWaitAI (0.5f);
					m_waitRequest = false;
				}
				//close to an enemy
				if (TargetDistance < 2f) {
					// Within 2 units a roll of 0–14 waits (15%), 15–59 dashes to keep range 6
					// (45%) and 60–99 uses skill slot 1 (40%).
					if (probability < 15) {
						ActivateWaitAI (1.5f);
					} else if (probability < 60) {
						//approach back with dash
						ActivateKeepRangeAI (6, 0.5f, true, UnityEngine.Random.Range (1.5f, 2.0f));
						SwitchMoveMode (MOVEMODE.DASH);
					} else {
						ActivateSkillAttackAI (AISKILL.SLOT_01);
					}
				} else if (TargetDistance < 6.5f) {
					//approach with dash
					if (Probability (60)) 
					{
						ActivateKeepRangeAI (6, 0.5f, true, UnityEngine.Random.Range (1.5f, 2.0f));
						SwitchMoveMode (MOVEMODE.DASH);
					} else {
						ActivateWaitAI (1.5f);
					}
				}
				//gets away if getting too close
				else if (TargetDistance < 7.5f)
				{
					if (Probability (55)) 
					{
						ActivateKeepRangeAI (6, 0.5f, true, UnityEngine.Random.Range (1.5f, 2.0f));
						SwitchMoveMode (MOVEMODE.DASH);
					} else {
						ActivateWaitAI (1.5f);
					}
				} else {
					ActivateWaitAI (0.5f);
				}
			}
			break;
			//action 1
		case 1:
			{
				//do Bomb attempt
				ActivateSkillAttackAI (AISKILL.SLOT_03);
				//switch to Bombing 
				SetActState (2);
			}
			break;
		// State 3 is stored before SetBombing, so every later decision only waits while the
		// bombing action end is pending.
		case 2:
			{
				//switch to Bobimg 
				SetActState (3);
				//Bombing 
				SetBombing ();
			}
			break;
			//action 2 waiting
		case 3:
			{
				//wait till bombed
				ActivateWaitAI (UnityEngine.Random.Range (0.2f, 0.4f));
			}
			break;
			}
}
	}

	void SetBombing()
	{
		destructFrag=true;
		// Turns off the DamageCollision child object when one exists and does nothing when it is
		// absent.
		Transform collisionTransform = transform.Find ("DamageCollision");
		if (collisionTransform != null) {
			collisionTransform.gameObject.SetActive (false);
		}
	}

	void SetActState( int state )
	{
		m_ActState = state;
		SetPrivateParam( ActStateIndex, m_ActState );
	}

	protected override void OnTargetActionStart( GriffonData.SKILL_ACTION_DATA skill )
	{
		int probability = UnityEngine.Random.Range (0, 100);
		// Dodges only in state 0, and only when the target starts an action within 4 units.
		if (m_ActState == 0)
		{
			if (TargetDistance < 4) {
				if (probability < m_AvoidanceProbability1) {
					ActivateSkillAttackAI (AISKILL.SLOT_01);
				} else if (probability < m_AvoidanceProbability2) {
					ActivateSkillAttackAI (AISKILL.SLOT_02);
				}
			}
		}
	}
	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
	}
	protected override void OnDamage( uint attackerUID, uint damage )
	{
		// Each hit adds a flat 5 hate, whatever the damage.
		AddHate( attackerUID, 5 );
	}
}
