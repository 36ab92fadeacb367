/*
 * Runs a melee monster that alternates basic strikes with a three-hit combo and follows each
 * attack with a randomly chosen repositioning pattern. In state 0 it strikes when within 4.5 m.
 * After three strikes it backs off and enters combo state 1. m_waitRequest sends calls to
 * AfterAttackAction, whose pattern comes from m_attackAfterP and whose step count is
 * m_actionCount. A finished pattern is closed by a 1.5 s wait that clears these values.
 */
using UnityEngine;
using System;
using GriffonData;


public class MOB_210020008 : AIBase
{
	bool m_waitRequest = false;
	bool m_afterActionEnd = false;

	int m_actState = 0;
	int m_actionCount = 0;
	int m_changeActcount = 0;

	int m_comboCount = 0;


	/// <summary>
	/// Repositioning pattern 0–4. It is rerolled after each after-attack step, so each step uses
	/// the value rolled on the previous call.
	/// </summary>
	int m_attackAfterP = 0;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(1f ,1);
	}

	protected override void EnemyAttack()
	{
		int actCd = UnityEngine.Random.Range(0 , 100);
		//攻撃後のwait
		if(m_waitRequest)
		{
			AfterAttackAction();

			// The roll splits 0–14 to 0 (15%), 15–34 to 1 (20%), 35–59 to 2 (25%), 60–74 to 3
			// (15%) and 75–99 to 4 (25%). It runs after AfterAttackAction, so it also overwrites
			// the 0 written by the closing step.
			if(actCd < 15)
			{
				m_attackAfterP = 0;
			}
			else if(actCd < 35)
			{
				m_attackAfterP = 1;
			}
			else if(actCd < 60)
			{
				m_attackAfterP = 2;
			}
			else if(actCd < 75)
			{
				m_attackAfterP = 3;
			}
			else
			{
				m_attackAfterP = 4;
			}

			return;
		}

		switch(m_actState)
		{
			case 0:
			{
				// After three strikes the monster backs off for 0.5 and moves to the combo.
				if(m_changeActcount >= 3)
				{
					ActivateMoveBackwardsAI(0.5f);
					m_actState = 1;
					m_changeActcount = 0;
					return;
				}

				if(TargetDistance < 4.5)
				{

					if(actCd < 40)
					{
						ActivateSkillAttackAI(AISKILL.SLOT_01);//スキル:強攻撃
					}
					else
					{
						ActivateSkillAttackAI(AISKILL.SLOT_02); //スキル:弱攻撃
					}

					m_changeActcount ++;
					m_waitRequest = true;
				}
				else
				{
					ApproachAction();
				}
				break;
			}

			case 1:
			{
				// The combo plays one skill per call: SLOT_03, then SLOT_04, then SLOT_02. Only
				// the last step returns to state 0 and sets the wait request, so repositioning
				// follows only the full combo.
				switch(m_comboCount)
				{
					case 0:
					{
						ActivateSkillAttackAI(AISKILL.SLOT_03);
						m_comboCount ++;
						break;
					}
					case 1:
					{
						ActivateSkillAttackAI(AISKILL.SLOT_04);
						m_comboCount ++;
						break;
					}
					case 2:
					{
						ActivateSkillAttackAI(AISKILL.SLOT_02);
						m_comboCount = 0;
						m_actState = 0;
						m_waitRequest = true;
						break;
					}
				}
				break;
			}
		}

	}

	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(1.5f , 2f ));
	}



	public void NotHateAction()
	{
		SetActiveAction(new AIMoveRandomlyRange(UnityEngine.Random.Range(1.3f, 1.6f) , UnityEngine.Random.Range(1.3f,1.5f) , CachedTransform.position));
	}
	public void ApproachAction()
	{
		int actCd = UnityEngine.Random.Range(0 , 100);

		// Values 0–34 (35%) back off, whatever the distance.
		if(actCd < 35)
		{
			ActivateMoveBackwardsAI(1.5f);
		}
		else if(TargetDistance < 4.5f)
		{
			SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position, 1.5f, false));
		}
		else
		{
			ActivateApproachAI(UnityEngine.Random.Range(0.5f, 0.6f));
		}
	}

	public void AfterAttackAction()
	{
		if(m_afterActionEnd)
		{
			// The closing step waits 1.5 s and clears the wait request, step count and pattern.
			ActivateWaitAI(1.5f);

			m_waitRequest = false;
			m_afterActionEnd = false;
			m_actionCount = 0;
			m_attackAfterP = 0;
			return;
		}

		switch(m_attackAfterP)
		{
			//外側回転
			case 0:
			{
				SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position, 2f, true));
				m_afterActionEnd = true;
				break;
			}
			//内側回転
			case 1:
			{
				// Step counts 0 and 1 continue, so patterns 1–3 run three moves; for example,
				// pattern 2 is arc, arc, then an arc with the opposite flag.
				if(m_actionCount <= 1)
				{
					SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position, 2f, true));
					m_actionCount ++;
				}
				else
				{
					SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position, 2f, true));
					m_afterActionEnd = true;
				}

				break;
			}
			//内外内
			case 2:
			{
				if(m_actionCount <= 1)
				{
					SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position, 2f, true));
					m_actionCount ++;
				}
				else
				{
					SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position, 2f, false));
					m_afterActionEnd = true;
				}
				break;
			}
			//左右アクション
			case 3:
			{
				if(m_actionCount <= 1)
				{
					// Passes a z offset of -0.8 with the current position for the first two steps,
					// and +0.8 for the third.
					ActivateMoveAI(new Vector3(0.0f, 0.0f, -0.8f), GetMyPosition(), 0.8f);
					m_actionCount ++;
				}
				else
				{
					ActivateMoveAI(new Vector3(0.0f, 0.0f, 0.8f), GetMyPosition() , 0.8f );
					m_afterActionEnd = true;
				}

				break;
			}

			//レンジ制御 idle 2m 前面攻撃にも対応
			case 4:
			{
				// A single-step pattern: it keeps range with the given values and finishes at
				// once.
				ActivateKeepRangeAI(8.5f, 1.5f, true, 2f);
				m_afterActionEnd = true;
				break;
			}
		}
	}
	

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// Each hit adds a flat 1 hate.
		AddHate(attackerUID, 1);
	}
}
