/*
 * Fights like the face-on attackers but without an opening wait. Within 1.5 units, with the z part
 * of GetAbsTargetVector below 0.5, it attacks with SLOT_03, and the next call waits 0.5 to 1.5
 * seconds. Start runs base.Start before the virtual StartImpl, so a subclass can replace the hate
 * setup and still get the base start. Idle turns walk a fixed four-leg patrol, and hits add hate
 * equal to damage.
 */
using UnityEngine;

public class MOB_209011103 : AIBase
{
	//リクエスト処理.
	private	bool	m_waitRequest	= false;
	
	private	int	moveStep		= 0;
	
	public override void Start()
	{
		base.Start();
		
		StartImpl();
	}
	
	protected virtual void StartImpl()
	{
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
		
		Vector3	vec	= GetAbsTargetVector();
		
		//通常攻撃.
		if ( TargetDistance < 1.5f )
		{
			//正面から攻撃.
			if ( vec.z < 0.5f )
			{
				//攻撃.
				ActivateSkillAttackAI( AISKILL.SLOT_03 );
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
        Vector3 position;

		// Each idle call runs one leg and advances moveStep, wrapping after the fourth. The
		// offsets are +x 7, +z 7, -x 7 and -z 7, with 12 passed for x legs and 8 for z legs.
		if ( moveStep <= 0 )
		{
            position = new Vector3(7f, 0f, 0f);
			ActivateMoveAI(position, GetMyPosition(), 12f);
			moveStep++;
		}
		else if ( moveStep <= 1 )
		{
            position = new Vector3(0f, 0f, 7f);
			ActivateMoveAI(position, GetMyPosition(), 8f);
			moveStep++;
		}
		else if ( moveStep <= 2 )
		{
            position = new Vector3(-7f, 0f, 0f);
			ActivateMoveAI(position, GetMyPosition(), 12f);
			moveStep++;
		}
		else if ( moveStep <= 3 )
		{
            position = new Vector3(0f, 0f, -7f);
			ActivateMoveAI(position, GetMyPosition(), 8f);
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
