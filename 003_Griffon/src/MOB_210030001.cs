/*
 * Chooses one enemy's actions with m_actState, which Start loads from private parameter slot 1 and
 * SetActState saves back. State 0 aligns on z, attacks by distance or approaches, and counts its
 * skill attacks; after five it goes to state 1, which waits and moves to state 3, which fires slot
 * 05 and returns to state 0. Each skill attack sets m_waitRequest, so the calls that follow run
 * AfterAttackAction until it clears.
 */
using UnityEngine;

public class MOB_210030001 : AIBase
{
	private const int ActStateIndex = 1;

	/// <summary>
	/// Set by every skill attack; only the closing wait of AfterAttackAction clears it.
	/// </summary>
	private bool m_waitRequest;

	private bool m_afterActionEnd;

	private bool m_downFrag;

	private int m_actionCount;

	private int m_actState;

	private int m_moveState;

	private bool m_speechFrag;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(0.5f, 1);
		m_actState = GetPrivateParam(1);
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
			if (m_actionCount >= 5)
			{
				ActivateWaitAI(0.5f);
				m_actState = 1;
				m_actionCount = 0;
			}
			// A z gap of 2.5 or more means this call only aligns.
			if (Mathf.Abs(GetMyPosition().z - base.TargetObject.CachedTransform.position.z) >= 2.5f)
			{
				ActivateAlignAxisZAI(Random.Range(1.8f, 2f));
			}
			else if (base.TargetDistance < 6f)
			{
				// Under 6: 15% wait, 20% slot 02 with a possible speech, 65% slot 03 without one.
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
				// From 6 to under 8.5: 15% wait, 20% slot 03, 65% slot 02; both attacks may speak,
				// at 25% while m_speechFrag is clear.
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
						m_speechFrag = true;
					}
				}
				else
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
			}
			else
			{
				ApproachAction();
			}
			break;
		case 1:
			// State 1 always leads to state 3, with a speech balloon 25% of the time.
			if (speechRoll < 25)
			{
				ShowSpeechBalloon(21003004);
			}
			ActivateWaitAI(1.5f);
			SetActState(3);
			break;
		case 3:
			ActivateSkillAttackAI(AISKILL.SLOT_05);
			m_waitRequest = true;
			SetActState(0);
			break;
		}
	}

	protected override void EnemyStandby()
	{
		ActivateWaitAI(1.5f);
	}

	private void SetActState(int state)
	{
		m_actState = state;
		SetPrivateParam(1, m_actState);
	}

	public void ApproachAction()
	{
		// One step per call: approach, -0.8 z, approach, +0.8 z, then the cycle restarts.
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
		// Same multi-call sequence, but the closing wait is random between 1.5 and 2.
		if (m_afterActionEnd)
		{
			ActivateWaitAI(Random.Range(1.5f, 2f));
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
		// Adds a flat 1 hate per hit.
		AddHate(attackerUID, 1);
	}
}
