/*
 * Drives a mob that idles until a target is within 3 units. It then uses skill slot 1, marks
 * itself as bombing and waits until OnActiveActionEnd triggers OnBombing once. EnemyAttack steps
 * through states 0 to 3, each saved to private param slot 0 so that Start can restore it.
 */
using UnityEngine;

public class MOB_MonsterBom : AIBase
{
	const int ActStateIndex = 0;

	int m_actStete;
	private bool isBombingDone = false;
	bool destructFrag=false;
	public MOB_MonsterBom()
	{
	}

	public override void Start()
	{
		base.Start();

		m_actStete = GetPrivateParam( ActStateIndex );

		ChoiceTargetFunction = IsHatePeak;

		AddUpdateHateForRange(0.5f,1);
	}

	protected override void OnActiveActionEnd()
	{
		// Once bombing, the base end-of-action handling is skipped and isBombingDone limits
		// OnBombing to one call.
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

	protected override void EnemyAttack()
	{
		switch(m_actStete)
		{
		case 0:
			// Under 3 units starts the bomb sequence. Under 10 units it only waits. Farther away
			// it also clears the hate table.
			if(TargetDistance < 3.0f)
			{
				ActivateWaitAI(0.5f);
				SetAct(1);
			}
			else if(TargetDistance < 10.0f)
			{
				ActivateWaitAI(0.5f);
			}
			else
			{
				ActivateWaitAI(0.5f);
				ResetHate();
			}
			break;
			//action AISkill 1
		case 1:
			//BOmb attempt
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
			//switch act 2 
			SetAct(2);
			break;
		case 2:
			//hide
			SetBombing();
			SetAct(3);
			break;
			//action 3
		case 3:
			//wait
			ActivateWaitAI(2f);
			break;
		}
	}

	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
	}
	void SetBombing()
	{
		destructFrag=true;
		Transform collisionTransform = transform.Find ("DamageCollision");
		if (collisionTransform != null) {
			collisionTransform.gameObject.SetActive (false);
		}
	}

	//mode set method
	void SetAct(int state)
	{
		m_actStete = state;
		SetPrivateParam( ActStateIndex, m_actStete );
	}

	/// <summary>
	/// Empty, so damage adds no hate here, and hate only rises through the range update set up in
	/// Start.
	/// </summary>
	protected override void OnDamage( uint attackerUID, uint damage )
	{
	}
}
