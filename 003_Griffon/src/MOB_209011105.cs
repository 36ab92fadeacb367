/*
 * Attacks with SLOT_01 when the target is face-on by the z part of GetAbsTargetVector, keeps 1.5
 * to 2 units away otherwise, and approaches when far. Each attack is followed by a 0.5 to 1.5
 * second wait on the next call. Hate comes from guard-object updates and a fixed 1 per hit.
 */
using UnityEngine;

public class MOB_209011105 : AIBase
{
	//リクエスト処理.
	private	bool	m_waitRequest	= false;

	public override void Start()
	{
		base.Start();

		//ヘイト計算優先度設定.
		ChoiceTargetFunction = IsHatePeak;

		//常時索敵.
		AddUpdateHateForGuardObject(1f, 4);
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

		// vec is read only in the close branch. The reach there adds the target's BodyRadius to 1,
		// so a radius of 0.5 attacks below 1.5 units.
		Vector3	vec	= GetAbsTargetVector();

		//通常攻撃.
		if ( TargetDistance < 1f + TargetObject.BodyRadius)
		{
			//正面から攻撃.
			if ( vec.z < 0.5f )
			{
				//攻撃.
				ActivateSkillAttackAI( AISKILL.SLOT_01 );
				m_waitRequest	= true;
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
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		//固定値のヘイト.
		AddHate(attackerUID, 1);

	}
}
