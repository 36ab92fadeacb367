/*
 * Splits one monster's attacks into two phases using actionStep. In the first phase, within 3.5
 * units, a SLOT_01 attack advances actionStep and sets attackWait. After that, turns approach
 * until a 2 to 3 second wait clears the flag, and two such attacks start the second phase. There
 * battlePoint gates a follow-up: a close wait or a SLOT_02 builds it to 2, then SLOT_01 fires and
 * both counters return to 0. A blow-off makes the next action end use SLOT_02, and hits add hate
 * equal to damage.
 */
using UnityEngine;

/// <summary>
/// GIL-1083 MOB_209020001_AI（４Fレイドギルド)
/// </summary>
public class MOB_209020001 : AIBase
{
	//=========================================================
	// メンバ.
	//=========================================================
	//待機フラグ.
	private	bool	m_waitRequest	= false;
	private	bool	m_attacked		= false;
	//回避後フラグ.
	private	bool	attackWait		= false;
	//KB後フラグ.
	private	bool	m_setFrag		= false;
	//攻撃ステップ.
	private	int		actionStep		= 0;
	//バトルゲージ.
	private int 	battlePoint		= 0;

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
		// m_attacked lifts the base 2 to 3, so the wait after an attack is 3 to 3.5 seconds.
		if ( m_waitRequest || m_attacked )
		{
			float	waitTime	= 2f;
			if ( m_attacked )
			{
				waitTime	    += 1;
			}
			ActivateWaitAI( Random.Range( waitTime, waitTime + 0.5f ) );
			m_waitRequest		= false;
			m_attacked			= false;

			return;
		}

		// 0、1のとき.
		if ( actionStep < 2)
		{
			if (TargetDistance < 3.5f )
			{
				// From Random.Range(0, 100), the values 0 to 20, 21 in 100, attack. Once
				// attackWait is set, the values 0 to 30, 31 in 100, wait and clear it.
				if ( !attackWait )
				{
					// 回避していないとき.
					if ( Random.Range( 0, 100 ) <= 20 )
					{
						// 攻撃.
						ActivateSkillAttackAI( AISKILL.SLOT_01 );
						actionStep ++;
						m_attacked	= true;
						attackWait	= true;
					}
					else 
					{
						//接近.
						ActivateApproachAI( 1f, Random.Range( 0.5f, 0.6f ));
					}
				}
				// 回避後.
				else 
				{
					// 回避中の処理.
					if ( Random.Range( 0, 100 ) <= 30 )
					{
						// 待機.
						ActivateWaitAI( Random.Range( 2f, 3f ));
						attackWait		= false;
					}
					else 
					{
						//接近.
						ActivateApproachAI( 1f, Random.Range( 0.5f, 0.6f ));
					}
				}
			}
			else if ( TargetDistance < 5f )
			{
				// 接近.
				ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
			}
			else
			{
				//遠い場合は接近.
				ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
			}
		}
		else if ( actionStep <= 3 )
		{
			// バトルゲージ判定.
			if ( battlePoint >= 2 )
			{
				// 攻撃.
				ActivateSkillAttackAI( AISKILL.SLOT_01 );
		
				battlePoint		= 0;
				actionStep		= 0;
				m_attacked		= true;
			}
			else
			{
				// 攻撃モーション中.
				if ( TargetDistance < 1.5f )
				{
					// Example: a target at 1 unit gives this wait and battlePoint 1, a later turn
					// at 2 units gives SLOT_02 and 2, and the turn after that fires SLOT_01.
					// Staying under 1.5 units keeps repeating this wait.
					ActivateWaitAI( Random.Range( 1.5f, 2.5f ) );	
					battlePoint	= 1;
				}
				else if ( battlePoint >= 1 )
				{
					ActivateSkillAttackAI( AISKILL.SLOT_02 );
					battlePoint		= 2;
				}
				else 
				{
					if ( TargetDistance < 4.5f)
					{
						// 攻撃範囲外.
						// 接近.
						ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
					}
					else
					{
						//遠い場合は接近.
						ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
					}
				}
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
