/*
 * Runs a three-state attack cycle for one monster and re-arms a skill after a blow-off. State 0
 * spends up to three close-range turns on SLOT_01 or short waits. State 1 tries SLOT_02 within 2.5
 * units, and state 2 follows at once with SLOT_01 before returning to 0. OnBlowOffStart sets a
 * wait for the blow-off state to end and raises m_setFrag, so the next OnActiveActionEnd uses
 * SLOT_02 instead of the base handler. Standby approaches or waits, and hits add hate equal to
 * damage.
 */
using UnityEngine;

/// <summary>
/// GIL-1083 MOB_209020000_AI（４Fレイドギルド）
/// </summary>
public class MOB_209020000 : AIBase
{
	//=========================================================
	// メンバ.
	//=========================================================
	//待機フラグ.
	private	bool			m_waitRequest		= false;
	//KB後フラグ.
	private	bool			m_setFrag			= false;

	//battle state.
	private	int				m_actionState		= 0;

	//battle state action count.
	private	int				m_actionCount		= 0;

	//=========================================================
	// メソッド.
	//=========================================================

	/// <summary>
	/// 初期化時処理通知(起動時に1回だけ呼ばれます).
	/// </summary>
	public override void Start()
	{
		base.Start();

		//ヘイト計算優先度設定.
		ChoiceTargetFunction = IsHatePeak;

		//常時索敵.
		AddUpdateHateForRange(1f, HATE_UPDATE_ONLY_HIT_IF_EXIST_HATE_TARGET);
	}

	/// <summary>
	/// 動作モード解除通知ハンドラ.
	/// </summary>
	protected override void OnActiveActionEnd()
	{
		if ( m_setFrag )
		{
			// KB再セット.
			ActivateSkillAttackAI( AISKILL.SLOT_02 );
			m_setFrag	= false;
		}
		else
		{
			base.OnActiveActionEnd();
		}
	}

	/// <summary>
	/// 攻撃AI.
	/// </summary>
	protected override void EnemyAttack()
	{
		if ( m_waitRequest )
		{
			float	waitTime	    = 1.2f;
			ActivateWaitAI( Random.Range( waitTime, waitTime + 0.5f ) );
			m_waitRequest	= false;

			return;
		}

		//通常攻撃.
		switch (m_actionState)
		{
			// 通常攻撃.
			case 0:
			{
				// Only turns within 3.5 units add to m_actionCount; approaching does not, so three
				// counted turns come before the switch to state 1.
				if (m_actionCount < 3)
				{
					if ( TargetDistance < 3.5f )
					{
						//乱数値.
						int	randValue	= Random.Range( 0, 100 );

						// A draw of 0 to 39 out of 0 to 99 attacks and makes the next call wait
						// 1.2 to 1.7 seconds; 40 to 99 waits 0.4 to 0.8 seconds.
						if ( randValue < 40 )
						{
							ActivateSkillAttackAI( AISKILL.SLOT_01 );
							m_actionCount++;
							m_waitRequest	= true;
						}
						else 
						{
							//待機.
							ActivateWaitAI( Random.Range( 0.4f, 0.8f ) );
							m_actionCount++;
						}
					}
					else 
					{
						//接近.
						ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
					}
				}
				else 
				{
					//若干の待機.
					ActivateWaitAI( Random.Range( 1.4f, 2f ));

					//クリティカルへ.
					m_actionState	= 1;
					m_actionCount	= 0;
				}
				break;
			}

			// クリティカル攻撃.
			case 1:
			{
				if ( TargetDistance < 2.5f )
				{
					//攻撃.
					ActivateSkillAttackAI( AISKILL.SLOT_02 );
					m_actionState	= 2;
				}
				else if (TargetDistance < 4)
				{
					//接近.
					ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
				}
				else 
				{
					// At 4 units or more the cycle leaves state 1 and starts over from state 0,
					// with the count already back at 0.
					ActivateWaitAI( Random.Range( 0.8f, 1f ) );
					m_actionState	= 0;
				}
				break;
			}

			// 隙を突く攻撃.
			case 2:
			{
				//攻撃.
				ActivateSkillAttackAI( AISKILL.SLOT_01 );
				m_waitRequest	= true;
				m_actionState	= 0;
				m_actionCount	= 0;
				break;
			}
		}
	}

	/// <summary>
	/// 対象ターゲットがいない(待機時更新).
	/// </summary>
	protected override void EnemyStandby()
	{
		if ( Random.Range(0, 100) <= 50 )
		{
			ActivateApproachAI(1f, Random.Range(0.5f, 2f));
		}
		else 
		{
			ActivateWaitAI( Random.Range( 0.8f, 1f ) );
		}
	}

	/// <summary>
	/// 吹き飛ばし開始通知ハンドラ.
	/// </summary>
	protected override void OnBlowOffStart()
	{
		SetActiveAction(new AIWaitStateEnd(Griffon.ObjectState.OBJECT_STATE.BLOWOFF));
		m_setFrag	= true;
	}

	/// <summary>
	/// 被ダメージ通知ハンドラ.
	/// </summary>
	/// <param name="attackerUID">攻撃者UID.</param>
	/// <param name="damage">ダメージ値.</param>
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		//ダメージ比例のヘイト.
		AddHate(attackerUID, (int)damage);
	}
}
