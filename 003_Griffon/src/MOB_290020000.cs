/*
 * Phased boss AI whose phase and counter persist in private params 1 and 2. Phase 0 waits until
 * the target is within 7.5 units, then speaks; phase 1 uses SLOT_05. Phase 2 mixes normal attacks,
 * approaches and waits for five calls, and phase 3 picks a close or long-range skill by distance
 * before returning to phase 2. Setting m_waitRequest makes the next EnemyAttack run
 * AfterAttackAction instead of the phase logic.
 */
using UnityEngine;

/// <summary>
/// 美食亭・猪面トン次郎
/// </summary>
public class MOB_290020000 : AIBase
{
	const int ActStateIndex = 1;
	const int ActStateIndex2 = 2;

	int m_actState;
	int m_actCount;
	bool m_waitRequest;
	bool m_speechFrag;
	bool m_damageFrag;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;

		AddUpdateHateForRange(0.5f, 1);
		m_actState = GetPrivateParam(ActStateIndex);
		m_actCount = GetPrivateParam(ActStateIndex2);
	}

	// 敵の攻撃
	protected override void EnemyAttack()
	{
		int prob = UnityEngine.Random.Range(0, 100);

		// 攻撃後
		if (m_waitRequest)
		{
			AfterAttackAction();

			// Re-arms the once-per-round chance of a damage speech in OnDamage.
			m_damageFrag = false;

			return;
		}

		switch (m_actState)
		{
			case 0:
				if (TargetDistance < 7.5f)
				{
					ActivateWaitAI(2.5f);
					SetActionState(1);

					ShowSpeechBalloon(39002000);
				}
				else
				{
					ActivateWaitAI(0.5f);
				}
				break;

			case 1:
				ActivateSkillAttackAI(AISKILL.SLOT_05);
				SetActionState(2);
				break;

			case 2:
				// カウント終了
				if (m_actCount > 4)
				{
					// The count runs from 0 to 4 over five calls. On the sixth call it is 5, so
					// the phase switches and no action is started on that call.
					SetActionState(3);
					SetActCount(0);

					return;
				}

				// 至近距離
				if (TargetDistance < 2.5f)
				{
					NomalAttack();

					m_waitRequest = true;
				}
				else if (TargetDistance < 4.5f)
				{
					ActivateApproachAI(2.0f);
				}
				else if (TargetDistance < 6.5f)
				{
					ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2f));
				}
				else
				{
					ActivateApproachAI(UnityEngine.Random.Range(1f, 1.5f));
				}

				SetActCount(m_actCount + 1);
				break;

			case 3:
				if (TargetDistance < 4.5f)
				{
					CloseCombatSkill();
				}
				else
				{
					LongRangeCombatSkill();
				}

				// m_speechFrag is set right after SpeechAction clears it, so this line plays at
				// most once per instance.
				if (prob < 30 && !m_speechFrag)
				{
					SpeechAction();
					m_speechFrag = true;
				}

				SetActionState(2);
				m_waitRequest = true;
				break;
		}
	}

	public void AfterAttackAction()
	{
		int prob = UnityEngine.Random.Range(0, 100);

		// Within 2 units it waits 1.5 s. Otherwise it approaches 25% of the time, waits 2 s 40% of
		// the time and uses a long-range skill 35% of the time.
		if (TargetDistance < 2d)
		{
			ActivateWaitAI(1.5f);
		}
		else if (prob < 25)
		{
			ActivateApproachAI(UnityEngine.Random.Range(1f, 1.5f));
		}
		else if (prob < 65)
		{
			ActivateWaitAI(2.0f);
		}
		else
		{
			LongRangeCombatSkill();
		}

		m_waitRequest = false;
	}

	public void NomalAttack()
	{
		int prob = UnityEngine.Random.Range(0, 100);

		// Rolls from 30 to 99 also pick SLOT_02, so SLOT_02 is chosen 70% of the time.
		if (prob < 30)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_01);
		}
		else if (prob < 60)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_02);
		}
		else
		{
			ActivateSkillAttackAI(AISKILL.SLOT_02);
		}
	}

	public void CloseCombatSkill()
	{
		int prob = UnityEngine.Random.Range(0, 100);

		if (prob < 40)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_03);
		}
		else if (prob < 80)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_04);
		}
		else
		{
			ActivateSkillAttackAI(AISKILL.SLOT_05);
		}
	}

	public void LongRangeCombatSkill()
	{
		int prob = UnityEngine.Random.Range(0, 100);

		// Split is 35% SLOT_07, 35% SLOT_06, 30% SLOT_08.
		if (prob < 35)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_07);
		}
		else if (prob < 70)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_06);
		}
		else
		{
			ActivateSkillAttackAI(AISKILL.SLOT_08);
		}
	}

	// 敵の待機
	protected override void EnemyStandby()
	{
		// 待機2.5
		ActivateWaitAI(2.5f);
	}

	void SpeechAction()
	{
		int prob = UnityEngine.Random.Range(0, 100);

		if (prob < 35)
		{
			ShowSpeechBalloon(39002001);
		}
		else if (prob < 65)
		{
			ShowSpeechBalloon(39002002);
		}
		else
		{

			ShowSpeechBalloon(39002003);
		}

		m_speechFrag = false;
	}

	void SetActionState(int state)
	{
		m_actState = state;
		SetPrivateParam(ActStateIndex, m_actState);
	}

	void SetActCount(int state)
	{
		m_actCount = state;
		SetPrivateParam(ActStateIndex2, m_actCount);
	}


	// 攻撃を食らった
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// 常時1ヘイトを加算し続ける
		AddHate(attackerUID, 1);

		// prob gates an 18% speech chance and prob2 splits it 20/25/55 among three lines; only the
		// first hit after each AfterAttackAction is eligible.
		int prob = UnityEngine.Random.Range(0, 100);
		int prob2 = UnityEngine.Random.Range(0, 100);

		if (!m_damageFrag)
		{
			if (prob < 18)
			{
				if (prob2 < 20)
				{
					ShowSpeechBalloon(39002004);
				}
				else if (prob2 < 45)
				{
					ShowSpeechBalloon(39002005);
				}
				else
				{
					ShowSpeechBalloon(39002006);
				}
			}
			m_damageFrag = true;
		}
	}
}
