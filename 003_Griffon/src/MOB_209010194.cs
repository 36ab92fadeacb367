/*
 * Counts this monster's attack turns and switches to a second pattern after five of them. While
 * m_actState is 0, a target closer than 2.5 units is hit with SLOT_01; a farther one gets a 1.5
 * second wait on 61 of 100 draws and SLOT_01 otherwise. In state 1 it attacks when close and
 * approaches otherwise. Each hit adds a fixed 1 hate.
 */
using UnityEngine;

/// <summary>
/// GIL-506 エルダーアルヴ ノーマルモンスター（３Fレイドギルド）
/// </summary>
public class MOB_209010194 : AIBase
{
	//=========================================================
	// メンバ.
	//=========================================================
	//リクエスト処理.
	private	bool	m_waitRequest	= false;
	/// <summary>
	/// Moves from 0 to 1 once m_ActionCount reaches 5 and is never set back in this class, so state
	/// 1 then runs on every later call.
	/// </summary>
	private int  	m_actState;
	private int 	m_ActionCount;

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
		AddUpdateHateForRange(1f, 5);
	}

	/// <summary>
	/// 攻撃AI.
	/// </summary>
	protected override void EnemyAttack()
	{
		if ( m_waitRequest )
		{
			ActivateWaitAI( 1f );
			m_waitRequest = false;
			return;
		}

		// ５回攻撃したら強攻撃.
		if ( m_ActionCount >= 5 )
		{
			m_actState	= 1;
		}

		switch ( m_actState )
		{
			// 通常.
			case 0:
			{
				// 目の前なら攻撃.
				if ( TargetDistance < 2.5f)
				{
					ActivateSkillAttackAI( AISKILL.SLOT_01 );
				}
				else 
				{
					//約60% の確率で待機.
					if ( Random.Range(0, 100) <= 60 )
					{
						ActivateWaitAI( 1.5f );
					}
					else 
					{
						//以外は攻撃.
						ActivateSkillAttackAI( AISKILL.SLOT_01 );
					}
				}
				m_ActionCount++;
				break;
			}

			// 強攻撃.
			case 1:
			{
				if ( TargetDistance < 2.5f)
				{
					// 攻撃.
					ActivateSkillAttackAI( AISKILL.SLOT_01 );
				}
				else 
				{
					//遠い場合は接近.
					ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
				}
				break;
			}
		}
	}

	/// <summary>
	/// 被ダメージ通知ハンドラ.
	/// </summary>
	/// <param name="attackerUID">攻撃者UID.</param>
	/// <param name="damage">ダメージ値.</param>
	protected override void OnDamage(uint attackerUID,uint damage)
	{
		//固定値のヘイト.
		AddHate(attackerUID, 1);
	}
}
