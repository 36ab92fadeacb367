/*
 * Makes one monster attack face-on and hang back otherwise, using the z part of GetAbsTargetVector
 * to tell the cases apart. Within 1.5 units with z below 0.5, the first such turn is a random wait
 * from FirstWait. Later turns attack with SLOT_03, and each attack is followed by a 0.5 to 1.5
 * second wait through m_waitRequest. With z of 0.5 or more it keeps 1.5 to 2 units away, and
 * farther targets are approached. Idle turns wander or wait, and hits add hate equal to damage.
 */
using UnityEngine;

public class MOB_209011100 : AIBase
{
	//=========================================================
	// メンバ.
	//=========================================================
	//リクエスト処理.
	private	bool	m_waitRequest	= false;

	/// <summary>
	/// Goes from 0 to 1 after the opening FirstWait and is never reset, so that wait happens once
	/// per instance.
	/// </summary>
	private	int	m_actionState	= 0;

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
		AddUpdateHateForRange(2f, HATE_UPDATE_ONLY_HIT_IF_EXIST_HATE_TARGET);
	}

	/// <summary>
	/// 動作モード解除通知ハンドラ.
	/// </summary>
	protected override void OnActiveActionEnd()
	{
		if ( IsExistHateTarget() )
		{
			SwitchMoveMode( MOVEMODE.DASH );
			//対象ターゲットがいる.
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
		if ( Random.Range(0, 100) <= 50)
		{
			//1〜1.5秒待機.
			ActivateWaitAI( Random.Range( 1f, 1.5f ) );
		}
		else 
		{
			//2〜3秒待機.
			ActivateWaitAI( Random.Range( 2f, 3f ) );
		}
	}

	/// <summary>
	/// 攻撃AI.
	/// </summary>
	protected override void EnemyAttack()
	{
		if ( m_waitRequest )
		{
			ActivateWaitAI( Random.Range(0.5f, 1.5f ) );
			m_waitRequest = false;
			return;
		}

		Vector3 vec	= GetAbsTargetVector();

		//通常攻撃.
		if ( TargetDistance < 1.5f )
		{
			//正面から攻撃.
			if ( vec.z < 0.5f )
			{
				// 行動前待機.
				if ( m_actionState == 0)
				{
					FirstWait();
					m_actionState	= 1;
				}
				else 
				{
					//攻撃.
					ActivateSkillAttackAI( AISKILL.SLOT_03 );
					m_waitRequest	= true;
				}
			}
			//後ろから攻撃.
			else 
			{
				ActivateKeepRangeAI(1.5f, 2f, false, Random.Range(1f, 1.5f));
			}
		}
		//遠い場合は接近.
		else 
		{
			ActivateApproachAI(1f, Random.Range(1f, 1.5f));
		}
	}

	/// <summary>
	/// 対象ターゲットがいない(待機時更新).
	/// </summary>
	protected override void EnemyStandby()
	{
		// 71 of the 100 values from Random.Range(0, 100) start a random move around
		// CachedTransform.position; the other 29 wait 0.8 to 1 second.
		if ( Random.Range(0, 100) <= 70 )
		{
			SetActiveAction( new AIMoveRandomlyRange( Random.Range( 1.3f, 1.6f ), Random.Range( 1.3f, 1.5f ), CachedTransform.position ) );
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
