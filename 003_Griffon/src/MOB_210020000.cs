/*
 * Runs a melee monster that switches between circling its highest-hate target and short attack
 * bursts. EnemyAttack is a state machine on m_actionState. State 0 circles until enough movement
 * adds up, then hands off to state 1 (one attack) or state 2 (up to two attacks) depending on
 * m_hp50Frag. Each attack state returns to 0 once its budget is spent. m_waitRequest inserts a
 * 2.8–3.5 s pause on the call after any attack that sets it.
 */
using UnityEngine;
using System;
using GriffonData;

public class MOB_210020000 : AIBase
{
	bool m_waitRequest = false;
	int m_actionState = 0;
	int m_attackCount = 0;
	int m_moveCount = 0;
	bool m_hp50Frag = true;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(2f , 3);
	}

	protected override void EnemyAttack()
	{
		if(m_waitRequest)
		{
			ActivateWaitAI(UnityEngine.Random.Range(2.8f , 3.5f));
			m_waitRequest = false;
			return;
		}

		switch(m_actionState)
		{
			//攻撃区画
			case 0:
			{
				// Inner arcs count 2 and outer arcs count 1, so two inner arcs (2+2=4) or one
				// inner and two outer arcs (2+1+1=4) pass 3 and end the circling.
				if(m_moveCount > 3)
				{
					ActivateWaitAI(UnityEngine.Random.Range(0.2f , 0.4f));
					if(!m_hp50Frag)
					{
						m_actionState = 1;
						m_moveCount = 0;
					}
					else
					{
						m_actionState = 2;
						m_moveCount = 0;
					}
					break;
				}
				// Between 3 and 8 m the monster approaches; at 8 m or more, state 0 starts no
				// action on this call.
				if(TargetDistance < 3)
				{
					// Range(0,100) returns 0–99, so <= 40 matches 41 of the 100 values.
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

			//攻撃処理部分
			case 1:
			{
				// Strong and weak melee attacks add 1 and the charge adds 2, so any single attack
				// ends state 1 on the next call.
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
					m_actionState = 0;
					m_attackCount = 0;
				}
				break;
			}
			case 2:
			{
				// Melee attacks here add 1 and request no wait, so two can chain. The charge adds
				// 2 and ends the burst at once.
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
					m_actionState = 0;
					m_attackCount = 0;
				}
				break;
			}
		}
	}

	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2f));
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
		// Hate grows by the damage dealt. The flag is set when GetHpRateForAddDamage returns below
		// 50.
		if(GetHpRateForAddDamage( damage ) < 50)
		{
			m_hp50Frag = true;
		}
	}
}
