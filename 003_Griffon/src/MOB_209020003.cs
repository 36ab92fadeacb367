/*
 * Cycles one monster through combo attacks counted by actionStep, then a finisher. While
 * actionStep is under 3, turns within 3 units pick SLOT_01 or SLOT_03, each adding a step, and a
 * SLOT_01 arms an m_hipFrag follow-up of SLOT_06 or a wait. At 3 to 5.5 units SLOT_07 is used
 * without counting. At three steps a finisher chosen by distance resets actionStep. Each attack
 * raises m_attacked, making the next call wait 3.5 to 4 seconds. A blow-off makes the next action
 * end use SLOT_02, and hits add hate equal to damage.
 */
using UnityEngine;

/// <summary>
/// GIL-1083 MOB_209020003_AI（４Fレイドギルド).
/// </summary>
public class MOB_209020003 : AIBase
{
	//=========================================================
	// メンバ.
	//=========================================================
	//待機フラグ.
	private	bool	m_waitRequest	= false;
	private	bool	m_attacked		= false;
	//斧フラグ.
	private	bool	m_axFrag		= false;
	//KB後フラグ.
	private	bool	m_setFrag		= false;
	//槌フラグ.
	private	bool	m_hipFrag		= false;
	//攻撃バリエーション.
	private	int		actionStep		= 0;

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
		AddUpdateHateForRange( 1.5f, HATE_UPDATE_ONLY_HIT_IF_EXIST_HATE_TARGET );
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
		if ( m_waitRequest || m_attacked )
		{
			ActivateWaitAI( Random.Range( 3.5f, 4f ) );
			m_waitRequest		= false;
			m_attacked			= false;

			return;
		}

		// ０、１、２のと.
		if( actionStep < 3 )
		{
			if (TargetDistance < 3f)
			{
				// The follow-up is checked first and cleared whichever way it goes, and it does
				// not add to actionStep.
				if (m_hipFrag)
				{
					//攻撃判定.
					if ( Random.Range( 0, 100 ) <= 60 )
					{
						// 攻撃パターン３.
						ActivateSkillAttackAI( AISKILL.SLOT_06 );
						m_hipFrag		= false;
						m_attacked		= true;
					}
					else 
					{
						// ？待機.
						ActivateWaitAI( Random.Range( 2f, 3.5f ));
						m_hipFrag		= false;
					}
				}
				else if ( m_axFrag || Random.Range( 0, 100 ) <= 50 )
				{
					//上からか（X＞横/Z＞上）.
					ActivateSkillAttackAI( AISKILL.SLOT_01 );
					actionStep	++;
					//  斧フラグOFF.
					m_axFrag	= false;
					//  槌フラグON.
					m_hipFrag	= true;
				}
				else if ( !m_axFrag )
				{
					// ？横から.
					ActivateSkillAttackAI( AISKILL.SLOT_03 );
					// m_axFrag set here forces SLOT_01 on the next combo turn within 3 units,
					// unless actionStep has reached 3, where the finisher clears it.
					m_attacked	= true;
					actionStep	++;
					//  斧フラグON.
					m_axFrag	= true;
				}
			}
			else if ( TargetDistance < 5.5f)
			{
				// 攻撃範囲外.
				// 攻撃パターン２ 居合い抜き.
				ActivateSkillAttackAI( AISKILL.SLOT_07 );
				m_attacked		= true;
			}
			else 
			{
				// 接近.
				ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
			}
		}
		else if ( actionStep >= 3 )
		{
			// 通常攻撃に戻る.
			m_axFrag			= false;
			// m_hipFrag is not cleared in this phase, so a flag left by the last SLOT_01 carries
			// into the next cycle's first in-range turn. Within 2.5 units, 0 to 40 of the 0 to 99
			// draw, 41 in 100, picks SLOT_02 and the rest pick SLOT_04.
			if ( TargetDistance < 2.5f )
			{
				// 攻撃範囲内.
				if ( Random.Range( 0, 100 ) <= 40 )
				{
					// 攻撃パターン５.
					ActivateSkillAttackAI( AISKILL.SLOT_02 );
					actionStep		= 0;
					m_attacked		= true;
				}
				else 
				{
					// 攻撃パターン４.
					ActivateSkillAttackAI( AISKILL.SLOT_04 );
					actionStep		= 0;
					m_attacked		= true;
				}
			}
			else if ( TargetDistance < 3f )
			{
				// 横から攻撃.
				ActivateSkillAttackAI( AISKILL.SLOT_01 );
				actionStep		= 0;
				m_attacked		= true;
			}
			else 
			{
				// 接近.
				ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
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
