/*
 * Picks one monster's attack by distance. Within 1.5 units it uses SLOT_01 on 61 of 100 draws and
 * SLOT_03 otherwise. From 1.5 to 6.5 units the z part of GetAbsTargetVector picks SLOT_02 below
 * 0.5 and SLOT_03 otherwise, and beyond that it approaches. Start calls the virtual StartImpl
 * after base.Start so a subclass can swap the hate setup. EnemyStandby always starts a random
 * move, and hits add hate equal to damage.
 */
using UnityEngine;

/// <summary>
/// GIL-1335 MOB_209030000_AI（５Fレイドギルド.
/// </summary>
public class MOB_209030000 : AIBase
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

		StartImpl();
	}

	protected virtual void StartImpl()
	{
		//ヘイト計算優先度設定.
		ChoiceTargetFunction = IsHatePeak;

		//常時索敵.
		AddUpdateHateForRange( 0.5f, HATE_UPDATE_ONLY_HIT_IF_EXIST_HATE_TARGET );
	}

	/// <summary>
	/// 攻撃AI.
	/// </summary>
	protected override void EnemyAttack()
	{
		if ( m_waitRequest )
		{
			ActivateWaitAI( Random.Range(1f, 1.5f ) );
			m_waitRequest = false;
			return;
		}

		Vector3	vec	= GetAbsTargetVector();
		//通常攻撃.
		if ( TargetDistance < 1.5f )
		{
            // ランダムで共通攻撃
            if (Random.Range(0, 100) <= 60)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
                m_waitRequest	= true;
            }
            //　範囲攻撃
            else
            {
                // No wait flag is set after this close SLOT_03, so the next call chooses another
                // action instead of the 1 to 1.5 second wait.
                ActivateSkillAttackAI(AISKILL.SLOT_03);
            }

		}
		// 少し遠い場合
		else if (TargetDistance < 6.5f)
		{
			//正面から攻撃.
			if ( vec.z < 0.5f )
			{
				ActivateSkillAttackAI(AISKILL.SLOT_02);
				m_waitRequest	= true;
			}
			//後ろから攻撃.
			else
			{
				ActivateSkillAttackAI(AISKILL.SLOT_03);
				m_waitRequest	= true;
			}
		}
		//遠い場合は接近.
		else
		{
			ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
		}
	}

	/// <summary>
	/// 対象ターゲットがいない(待機時更新).
	/// </summary>
	protected override void EnemyStandby()
	{
		SetActiveAction( new AIMoveRandomlyRange( Random.Range( 1.3f, 1.6f ), Random.Range( 1.3f, 1.5f ), GetMyPosition() ) );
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
