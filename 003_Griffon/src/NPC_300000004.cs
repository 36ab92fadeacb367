/*
 * Scripts an NPC that first plays a timed intro of a 3-second pause and three balloons. It then
 * stays in state 4, where it keeps near its target and speaks on a timer. Update adds up
 * m_countTime, and whenever that passes m_countOver in state 4, a balloon is chosen from the stage
 * picked by the m_scriptFrag flags and the timer restarts. The skill-aware OnDamage moves those
 * flags forward by HP rate. OnActiveActionEnd goes back into EnemyAttack or EnemyStandby each time
 * an action ends, depending on whether a target exists.
 */
using UnityEngine;

public class NPC_300000004 : AIBase 
{
	// -----------------------------------
	// [ Variable ]
	// -----------------------------------
	private const int 	ActStateIndex = 1;

	private float 		m_countTime;
	/// <summary>
	/// The threshold starts at 5 seconds, becomes 8 after the first timed line, and becomes 4 once
	/// stage 5 speaks.
	/// </summary>
	private float 		m_countOver = 5f;

	/// <summary>
	/// State 4 checks these in order from 1 to 5 and the first true one speaks. Stage 1 hands over
	/// to stage 2 itself, and the later stages are switched on by OnDamage.
	/// </summary>
	private bool 		m_scriptFrag1 = true;
	private bool 		m_scriptFrag2;
	private bool 		m_scriptFrag3;
	private bool 		m_scriptFrag4;
	private bool 		m_scriptFrag5;

	private int			m_actState;

	// FUNC

	public override void Start()
	{
		base.Start();

		ChoiceTargetFunction = IsNearestPlayer;

		AddNpcUpdateHateForRange(0.5f, 5);	// 誕生位置から0.5m離れるまでプレイヤーを追う。

		m_actState = GetPrivateParam(ActStateIndex);
	}

	protected override void Update()
	{
		base.Update();

		m_countTime += Time.deltaTime;
	}

	protected override void OnActiveActionEnd()
	{
		if(TargetObject != null)
		{
			EnemyAttack();
		}
		else
		{
			EnemyStandby();
		}
	}

	protected override void EnemyAttack()
	{
		switch(m_actState)
		{
			// States 0 to 3 run once each as an intro and are saved through SetActState, so Start
			// resumes from the saved step.
			case 0:
				ActivateWaitAI(3f);
				SetActState(1);
			break;

			case 1:
				ActivateWaitAI(1.8f);
				ShowSpeechBalloon(39001013);
				SetActState(2);
			break;

			case 2:
				ActivateWaitAI(1.8f);
				ShowSpeechBalloon(39001014);
				SetActState(3);
			break;

			case 3:
				ActivateWaitAI(1.8f);
				ShowSpeechBalloon(39001015);
				SetActState(4);
			break;

			case 4:
				if(m_countTime > m_countOver)
				{
					if(m_scriptFrag1)
					{
						m_countOver = 8f;
						m_countTime = 0;
						m_scriptFrag1 = false;
						m_scriptFrag2 = true;
						ShowSpeechBalloon(39001023);
					}
					else if(m_scriptFrag2)
					{
						// Random.Range(0, 100) returns 0 to 99, so <= 50 gives the first balloon a
						// 51% chance.
						if(Random.Range(0, 100) <= 50)
						{
							m_countTime = 0;
							ShowSpeechBalloon(39001022);
						}
						else
						{
							m_countTime = 0;
							ShowSpeechBalloon(39001003);
						}
					}
					else if(m_scriptFrag3)
					{
						if(Random.Range(0, 100) <= 50)
						{
							m_countTime = 0;
							ShowSpeechBalloon(39001010);
						}
						else
						{
							m_countTime = 0;
							ShowSpeechBalloon(39001024);
						}
					}
					else if(m_scriptFrag4)
					{
						if(Random.Range(0, 100) <= 50)
						{
							m_countTime = 0;
							ShowSpeechBalloon(39001005);
						}
						else
						{
							m_countTime = 0;
							ShowSpeechBalloon(39001006);
						}
					}
					else if(m_scriptFrag5)
					{
						m_countOver = 4f;

						if(Random.Range(0, 100) <= 50)
						{
							m_countTime = 0;
							ShowSpeechBalloon(39001007);
						}
						else
						{
							m_countTime = 0;
							ShowSpeechBalloon(39001021);
						}
					}
				}

				// This runs on every state-4 tick, whether or not a balloon was shown: the NPC
				// waits when closer than 2.0 and otherwise starts an AIKeepRange action.
				if(TargetDistance < 2.0f)
				{
					ActivateWaitAI(Random.Range(0.8f, 1f));
				}
				else
				{
					SetActiveAction(new AIKeepRange(
						1.0f,
						0.5f,
						false,
						Random.Range(0.1f, 0.5f)
					));
				}
			break;

			default:
			break;
		}
	}
	protected override void EnemyStandby()
	{
		ActivateWaitAI(Random.Range(0.8f, 1f));
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
	}

	protected override void OnDamage(uint attackerUID, uint damage, GriffonData.SKILL_ACTION_DATA skill)
	{
		// HP bands are checked from lowest up, using the rate computed with this damage: 15
		// switches on stage 5, 65 switches on stage 3, and anything above 70 changes nothing.
		if(GetHpRateForAddDamage(damage) <= 20)
		{
			m_scriptFrag5 = true;
			m_scriptFrag4 = false;
		}
		else if(GetHpRateForAddDamage(damage) <= 60)
		{
			m_scriptFrag4 = true;
			m_scriptFrag3 = false;
		}
		else if(GetHpRateForAddDamage(damage) <= 70)
		{
			m_scriptFrag3 = true;
			m_scriptFrag2 = false;
		}
	}

	// set
	private void SetActState(int state)
	{
		m_actState = state;
		SetPrivateParam(ActStateIndex, m_actState);
	}
}
