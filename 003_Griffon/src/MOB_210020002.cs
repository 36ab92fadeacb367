/*
 * Runs a melee monster with the circle-then-attack loop plus a timed escape. Update adds frame
 * time to m_countTime. Once it reaches m_escapeTime, EnemyAttack forces state 3, which plays an
 * escape skill, and then state 4, which turns off hate targeting and keeps waiting. The action
 * state goes through SetActionState, so it is also kept in private param slot 0, which Start reads
 * back. Subclasses change only m_escapeTime, which is 30 s here.
 */
using UnityEngine;
using System;
using GriffonData;

public class MOB_210020002 : AIBase
{
	bool m_waitRequest = false;
	int m_actionState = 0;
	/// <summary>
	/// Private param slot 0 holds the action state.
	/// </summary>
	const int ActStateIndex	= 0; //アクションの状態
	int m_attackCount = 0;
	int m_moveCount = 0;
	bool m_hp50Frag = false; //HP50% 戦闘スタイル切り替え
	float m_countTime = 0;
	/// <summary>
	/// Set in the constructor body, so subclass constructors, which run after this one, can
	/// override it.
	/// </summary>
	protected float m_escapeTime = 0 ;

	public MOB_210020002():base()
	{
		m_escapeTime = 30f;
	}
	
	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(2f , 3);

		m_actionState = GetPrivateParam(ActStateIndex); //アクションの初期化
	}

	protected override void Update()
	{
		base.Update();

		// The timer is not stored in private params; it starts at 0 for each new instance, even
		// when the action state is restored.
		m_countTime += Time.deltaTime;
	}

	protected override void EnemyAttack()
	{
		//攻撃後のwait
		if(m_waitRequest)
		{
			ActivateWaitAI(UnityEngine.Random.Range(2.8f , 3.5f));
			m_waitRequest = false;
			return;
		}

		//逃走
		if ( m_actionState < 3 && m_countTime >= m_escapeTime)
		{
			// A pending wait is spent first, so the escape starts on the following call. The < 3
			// check keeps states 3 and 4 from restarting. With 30 s, the first call at or after 30
			// s that is not a wait switches to state 3.
			SetActionState( 3 );
		}

		switch(m_actionState)
		{
			//接近
			case 0:
			{
				if(m_moveCount > 3)
				{
					ActivateWaitAI(UnityEngine.Random.Range(0.2f , 0.4f));

					if(!m_hp50Frag)
					{
						SetActionState(1);
						m_moveCount = 0;
					}
					else
					{
						SetActionState(2);
						m_moveCount = 0;
					}

					break;
				}

				// Inner arcs add 2 and outer arcs add 1; circling ends once the total passes 3.
				if(TargetDistance < 3)
				{
					if(UnityEngine.Random.Range(0 , 100) <= 40)
					{
						SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position , 1.5f , false)); //外回り
						m_moveCount ++;
					}
					else
					{
						SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position , 1.5f , true)); //内回り
						m_moveCount += 2;
					}
				}
				else if(TargetDistance < 8)
				{
					ActivateApproachAI(1 , UnityEngine.Random.Range(0.5f, 0.6f));
				}
				break;
			}

			//攻撃
			case 1:
			{
				if(m_attackCount < 1)
				{
					if(TargetDistance < 1.5)
					{
						if(UnityEngine.Random.Range(0 , 100) <= 40)
						{
							ActivateSkillAttackAI(AISKILL.SLOT_01);//スキル:強攻撃
							m_waitRequest = true;
							m_attackCount ++;
						}
						else
						{
							ActivateSkillAttackAI(AISKILL.SLOT_03); //スキル:弱攻撃
							m_waitRequest = true;
							m_attackCount ++;
						}
					}
					else if(TargetDistance < 5)
					{
						if(UnityEngine.Random.Range(0 , 100) <= 30)
						{
							ActivateSkillAttackAI(AISKILL.SLOT_02); //スキル:突進
							m_waitRequest = true;
							m_attackCount += 2;
						}
						else
						{
							ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.5f));
						}
					}
					else
					{
						ActivateApproachAI(1 , UnityEngine.Random.Range(0.5f, 0.6f));
					}
				}
				else
				{
					ActivateWaitAI(UnityEngine.Random.Range(0.2f , 0.4f));
					m_attackCount = 0;
					SetActionState(0);
				}
				break;
			}
			//攻撃
			case 2:
			{
				if(m_attackCount < 2)
				{
					if(TargetDistance < 1.5)
					{
						if(UnityEngine.Random.Range(0 , 100) <= 40)
						{
							ActivateSkillAttackAI(AISKILL.SLOT_01);//スキル:強攻撃
							m_attackCount ++;
						}
						else
						{
							ActivateSkillAttackAI(AISKILL.SLOT_03); //スキル:弱攻撃
							m_attackCount ++;
						}
					}
					else if(TargetDistance < 5)
					{
						if(UnityEngine.Random.Range(0 , 100) <= 35)
						{
							ActivateSkillAttackAI(AISKILL.SLOT_02); //スキル:突進
							m_waitRequest = true;
							m_attackCount += 2;
						}
						else
						{
							ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.5f));
						}
					}
					else
					{
						ActivateApproachAI(1 , UnityEngine.Random.Range(0.5f, 0.6f));
					}
				}
				else
				{
					ActivateWaitAI(UnityEngine.Random.Range(0.2f , 0.4f));
					SetActionState(0);
					m_attackCount = 0;
				}
				break;
			}
			//逃走
			case 3:
			{
				//逃走の演出
				ActivateSkillAttackAI(AISKILL.SLOT_04);
				// State 3 runs only once: SLOT_04 plays and the next call goes to state 4.
				SetActionState(4);
				break;
			}
			case 4:
			{
				//逃走して、ヘイトを完全に外す。
				SetCantHateTarget(true);
				// State 4 repeats on every call: hate targeting stays off and the monster waits
				// 1.5–2.5 s, with no path back to earlier states.
				ActivateWaitAI(UnityEngine.Random.Range(1.5f , 2.5f));
				break;
			}
		}
	}


	#region WaitAI
	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2f));
	}
	#endregion

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
		// m_hp50Frag starts false here and turns on when GetHpRateForAddDamage returns below 50,
		// which sends later bursts to state 2.
		if(GetHpRateForAddDamage( damage ) < 50)
		{
			m_hp50Frag = true;
		}
	}

	//state to private param
	void SetActionState(int state)
	{
		// Keeps the field and slot 0 in step, so the action state should be written only through
		// this method.
		m_actionState = state;
		SetPrivateParam( ActStateIndex , m_actionState );
	}
}
