/*
 * Uses the close-range fight logic of a face-on attacker. It makes a single FirstWait before the
 * first SLOT_03 attack and a 1 to 1.5 second wait after every attack. It keeps its distance when
 * the z part of GetAbsTargetVector is 0.5 or more, and approaches distant targets. Without a hate
 * target it walks a four-leg patrol instead of wandering. EnemyStandbyImpl takes a direction flag
 * so a subclass can mirror the route, and this class passes true.
 */
using UnityEngine;

public class MOB_209011101 : AIBase
{
	//=========================================================
	// メンバ.
	//=========================================================
	private	int	moveStep		= 0;

	//リクエスト処理.
	private	bool	m_waitRequest	= false;

	/// <summary>
	/// Set to 1 after the opening wait and never reset, so later front-range turns always attack.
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
		AddUpdateHateForRange(1f, HATE_UPDATE_ONLY_HIT_IF_EXIST_HATE_TARGET);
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
			ActivateWaitAI( Random.Range(1f, 1.5f) );
			m_waitRequest = false;
			return;
		}

		Vector3	vec	= GetAbsTargetVector();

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
		EnemyStandbyImpl(true);
	}

	//! 行動パターン実装
	protected void EnemyStandbyImpl(bool isRight)
	{
		// 左右の向き
		float rl = isRight ? 1.0f : -1.0f;

		// X方向の移動速度
		float lss = 10.0f;
		// Z方向の移動速度
		float css= 6.0f;
		
		// moveStep picks the leg and advances on each idle call, wrapping from 3 back to 0. With
		// isRight true the offsets are (-7,0,0), (0,0,7), (7,0,0) and (0,0,-7), which sum to zero.
		if (moveStep <= 0)
		{
			// The third argument is lss, 10, for sideways legs and css, 6, for forward and back
			// legs.
			ActivateMoveAI(new Vector3(-rl * 7.0f, 0, 0), GetMyPosition(), lss);
			moveStep++;
		}
		else if (moveStep <= 1)
		{
			ActivateMoveAI(new Vector3(0, 0, 7.0f), GetMyPosition(), css);
			moveStep++;
		}
		else if (moveStep <= 2)
		{
			ActivateMoveAI(new Vector3(rl * 7.0f, 0, 0), GetMyPosition(), lss);
			moveStep++;
		}
		else if (moveStep <= 3)
		{
			ActivateMoveAI(new Vector3(0, 0, -7.0f), GetMyPosition(), css);
			moveStep = 0;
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
