/*
 * Runs a scripted sequence: a pause, four speech balloons 2.3 seconds apart, a 1-second pause, one
 * slot 1 attack, then self-destruction. SetactState saves the step in private param 0, and Start
 * reloads it. After SetBombing sets destructFrag, the next action end calls OnBombing only once
 * instead of the base handling.
 */
using UnityEngine;

public class MOB_AssassinPhantom_1 : AIBase
{
	private const int ActStateIndex = 0;

	private int m_actState;

	private bool isBombingDone;

	private bool destructFrag;

	private float m_SpeeachWaitTime = 2.3f;

	public override void Start()
	{
		base.Start();
		// m_actState is still 0 here, so this reads param 0, the slot SetactState writes.
		m_actState = GetPrivateParam(m_actState);
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(1f, 5);
	}

	protected override void OnActiveActionEnd()
	{
		if (destructFrag)
		{
			if (!isBombingDone)
			{
				OnBombing(battleData.ObjectID);
				isBombingDone = true;
			}
		}
		else
		{
			base.OnActiveActionEnd();
		}
	}

	protected override void EnemyAttack()
	{
		switch (m_actState)
		{
		case 0:
			ActivateWaitAI(m_SpeeachWaitTime);
			SetactState(1);
			break;
		case 1:
			ActivateWaitAI(m_SpeeachWaitTime);
			ShowSpeechBalloon(29106000);
			SetactState(2);
			break;
		case 2:
			ActivateWaitAI(m_SpeeachWaitTime);
			ShowSpeechBalloon(29106001);
			SetactState(3);
			break;
		case 3:
			ActivateWaitAI(m_SpeeachWaitTime);
			ShowSpeechBalloon(29106002);
			SetactState(4);
			break;
		case 4:
			ActivateWaitAI(m_SpeeachWaitTime);
			ShowSpeechBalloon(29106003);
			SetactState(5);
			break;
		case 5:
			ActivateWaitAI(1f);
			SetactState(6);
			break;
		case 6:
			ActivateSkillAttackAI(AISKILL.SLOT_01);
			SetactState(7);
			break;
		case 7:
			SetactState(8);
			// Hides the DamageCollision child if present and arms destructFrag for the next action
			// end.
			SetBombing();
			break;
		case 8:
			ActivateWaitAI(2f);
			break;
		}
	}

	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
	}

	private void SetBombing()
	{
		destructFrag = true;
		Transform transform = base.transform.Find("DamageCollision");
		if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
	}

	private void SetactState(int state)
	{
		m_actState = state;
		SetPrivateParam(0, m_actState);
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
	}
}
