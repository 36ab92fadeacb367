/*
 * Chooses one enemy's actions with a state machine in m_actState, which Start loads from private
 * parameter slot 1 and SetActState saves back. State 0 aligns on z, approaches or attacks by
 * distance, and counts its skill attacks; after five it enters state 1, which rolls for spell
 * state 2, 3 or 4. Each skill attack sets m_waitRequest, so the calls that follow run
 * AfterAttackAction until it clears. State 4 leads to state 5, whose SetBombing arms destructFrag;
 * after that OnActiveActionEnd calls OnBombing once in place of the base handler.
 */
using UnityEngine;

public class MOB_210030000 : AIBase
{
	private const int ActStateIndex = 1;

	/// <summary>
	/// Set by the attacks in states 0, 2 and 3; only the last step of AfterAttackAction clears it.
	/// </summary>
	private bool m_waitRequest;

	private bool m_afterActionEnd;

	private bool m_downFrag;

	private bool isBombingDone;

	private bool destructFrag;

	private bool m_speechFrag;

	private int m_actionCount;

	private int m_actState;

	private int m_moveState;

	/// <summary>
	/// Forces the first visit to state 1 into state 2 with a speech balloon; later visits roll.
	/// </summary>
	private bool m_firstMagicAttack = true;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(0.5f, 1);
		m_actState = GetPrivateParam(1);
	}

	protected override void OnActiveActionEnd()
	{
		// Once destructFrag is set, the base handling is skipped from then on, and isBombingDone
		// limits OnBombing to a single call.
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
		if (m_waitRequest)
		{
			AfterAttackAction();
			return;
		}
		int actionRoll = Random.Range(0, 100);
		int speechRoll = Random.Range(0, 100);
		switch (m_actState)
		{
		case 0:
			// After the switch to state 1, this call still goes on to pick a state-0 action below.
			if (m_actionCount >= 5)
			{
				ActivateWaitAI(0.5f);
				m_actState = 1;
				m_actionCount = 0;
			}
			if (Mathf.Abs(GetMyPosition().z - base.TargetObject.CachedTransform.position.z) >= 2.5f)
			{
				ActivateAlignAxisZAI(Random.Range(1.8f, 2f));
				break;
			}
			// Under 6: 15% wait, 20% slot 02 (25% speech if m_speechFrag is clear), 65% slot 03.
			if (base.TargetDistance < 6f)
			{
				if (actionRoll < 15)
				{
					ActivateWaitAI(1.5f);
				}
				else if (actionRoll < 35)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
					m_waitRequest = true;
					m_actionCount++;
					if (speechRoll < 25 && !m_speechFrag)
					{
						SpeechActionAttack();
						m_speechFrag = true;
					}
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_03);
					m_waitRequest = true;
					m_actionCount++;
				}
			}
			else if (base.TargetDistance < 8.5f)
			{
				// From 6 to under 8.5 the slots swap: 20% slot 03 and 65% slot 02; beyond 8.5 it
				// approaches instead.
				if (actionRoll < 15)
				{
					ActivateWaitAI(1.5f);
				}
				else if (actionRoll < 35)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_03);
					m_waitRequest = true;
					m_actionCount++;
					if (speechRoll < 25 && !m_speechFrag)
					{
						SpeechActionAttack();
					}
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
					m_waitRequest = true;
					m_actionCount++;
				}
			}
			else
			{
				ApproachAction();
			}
			break;
		case 1:
			if (!m_firstMagicAttack)
			{
				if (speechRoll < 25)
				{
					ShowSpeechBalloon(21003004);
				}
				// 20% state 2, 50% state 3, 30% state 4, each after a 1.5 wait.
				if (actionRoll < 20)
				{
					ActivateWaitAI(1.5f);
					SetActState(2);
				}
				else if (actionRoll < 70)
				{
					ActivateWaitAI(1.5f);
					SetActState(3);
				}
				else
				{
					ActivateWaitAI(1.5f);
					SetActState(4);
				}
			}
			else
			{
				SetActState(2);
				ActivateWaitAI(1.5f);
				ShowSpeechBalloon(21003004);
				m_firstMagicAttack = false;
			}
			break;
		case 2:
			ActivateSkillAttackAI(AISKILL.SLOT_04);
			m_waitRequest = true;
			SetActState(0);
			break;
		case 3:
			ActivateSkillAttackAI(AISKILL.SLOT_05);
			m_waitRequest = true;
			SetActState(0);
			break;
		case 4:
			// No m_waitRequest is set here, so the next call goes straight to state 5.
			ActivateSkillAttackAI(AISKILL.SLOT_06);
			ShowSpeechBalloon(21003006);
			SetActState(5);
			break;
		case 5:
			// State 5 repeats on every later call; the once-only guard lives in OnActiveActionEnd.
			SetBombing();
			ActivateWaitAI(1f);
			break;
		}
	}

	protected override void EnemyStandby()
	{
		ActivateWaitAI(2f);
	}

	private void SetBombing()
	{
		destructFrag = true;
		Transform transform = base.transform.Find("DamageCollision");
		if (transform != null)
		{
			transform.gameObject.SetActive(value: false);
		}
	}

	private void SetActState(int state)
	{
		m_actState = state;
		SetPrivateParam(1, m_actState);
	}

	public void ApproachAction()
	{
		// One step per call: approach, -0.8 z, approach, +0.8 z, then back to the first step.
		switch (m_moveState)
		{
		case 0:
			ActivateApproachAI(4.5f);
			m_moveState++;
			break;
		case 1:
			ActivateMoveAI(new Vector3(0f, 0f, -0.8f), GetMyPosition(), 0.8f);
			m_moveState++;
			break;
		case 2:
			ActivateApproachAI(4.5f);
			m_moveState++;
			break;
		case 3:
			ActivateMoveAI(new Vector3(0f, 0f, 0.8f), GetMyPosition(), 0.8f);
			m_moveState = 0;
			break;
		}
	}

	public void AfterAttackAction()
	{
		// Spans several calls: a far target gets a -0.8 z move, then a +0.8 z move, then a 2 wait
		// that clears m_waitRequest; under 4 it keeps backing off instead.
		if (m_afterActionEnd)
		{
			ActivateWaitAI(2f);
			m_afterActionEnd = false;
			m_waitRequest = false;
			m_downFrag = false;
		}
		else if (m_downFrag)
		{
			ActivateMoveAI(new Vector3(0f, 0f, 0.8f), GetMyPosition(), 0.8f);
			m_afterActionEnd = true;
		}
		else if (base.TargetDistance < 4f)
		{
			ActivateMoveBackwardsAI(1.5f);
		}
		else
		{
			ActivateMoveAI(new Vector3(0f, 0f, -0.8f), GetMyPosition(), 0.8f);
			m_downFrag = true;
		}
	}

	public void SpeechActionAttack()
	{
		int num = Random.Range(0, 100);
		if (num < 50)
		{
			ShowSpeechBalloon(21003000);
		}
		else
		{
			ShowSpeechBalloon(21003001);
		}
		m_speechFrag = false;
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// Adds a flat 1 hate per hit, whatever the damage.
		AddHate(attackerUID, 1);
	}
}
