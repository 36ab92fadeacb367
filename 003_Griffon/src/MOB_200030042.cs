/*
 * Follower with the same logic as MOB_200030002, except that it finds its leader through the
 * protected m_ParentName field instead of a fixed string. Start passes that name to SetLeaderOrder
 * and stores the result in m_ParentFrag. The flag chooses between the pattern-driven EnemyAttack
 * with dash and the distance-only One_person. Pattern 2 also uses m_ParentName to find the
 * leader's position.
 */
using UnityEngine;

/// <summary>
/// MOBコヨーテＮ：追加行動Type・3【ヘビィ】
/// </summary>
public class MOB_200030042 : AIBase
{
	#region variable
	// 行動パターン
	private int m_actionState;

	// パターン別行動回数カウンター
	private int m_actionCount;
	#endregion

	/// <summary>
	/// SetLeaderOrder result from Start; true selects the pattern-driven path.
	/// </summary>
	private bool m_ParentFrag;

	/// <summary>
	/// Read by Start's SetLeaderOrder call and again by every pattern-2 lookup.
	/// </summary>
	protected string m_ParentName = "MOB_200030041";

	//-------------------------------------------------------
	// MonoBehaviour
	//-------------------------------------------------------
	#region public method
	public override void Start()
	{
		base.Start();

		//　親分がいたら親分AIコール設定する / そうでなかったら
		//　自分で行動する
		ChoiceTargetFunction = new System.Func<BattleData, bool>(IsHatePeak);
		AddUpdateHateForRange(1f, 5);

		m_ParentFrag = SetLeaderOrder(m_ParentName, OnChildActiveAction);
	}

	#endregion // public method
	#region internal method


	// 撤退・呼び出し側がサーチをパスした場合
	protected override void OnActiveActionEnd()
	{
		if (m_ParentFrag)
		{
			EnemyAttack();

			SwitchMoveMode(MOVEMODE.DASH);
		}
		else
		{
			One_person();
		}

	}

	/// <summary>
	/// Numbers other than 0, 1 and 2 leave the current state unchanged.
	/// </summary>
	protected override void OnChildActiveAction(int no)
	{
		switch (no)
		{
			case (0):// 奇襲
				m_actionState = 0;
				break;
			case (1):// ノーマルパターン
				m_actionState = 1;
				break;
			case (2):// アレスをしない演出
				m_actionState = 2;
				break;
		}
	}


	/// <summary>
	/// No state is used: SLOT_01 under 2.5, SLOT_03 under 4.5, otherwise approach.
	/// </summary>
	public void One_person()
	{
		if (this.TargetDistance < 2.5f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_01);
		}
		else if (this.TargetDistance < 4.5f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_03);
		}
		else
		{
			ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
		}
	}

	protected override void EnemyAttack()
	{
		// 親分の行動パターンで分岐
		switch (m_actionState)
		{
			case (0):// 奇襲

				// During the opening the follower uses SLOT_04 from up to 6.5.
				if (this.TargetDistance < 6.5f)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_04);
				}
				else
				{
					ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
				}

				break;
			case (1):// ノーマルパターン

				// 0 to 99; the cut at 50 splits close range evenly between SLOT_01 and SLOT_06.
				int seed = UnityEngine.Random.Range(0, 100);

				if (this.TargetDistance < 2)
				{
					if (seed < 50)
					{
						ActivateSkillAttackAI(AISKILL.SLOT_01);
					}
					else
					{
						ActivateSkillAttackAI(AISKILL.SLOT_06);
					}
				}
				else if (this.TargetDistance < 3.5f)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_03);
				}
				else
				{
					ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
				}

				break;
			case (2):// アレスをしない演出

				// Looked up on every call, so losing the leader mid-way ends the approach.
				BattleData parentAi = GetMobObject(m_ParentName);

				// Two steps toward the leader, then state 3; with no leader it goes straight
				// to state 3.
				if (m_actionCount < 2 && parentAi != null)
				{
					ActivateApproachPointAI(3.5f, parentAi.CachedTransform.position);
					m_actionCount += 1;
				}
				else
				{
					ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.3f));
					m_actionState = 3;
					m_actionCount = 0;
				}

				break;
			case (3):// 演出から戻った時

				// Held until a new number arrives: attack under 3, else 20 in 100 calls pick
				// SLOT_04, else wait.
				int seed2 = UnityEngine.Random.Range(0, 100);

				if (this.TargetDistance < 3)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_01);
				}
				else if (seed2 < 20)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_04);
				}
				else
				{
					ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
				}

				break;
		}
	}

	#endregion // internal method

	#region event method

	/// <summary>
	/// ダメージ通知
	/// </summary>
	/// <param name="attackerUID"></param>
	/// <param name="damage"></param>
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// 敵対心加算
		AddHate(attackerUID, (int)damage);
	}

	#endregion // event method
	//-------------------------------------------------------
}
