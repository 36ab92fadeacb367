/*
 * Uses the same circle-then-attack loop as the neighbouring melee monsters, but updates hate
 * around a guard object and uses a shorter post-attack pause that depends on two flags. State 0
 * circles the target and hands off to state 1 or 2 based on m_hp50Frag. States 1 and 2 spend an
 * attack budget and then return to 0.
 */
using UnityEngine;
using System;
using GriffonData;

public class MOB_210020001 : AIBase
{
	bool m_attacked = false;
	bool m_waitRequest = false;
	int m_actionState = 0;
	int m_attackCount = 0;
	int m_moveCount = 0;
	bool m_hp50Frag = true;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForGuardObject(1.5f , 1);
	}

	protected override void EnemyAttack()
	{
		//攻撃後のwait
		if(m_waitRequest || m_attacked)
		{
			// The pause is a random 0.2–0.7 s, or 0.3–0.8 s when m_attacked is set; both flags
			// clear together.
			float waitTime = 0.2f;
			if(m_attacked)
			{
				waitTime += 0.1f;
			}
			ActivateWaitAI(UnityEngine.Random.Range(waitTime , waitTime + 0.5f));
			m_waitRequest = false;
			m_attacked = false;
			return;
		}

		switch(m_actionState)
		{
			//接近
			case 0:
			{
				// Inner arcs add 2 and outer arcs add 1; circling ends once the total passes 3,
				// for example 1+2+1=4.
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
						// Between 1.5 and 5 m the charge fires every time and adds 2, which closes
						// state 1 on the next call.
						ActivateSkillAttackAI(AISKILL.SLOT_02); //スキル:突進
						m_waitRequest = true;
						m_attackCount += 2;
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
						// In state 2 the charge adds only 1 and requests no wait, so up to two
						// attacks of any kind run before the return to state 0.
						ActivateSkillAttackAI(AISKILL.SLOT_02); //スキル:突進
						m_attackCount ++;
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
		// Hate rises by the damage amount. The flag is set when GetHpRateForAddDamage returns
		// below 50.
		AddHate(attackerUID, (int)damage);
		if(GetHpRateForAddDamage( damage ) < 50)
		{
			m_hp50Frag = true;
		}
	}
}
