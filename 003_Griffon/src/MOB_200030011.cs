/*
 * Larger version of the small mob's two-pattern AI that, in pattern 1, also side-steps to line up
 * with the target in z. m_changeSide and m_X_direction carry the side-step across calls. While
 * m_changeSide is set the mob skips FaceEnemy, and the next pattern-1 call clears it.
 * m_X_direction keeps the chosen side until z comes within 1 of the target's. The distance table
 * and the trailing z alignment match the small mob, except that walking mode is restored beyond 8.
 */
using UnityEngine;

/// <summary>
/// チワワ（大）：Type・1【カウンター・アタックヘビィ】
/// </summary>
public class MOB_200030011 : AIBase
{
	#region constant

	private const int ActStateIndex = 0;	// 行動パターン
	/// <summary>
	/// x offset of each side-step; multiplied by m_X_direction (−1 or 1), it becomes 3 to the left
	/// or right.
	/// </summary>
	private const float ChangeSideDistance = 3f;	// 横移動距離

	#endregion

	#region variable
	private bool m_waitRequest;// Waitリクエスト
	private int m_actionState;// 行動状態
	private bool m_barked;	// 叫んだフラグ

	/// <summary>
	/// True for the call after a side-step is issued; the next pattern-1 call clears it.
	/// </summary>
	private bool m_changeSide;	// 横へ回り込みフラグ
	/// <summary>
	/// 0 means no side is chosen; it returns to 0 only when z comes within 1.
	/// </summary>
	private int m_X_direction;	// マイナスは左、プラスは右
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

		// 行動パターン取得
		m_actionState = GetPrivateParam(ActStateIndex);
	}

	#endregion // public method
	#region internal method

	/// <summary>
	/// 行動パターンの設定
	/// </summary>
	protected override void EnemyAttack()
	{
		// While a side-step is pending the mob is not turned toward the target.
		if (!m_changeSide)
		{
			FaceEnemy();
		}

		if (m_waitRequest)
		{
			// クールタイム
			ActivateWaitAI(UnityEngine.Random.Range(0.1f, 0.15f));
			m_waitRequest = false;
			return;
		}


		var myPos = GetMyPosition();

		//横移動中、Z軸がtargetに揃ったら方向をリセット
		if (m_X_direction != 0)
		{
			if (Mathf.Abs(myPos.z - this.TargetObject.CachedTransform.position.z) < 1.0f)
			{
				m_X_direction = 0;
			}
		}
		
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

				
				//フラグを解除し次フレームから回り込み解禁
				if (m_changeSide)
				{
					m_changeSide = false;
				}

				//敵の横に移動する
				if (!m_changeSide)
				{
					if (Mathf.Abs((myPos.z) - this.TargetObject.CachedTransform.position.z) >= 1.0f)
					{
						// Example: mob x 5, target x 2 gives 3 > 0, so the direction is −1 and
						// moveX is −3.
						if (m_X_direction == 0)
						{
							//自分から見て敵が左にいる時
							m_X_direction = (myPos.x - this.TargetObject.CachedTransform.position.x > 0f) ? -1 : 1;
						}

						// Example: mob z 2, target z 0 gives 0.5 × 2 = 1 > 0, so moveZ is −1, a
						// step toward the target; the 0.5 factor does not change the sign.
						float moveZ = (0.5f * (myPos.z - TargetObject.CachedTransform.position.z) > 0f) ? -1 : 1;
						float moveX = ChangeSideDistance * m_X_direction;

						m_changeSide = true;

						// Dash stays on until the target is beyond 8, where the last branch
						// switches back to MOVE.
						SwitchMoveMode(MOVEMODE.DASH);
						ActivateMoveAI(new Vector3(moveX, 0, moveZ),myPos, 1.0f);
						// Returning here skips the distance table and the trailing z alignment for
						// this call.
						return;
					}
				}

				if (this.TargetDistance < 3.0f)
				{
					if (Probability(70))
					{	// 70パーセントの確率でハウル
						ActivateSkillAttackAI(AISKILL.SLOT_01);
					}
					m_waitRequest = true;
				}
				else if (this.TargetDistance < 5.5f)
				{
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
					//走り挙動に戻す
					SwitchMoveMode(MOVEMODE.MOVE);

					ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
				}


				break;
		}

		if (Mathf.Abs(myPos.z - this.TargetObject.CachedTransform.position.z) >= 1.0f)
		{
			// Z軸を敵に合わせる
			ActivateAlignAxisZAI();
		}
	}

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
