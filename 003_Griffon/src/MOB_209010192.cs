/*
 * Chooses one monster's attacks from target distance and player count each time an action ends
 * with a hate target, and wanders or idles otherwise. A single m_waitRequest flag makes the call
 * after any choice within 4.2 units a fixed 2.5 second wait, so actions alternate with pauses.
 * Every hit adds a fixed 5 hate, whatever the damage.
 */
using UnityEngine;

/// <summary>
/// GIL-506 エルダーアルヴ ノーマルモンスター（３Fレイドギルド）
/// </summary>
public class MOB_209010192 : AIBase
{
	//=========================================================
	// メンバ.
	//=========================================================
	//リクエスト処理.
	private	bool	m_waitRequest	= false;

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
	/// 動作モード解除通知ハンドラ.
	/// </summary>
	protected override void OnActiveActionEnd()
	{
		if ( IsExistHateTarget() )
		{
			//プレイヤーを発見した.
			EnemyAttack();
		}
		else if ( !IsExistHateTarget() )
		{
			//対象ターゲットがいない.
			EnemyStandby();
		}
	}

	/// <summary>
	/// 攻撃AI.
	/// </summary>
	protected override void EnemyAttack()
	{
		if ( m_waitRequest )
		{
			ActivateWaitAI(2.5f);
			m_waitRequest = false;
			return;
		}

		// 乱数値.
		int tmpRate = Random.Range( 0, 100 );

		//通常攻撃.
		if ( TargetDistance < 3.2f )
		{
			if ( GetPlayerCount() <= 2 )
			{
				//2人以下.
				if ( tmpRate < 15 )
				{
					// 15% 接近.
					ActivateApproachAI(1.5f, Random.Range(0.2f, 0.5f));
				}
				else if ( tmpRate < 60 )
				{
					// 45% 攻撃１.
					ActivateSkillAttackAI( AISKILL.SLOT_01 );
				}
				else
				{
					// 40% 攻撃２.
					ActivateSkillAttackAI( AISKILL.SLOT_02 );
				}
			}
			else
			{
				//3人以上.
				if ( tmpRate < 65 )
				{
					// スタンプ.
					ActivateSkillAttackAI( AISKILL.SLOT_03 );
				}
				else
				{
					// 中央攻撃.
					ActivateSkillAttackAI( AISKILL.SLOT_02 );
				}
			}
			// Set after every choice in the under-3.2 band, including the 15% approach, so the
			// next call waits either way.
			m_waitRequest = true;
		}
		else if ( TargetDistance < 4.2f )
		{
			// スタンプ.
			ActivateSkillAttackAI( AISKILL.SLOT_03 );
			m_waitRequest = true;
		}
		else 
		{
			//遠い場合は接近.
			ActivateApproachAI(1.5f, Random.Range(0.2f, 0.5f));
		}
	}

	/// <summary>
	/// 対象ターゲットがいない(待機時更新).
	/// </summary>
	protected override void EnemyStandby()
	{
		// The values 0 to 80 of the 0 to 99 draw, 81 of 100, start a short random move around the
		// current position; the rest wait 0.8 to 1 second.
		if ( Random.Range(0, 100) <= 80 )
		{
			SetActiveAction( new AIMoveRandomlyRange( Random.Range( 0.4f, 0.6f ), Random.Range( 0.5f, 0.8f ), GetMyPosition() ) );
		}
		else 
		{
			ActivateWaitAI( Random.Range( 0.8f, 1f ) );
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
		AddHate(attackerUID, 5);
	}
}
