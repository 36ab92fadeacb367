/*
 * Chooses one enemy's actions with a state machine in m_actState, which Start loads from private
 * parameter slot 1 and SetActState saves back. State 0 aligns on z, approaches or attacks by
 * distance, and counts its skill attacks; after five it enters state 1, which picks spell state 2
 * or 3, and each of these fires once and returns to state 0. Each skill attack sets m_waitRequest,
 * so the calls that follow run AfterAttackAction until it clears. States 4 and 5 arm destructFrag
 * through SetBombing, and OnActiveActionEnd then calls OnBombing once.
 */
using UnityEngine;

public class MOB_210030002 : AIBase
{
	private const int ActStateIndex = 1;

	/// <summary>
	/// Set by the attacks in states 0, 2 and 3; cleared only by the final wait of
	/// AfterAttackAction.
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
	/// The first visit to state 1 always goes to state 2 with a speech balloon.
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
		// After SetBombing, base end-of-action handling stops, and isBombingDone keeps OnBombing
		// to one call.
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
			// The state changes, but this call still picks a state-0 action below.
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
			// Under 6: 15% wait, 20% slot 02, 65% slot 03.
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
				// From 6 to under 8.5: 15% wait, 20% slot 03, 65% slot 02.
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
				// 20% state 2, otherwise state 3; every branch waits 1.5 first.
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
					SetActState(3);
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
			// No m_waitRequest is set, so the next call goes to state 5 directly.
			ActivateSkillAttackAI(AISKILL.SLOT_06);
			ShowSpeechBalloon(21003006);
			SetActState(5);
			break;
		case 5:
			// Repeats on each later call; the one-shot guard sits in OnActiveActionEnd.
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
		// Transform.Find with a plain name searches direct children only; if none matches, only
		// destructFrag changes.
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
		// Advances one step per call through approach, -0.8 z, approach, +0.8 z.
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
		// Spans calls: -0.8 z move, +0.8 z move, then a 2 wait that clears m_waitRequest; a target
		// under 4 gets backward moves until it is farther.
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
		// Adds a flat 1 hate per hit.
		AddHate(attackerUID, 1);
	}
}
