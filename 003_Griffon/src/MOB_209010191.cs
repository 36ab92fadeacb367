/*
 * Runs one monster's choices through AIBase callbacks. Whenever an action ends, a hate target
 * leads to dash movement and EnemyAttack; otherwise it switches to walk movement and EnemyStandby.
 * EnemyAttack keeps state across calls: m_firstFrag turns the first close-range turn into a random
 * wait, and m_attacked makes the call after each SLOT_03 attack a cooldown wait. OnDamage adds
 * hate equal to the damage taken.
 */
using UnityEngine;

/// <summary>
/// GIL-506 エルダーアルヴ ノーマルモンスター（３Fレイドギルド）
/// </summary>
public class MOB_209010191 : AIBase
{
	//=========================================================
	// メンバ.
	//=========================================================
	//リクエスト処理.
	private	bool	m_waitRequest	= false;
	private	bool	m_attacked		= false;
	/// <summary>
	/// Stays false until FirstWait runs, and nothing resets it, so only one opening wait happens
	/// per instance.
	/// </summary>
	private bool	m_firstFrag		= false;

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
			SwitchMoveMode( MOVEMODE.DASH );
			EnemyAttack();
		}
		else if ( !IsExistHateTarget() )
		{
			SwitchMoveMode( MOVEMODE.MOVE );
			//対象ターゲットがいない.
			EnemyStandby();
		}
	}

	/// <summary>
	/// 初回何ターン目かの待機.
	/// </summary>
	public void FirstWait()
	{
		// Random.Range(0, 100) returns 0 to 99, so 51 of 100 values take the shorter 1 to 1.5
		// second wait.
		if ( Random.Range(0, 100) <= 50)
		{
			//1〜1.5秒待機.
			ActivateWaitAI( Random.Range( 1f, 1.5f ) );
			m_firstFrag = true;
		}
		else 
		{
			//2〜3秒待機.
			ActivateWaitAI( Random.Range( 2f, 3f ) );
			m_firstFrag = true;
		}
	}

	/// <summary>
	/// 攻撃AI.
	/// </summary>
	protected override void EnemyAttack()
	{
		if ( m_waitRequest || m_attacked )
		{
			// With m_attacked set, the base 0.4 becomes 1.2, so the wait is drawn from 1.2 to 1.7
			// seconds. Clearing both flags lets the following call choose an action again.
			float	waitTime	= 0.4f;
			if ( m_attacked )
			{
				//待機時間調整.
				waitTime	+= 0.8f;
			}
			ActivateWaitAI( Random.Range( waitTime, waitTime + 0.5f ) );
			m_waitRequest	= false;
			m_attacked		= false;
			return;
		}
		//通常攻撃.
		if ( TargetDistance < 2f )
		{
			if( !m_firstFrag )
			{
				// 初回ターンの処理.
				FirstWait();
			}
			else
			{
				ActivateSkillAttackAI( AISKILL.SLOT_03 );
				m_attacked	= true;
			}
		}
		else 
		{
			//遠い場合は接近.
			ActivateApproachAI(1f, Random.Range(0.2f, 0.5f));
		}
	}

	/// <summary>
	/// 対象ターゲットがいない(待機時更新).
	/// </summary>
	protected override void EnemyStandby()
	{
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
		//ダメージ比例のヘイト.
		AddHate(attackerUID,(int)damage);
	}

}
