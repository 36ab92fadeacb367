/*
 * Runs a standalone mob through five states in m_actionState, and m_waitRequest adds a 0.2–0.4
 * cool-down after each close attack. State 0 closes to within 7 and opens with SLOT_04 and dash
 * mode. State 1 makes four counted attacks, and state 4 returns to state 1. OnDamage can break in
 * at any time: after sixteen hits it forces state 2, a keep-range move that leads to state 3 and
 * back to 1 once the target is within 4.
 */
using UnityEngine;

/// <summary>
/// 箱ハイエナ：Type・3【ヘビィ】
/// </summary>
public class MOB_200030003 : AIBase
{
	#region variable
	private bool m_waitRequest;// Waitリクエスト
	private int m_actionState;// 行動状態
	/// <summary>
	/// Hits since the last forced state 2; cleared each time it passes 15.
	/// </summary>
	private int m_damgeCount;	// 被ダメージカウンター
	private int m_actCount;		// 行動カウンター

	#endregion

	//-------------------------------------------------------
	// MonoBehaviour
	//-------------------------------------------------------
	#region public method
	public override void Start()
	{
		base.Start();

		// AIの初期化
		ChoiceTargetFunction = new System.Func<BattleData, bool>(IsHatePeak);
		AddUpdateHateForRange(1f, 5);
	}

	#endregion // public method
	#region internal method

	/// <summary>
	/// 行動パターンの設定
	/// </summary>
	protected override void EnemyAttack()
	{
		if (m_waitRequest)
		{
			// クールタイム
			ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.4f));
			m_waitRequest = false;
			return;
		}

		switch (m_actionState)
		{
			case 0:

				if (this.TargetDistance < 7f)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_04);

					SwitchMoveMode(MOVEMODE.DASH);

					m_actionState = 1;
				}
				else
				{
					ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
				}

				break;
			case 1:

				// Only attacks count; approaching from beyond 5 keeps state 1 open without
				// progress.
				if (m_actCount < 4)
				{
					if (this.TargetDistance < 3f)
					{
						ActivateSkillAttackAI(AISKILL.SLOT_01);
						m_waitRequest = true;
						m_actCount += 1;
					}
					else if (this.TargetDistance < 5f)
					{
						ActivateSkillAttackAI(AISKILL.SLOT_03);
						m_waitRequest = true;
						m_actCount += 1;
					}
					else
					{
						ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
					}
				}
				else
				{
					ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.4f));
					m_actCount = 0;
					m_actionState = 4;
				}


				break;
			case 2:

				// Also requests a cool-down, so the state-3 check comes one call later.
				ActivateKeepRangeAI(5.0f, 1.5f, true, UnityEngine.Random.Range(2f, 3f));
				m_actionState = 3;
				m_waitRequest = true;

				break;
			case 3:

				// Polls with short waits until the target is within 4, then SLOT_02 and back to
				// state 1.
				if (this.TargetDistance < 4)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
					m_actionState = 1;
				}
				else
				{
					ActivateWaitAI(UnityEngine.Random.Range(0.1f, 0.2f));
				}

				break;
			case 4:

				// Either branch goes back to state 1 with a cleared counter.
				BattleData parentAi = GetMobObject("MOB_200030003");

				if (parentAi != null)
				{
					ActivateApproachPointAI(3.5f, parentAi.CachedTransform.position);
					m_actionState = 1;
					m_actCount = 0;
				}
				else 
				{
					ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.3f));
					m_actionState = 1;
					m_actCount = 0;
				}

				break;
		}
	}


	/// <summary>
	/// Standby only waits 0.8–1.0 per call.
	/// </summary>
	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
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

		// ダメージカウンタを加算する
		m_damgeCount += 1;
		// Example: the 16th hit makes the count 16 > 15, so state 2 runs on the next decision
		// after any pending cool-down, and counting restarts at 0.
		if (m_damgeCount > 15)
		{
			m_actionState = 2;
			m_damgeCount = 0;
		} 
	}

	#endregion // event method
	//-------------------------------------------------------
}
