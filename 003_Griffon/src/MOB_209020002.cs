/*
 * Gives one monster a simple melee loop. Within 2.5 units it attacks with SLOT_01, the next call
 * waits 0.5 to 1 second, and farther targets are approached. Start calls the virtual StartImpl
 * after base.Start, so a subclass can swap the guard-object hate setup. After a blow-off, the next
 * action end uses SLOT_02 instead of the base handler.
 */
using UnityEngine;

/// <summary>
/// GIL-1083 MOB_209020002（４Fレイドギルド)
/// </summary>
public class MOB_209020002 : AIBase
{
	//=========================================================
	// メンバ.
	//=========================================================
	//待機フラグ.
	private	bool	m_waitRequest	= false;
	private	bool	m_attacked		= false;
	//KB後フラグ.
	private	bool	m_setFrag		= false;

	//=========================================================
	// メソッド.
	//=========================================================

	/// <summary>
	/// 初期化時処理通知(起動時に1回だけ呼ばれます).
	/// </summary>
	public override void Start()
	{
		base.Start();

		StartImpl();
	}

	protected virtual void StartImpl()
	{
		//ヘイト計算優先度設定.
		ChoiceTargetFunction = IsHatePeak;

		//ガードオブジェクトも視野にいれる.
		AddUpdateHateForGuardObject(1.5f, 1);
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
			float	waitTime	= 0.5f;
			if ( m_attacked )
			{
				waitTime	    += 0.8f;
			}
			ActivateWaitAI( Random.Range( waitTime, waitTime + 0.5f ) );
			m_waitRequest		= false;
			m_attacked			= false;
			return;
		}

		//通常攻撃.
		if ( TargetDistance < 2.5f )
		{
			ActivateSkillAttackAI( AISKILL.SLOT_01 );
			m_waitRequest	= true;
		}
		else 
		{
			//遠い場合は接近.
			ActivateApproachAI(1f, Random.Range(1f, 1.5f));
		}
	}

	/// <summary>
	/// 対象ターゲットがいない(待機時更新).
	/// </summary>
	protected override void EnemyStandby()
	{
		// 51 of the 100 values from Random.Range(0, 100) approach; the rest wait 0.8 to 1 second.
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
		if ( Probability( 60 ))
		{
			// Runs only when Probability(60) is true. damage is cast before dividing, so integer
			// division drops the remainder: 95 damage adds 9 hate, and less than 10 adds 0.
			AddHate(attackerUID, (int)damage / 10 );
		}
	}
}
