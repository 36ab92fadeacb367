/*
 * Small mob that faces its target, spends a call on a short cool-down whenever m_waitRequest is
 * set, and otherwise picks by distance in one of two patterns. Pattern 0 uses SLOT_01 once between
 * 4 and 8. Its first SLOT_02 under 4 switches to pattern 1 and stores that in private slot 0
 * through SetAction. After any decision that is not a cool-down, it calls ActivateAlignAxisZAI
 * when its z differs from the target's by 1 or more.
 */
using UnityEngine;

/// <summary>
/// チワワ（小）：Type・1【カウンター・アタックヘビィ】
/// </summary>
public class MOB_200030010 : AIBase
{
	#region constant

	private const int ActStateIndex = 0;	// 行動パターン

	#endregion

	#region variable
	private bool m_waitRequest;
	private int m_actionState;
	/// <summary>
	/// Set by the first SLOT_01 in pattern 0, so that skill is used there at most once; pattern 1
	/// does not read it.
	/// </summary>
	private bool m_barked;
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

		// パターン取得
		m_actionState = GetPrivateParam(ActStateIndex);
	}

	#endregion // public method
	#region internal method

	/// <summary>
	/// 行動パターンの設定
	/// </summary>
	protected override void EnemyAttack()
	{
		FaceEnemy();

		if (m_waitRequest)
		{
			// クールタイム
			ActivateWaitAI(UnityEngine.Random.Range(0.1f, 0.15f));
			m_waitRequest = false;
			return;
		}

		// Pattern values other than 0 and 1 fall through with no action, leaving only the z check
		// below.
		switch (m_actionState)
		{
			case 0:

				if (this.TargetDistance < 4.0f)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
					m_waitRequest = true;

					SetAction(1);
				}
				else if (this.TargetDistance < 8.0f && !m_barked)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_01);
					m_waitRequest = true;

					m_barked = true;
				}
				else
				{
					ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
				}

				break;
			case 1:// ノーマルパターン
				if (this.TargetDistance < 3.0f)
				{
					if (Probability(70))
					{	// 70パーセントの確率でハウル
						ActivateSkillAttackAI(AISKILL.SLOT_01);
					}
					// The cool-down is requested even when the roll above fails, so the next call
					// waits either way.
					m_waitRequest = true;
				}
				else if (this.TargetDistance < 5.5f)
				{
					// Each Probability call is a separate roll, so the later odds apply only to
					// what earlier rolls let through; when all three fail nothing starts and no
					// cool-down is set.
					if (Probability(35))
					{
						ActivateWaitAI(0.2f);
						m_waitRequest = true;
					}
					else if (Probability(55))
					{
						ActivateSkillAttackAI(AISKILL.SLOT_03);
						m_waitRequest = true;
					}
					else if (Probability(15))
					{
						ActivateSkillAttackAI(AISKILL.SLOT_06);
						m_waitRequest = true;
						
					}
				}
				else if (this.TargetDistance < 8.0f)
				{
					if (Probability(50))
					{
						ActivateSkillAttackAI(AISKILL.SLOT_02);
						m_waitRequest = true;
					}
					else
					{
						ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
					}
				}
				else
				{
					ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
				}

				
				break;
		}

		var myPos = GetMyPosition();
		// Runs after the switch but not after the cool-down return, so alignment is checked only
		// on decision calls.
		if (Mathf.Abs(myPos.z - this.TargetObject.CachedTransform.position.z) >= 1.0f)
		{
			// Z軸を敵に合わせる
			ActivateAlignAxisZAI();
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
	}

	#endregion // event method
	//-------------------------------------------------------

	private void SetAction(int state)
	{
		m_actionState = state;
		SetPrivateParam(ActStateIndex, m_actionState);
	}
}
