/*
 * Drives a leader mob through numbered action patterns, one decision per EnemyAttack call. The
 * current pattern lives in m_actionState, and SetAction copies it into private slot 0, which Start
 * reads back. Pattern 0 waits for the target to come within 8.5. Patterns 1 and 2 then take turns
 * every eight counted actions, and each switch is announced through orderActiveAction with the new
 * number. OnActiveActionEnd moves the leader into pattern 3 once no mob with ID 200030002 is
 * alive, and no branch of pattern 3 leaves it. m_waitRequest spends one call on a cool-down before
 * the next decision.
 */
using UnityEngine;

/// <summary>
/// コヨーテG：Type・3【ヘビィ】
/// コヨーテの行動AI
/// </summary>
public class MOB_200030001 : AIBase
{
	#region constant

	/// <summary>
	/// Slot index for GetPrivateParam and SetPrivateParam, so the starting pattern is whatever slot
	/// 0 holds when Start runs.
	/// </summary>
	private const int ActStateIndex = 0;	// 行動パターン

	#endregion

	#region variable
	/// <summary>
	/// 0 opening, 1 and 2 alternating, 3 final sequence, 4 a one-call pattern that hands over to 1;
	/// written only through SetAction after Start so slot 0 stays equal.
	/// </summary>
	private int m_actionState;
	/// <summary>
	/// Shared by patterns 1, 2 and 3; SetAction(3) does not clear it, so pattern 3's sub-steps
	/// start from whatever count pattern 1 or 2 left.
	/// </summary>
	private int m_actionCount;// パターン別行動回数カウンター
	/// <summary>
	/// Pattern 3 sub-step: 0 opener, 1 up to four attacks, 2 one skill, 3 up to four more attacks,
	/// 4 closer, then back to 0.
	/// </summary>
	private int m_singleState;// 1KT時の行動状態
	/// <summary>
	/// Set after most counted actions in patterns 1 and 2 and cleared by the next EnemyAttack,
	/// which spends its turn on the cool-down.
	/// </summary>
	private bool m_waitRequest;// Waitリクエスト
	#endregion

	//-------------------------------------------------------
	// MonoBehaviour
	//-------------------------------------------------------
	#region public method
	public override void Start()
	{
		base.Start();

		// パターン取得
		m_actionState = GetPrivateParam(ActStateIndex);

		// AIの初期化
		ChoiceTargetFunction = new System.Func<BattleData, bool>(IsHatePeak);
		AddUpdateHateForRange(1f, 5);
	}

	#endregion // public method
	#region internal method

	// 撤退・呼び出し側がサーチをパスした場合
	protected override void OnActiveActionEnd()
	{
		// The decision is made before the follower check, so a switch to pattern 3 only takes
		// effect on the following call.
		EnemyAttack();

		// Zero or fewer living followers sets pattern 3 on this and every later call.
		if (GetAliveMobCount(200030002) <= 0)
		{
			// 子分が一体もいなくなったので、撤退する
			SetAction(3);
		}
	}

	/// <summary>
	/// 行動パターンの設定
	/// </summary>
	protected override void EnemyAttack()
	{
		// Integer Random.Range excludes its upper bound, so seed runs 0 to 99 and 'seed < 30'
		// holds for 30 of 100 values.
		int seed = UnityEngine.Random.Range(0, 100);

		// A pending cool-down replaces the whole pattern decision for this call.
		if (m_waitRequest)
		{
			// クールタイム
			ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
			m_waitRequest = false;
			return;
		}

		switch (m_actionState)
		{
			case 0:	// 奇襲

				// Opening: no attack until the target is within 8.5, then one SLOT_04, listeners
				// told 1 and the switch to pattern 1.
				if (this.TargetDistance < 8.5f)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_04);

					if (orderActiveAction != null)
						orderActiveAction(1);
					SetAction(1);
				}
				else
				{
					ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
				}
				break;
			case 1:	// ノーマルパターン

				// After 8 counted actions the leader plays the show and switches to pattern 2.
				if (m_actionCount < 8)
				{
					// Bands are tested nearest first: under 4, under 6, under 7, then farther; at
					// distance 5 with seed 12 the leader uses SLOT_08, counts it and requests a
					// cool-down.
					if (this.TargetDistance < 4)
					{
						ActivateSkillAttackAI(AISKILL.SLOT_01);
						m_actionCount += 1;
						m_waitRequest = true;
					}
					else if (this.TargetDistance < 6)
					{
						if (seed < 30)
						{
							ActivateSkillAttackAI(AISKILL.SLOT_08);
							m_actionCount += 1;
							m_waitRequest = true;
						}
						else
						{
							ActivateWaitAI(UnityEngine.Random.Range(1.0f, 1.5f));
							m_actionCount += 1;
							m_waitRequest = true;
						}
					}
					else if (this.TargetDistance < 7)
					{
						// In the 6 to 7 band seeds 40–59 pick SLOT_04 and 60–99 wait, and neither
						// of these counts or requests a cool-down, so time spent here does not
						// bring the switch to pattern 2 closer.
						if (seed < 40)
						{
							ActivateSkillAttackAI(AISKILL.SLOT_08);
							m_actionCount += 1;
							m_waitRequest = true;
						}
						else if (seed < 60)
						{
							ActivateSkillAttackAI(AISKILL.SLOT_04);
						}
						else
						{
							ActivateWaitAI(UnityEngine.Random.Range(1.0f, 1.5f));
						}
					}
					else
					{
						// Beyond 7 both outcomes count, so a distant target still moves the count
						// toward eight.
						if (seed < 30)
						{
							ActivateSkillAttackAI(AISKILL.SLOT_04);
							m_actionCount += 1;
						}
						else
						{
							ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
							m_actionCount += 1;
						}
					}
				}
				else
				{
					// Eighth count reached: SLOT_06, pattern 2 with a fresh count, then listeners
					// told 2.
					ActivateSkillAttackAI(AISKILL.SLOT_06);
					SetAction(2);
					m_actionCount = 0;

					if (orderActiveAction != null)
						orderActiveAction(2);
				}
				

				break;
			// Same bands as pattern 1 with lower attack odds; in the 4 to 6 band seeds 0–9 pick
			// SLOT_08, 10–14 SLOT_07 and the rest wait.
			case 2:	// アレスをしない演出
				if (m_actionCount < 8)
				{
					if (this.TargetDistance < 4)
					{
						ActivateSkillAttackAI(AISKILL.SLOT_01);
						m_actionCount += 1;
						m_waitRequest = true;
					}
					else if (this.TargetDistance < 6)
					{
						if (seed < 10)
						{
							ActivateSkillAttackAI(AISKILL.SLOT_08);
							m_actionCount += 1;
							m_waitRequest = true;
						}
						else if (seed < 15)
						{
							ActivateSkillAttackAI(AISKILL.SLOT_07);
							m_actionCount += 1;
							m_waitRequest = true;
						}
						else
						{
							ActivateWaitAI(UnityEngine.Random.Range(1.0f, 1.5f));
						}
						m_actionCount += 1;
					}
					else if (this.TargetDistance < 7)
					{
						if (seed < 40)
						{
							ActivateSkillAttackAI(AISKILL.SLOT_08);
							m_actionCount += 1;
							m_waitRequest = true;
						}
						else if (seed < 20)
						{
							ActivateSkillAttackAI(AISKILL.SLOT_05);
						}
						else
						{
							ActivateWaitAI(UnityEngine.Random.Range(1.0f, 1.5f));
						}
					}
					else
					{
						if (seed < 30)
						{
							ActivateSkillAttackAI(AISKILL.SLOT_04);
							m_actionCount += 1;
						}
						else
						{
							ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
							m_actionCount += 1;
						}
					}
				}
				else
				{
					// Pattern 2 closes with a short wait rather than a skill before everyone
					// returns to pattern 1.
					ActivateWaitAI(UnityEngine.Random.Range(0.1f, 0.2f));
					SetAction(1);
					m_actionCount = 0;

					if (orderActiveAction != null)
						orderActiveAction(1);
				}


				break;
			case 3:	// 撤退・呼び出し側がサーチをパスした場合

				// Dash mode is set on every pattern-3 call, before the sub-step runs.
				SwitchMoveMode(MOVEMODE.DASH);

				switch (m_singleState)
				{
					case 0:

						ActivateSkillAttackAI(AISKILL.SLOT_04);
						m_singleState = 1;
						
						break;
					case 1:

						// Up to four counted attacks by range (under 2.5, under 4.5, otherwise a
						// 20 in 100 roll for SLOT_02); approaching does not count, so a far target
						// keeps this sub-step going.
						if (m_actionCount < 4)
						{
							if (this.TargetDistance < 2.5f)
							{
								ActivateSkillAttackAI(AISKILL.SLOT_01);
								m_actionCount += 1;
							}
							else if (this.TargetDistance < 4.5f)
							{
								ActivateSkillAttackAI(AISKILL.SLOT_03);
								m_actionCount += 1;
							}
							else if (seed < 20)
							{
								ActivateSkillAttackAI(AISKILL.SLOT_02);
								m_actionCount += 1;
							}
							else
							{
								ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
							}
						}
						else
						{
							// Fourth count: SLOT_04, then the count is cleared for sub-step 3.
							ActivateSkillAttackAI(AISKILL.SLOT_04);
							m_singleState = 2;
							m_actionCount = 0;
						}
					
						break;
					case 2:

						ActivateSkillAttackAI(AISKILL.SLOT_06);
						m_singleState = 3;
						break;

					case 3:

						// Same four-count loop, but SLOT_08 in the middle band and no long-range
						// skill.
						if (m_actionCount < 4)
						{
							if (this.TargetDistance < 2.5f)
							{
								ActivateSkillAttackAI(AISKILL.SLOT_01);
								m_actionCount += 1;
							}
							else if (this.TargetDistance < 4.5f)
							{
								ActivateSkillAttackAI(AISKILL.SLOT_08);
								m_actionCount += 1;
							}
							else
							{
								ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
							}
						}
						else
						{
							ActivateSkillAttackAI(AISKILL.SLOT_04);
							m_singleState = 4;
							m_actionCount = 0;
						}
					
						break;
					case 4:

						// The closer clears both counters so the sequence restarts at sub-step 0.
						ActivateSkillAttackAI(AISKILL.SLOT_07);
						m_actionCount = 0;
						m_singleState = 0;
						break;
				}

				break;
			case 4:// 感染脳パターン

				// Pattern 4 acts once: SLOT_04, listeners told 1, then pattern 1.
				ActivateSkillAttackAI(AISKILL.SLOT_04);

				if (orderActiveAction != null)
					orderActiveAction(1);

				SetAction(1);

				break;
		}
	}

	#endregion // internal method

	#region event method

	/// <summary>
	/// ダメージ通知
	/// </summary>
	/// <param name="attackerUID"></param>
	/// <param name="damage"></param>
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// 敵対心加算
		AddHate(attackerUID, (int)damage);
	}

	#endregion // event method
	//-------------------------------------------------------

	private void SetAction(int state)
	{
		// Field and slot 0 are updated together because Start reads the pattern back from the
		// slot.
		m_actionState = state;
		SetPrivateParam(ActStateIndex, m_actionState);
	}
}
