/*
 * Drives a scripted NPC through a saved state sequence: after a 3-second pause it shows three
 * speech balloons in turn, then settles into a loop state. On each tick of that loop it dodges if
 * it was just hit, makes a correction step if it has barely moved, walks leftward up to three
 * times, or rests for one second. OnDamage only sets a flag that the next NpcAction uses up. The
 * position recorded at the end of each loop tick is what the next tick measures movement against.
 */
using UnityEngine;

public class NPC_300000002 : AIBase 
{
	// -----------------------------------
	// [ Variable ]
	// -----------------------------------
	private const int	ActStateIndex = 1;

	// PrivateParam

	private Vector3		m_lastPos;
	private int			m_MoveCount;

	private int			m_actState;

	private bool		m_DamageHitFrag;

	private bool 		PositionCorrection;

	private bool 		m_SpeechFrag;


	// FUNC

	public override void Start()
	{
		base.Start();

		ChoiceTargetFunction = IsNearestPlayer;

		AddNpcUpdateHateForRange(0.5f, 1);	// 誕生位置から0.5m離れるまでプレイヤーを追う。

		m_actState = GetPrivateParam(ActStateIndex);
	}
	protected override void EnemyAttack()
	{
		NpcAction();
	}
	protected override void EnemyStandby()
	{
		ActivateWaitAI(3f);
	}

	public void NpcAction()
	{
		int rand = Random.Range(0, 100);

		// Squared distance moved since the last loop tick; m_lastPos stays the zero vector until
		// the first tick sets it.
		float dist = (m_lastPos - CachedTransform.position).sqrMagnitude;

		// State管理
		switch(m_actState)
		{
			case 0:
				ActivateWaitAI(3f);
				SetActState(10);
			break;

			case 10:
				ActivateWaitAI(1.8f);
				ShowSpeechBalloon(39001013);
				SetActState(11);
			break;

			case 11:
				ActivateWaitAI(1.8f);
				ShowSpeechBalloon(39001014);
				SetActState(12);
			break;

			case 12:
				ActivateWaitAI(1.8f);
				ShowSpeechBalloon(39001015);
				SetActState(1);
			break;

			case 1:
				if(m_DamageHitFrag == true)
				{
					ActivateMoveAI(new Vector3(2.0f, 0, 0), GetMyPosition(), 1f);

					m_DamageHitFrag = false;

					if(rand < 25)
					{
						ShowSpeechBalloon(39001012);
					}

					// Leaving the switch here skips the m_lastPos update, so the next tick still
					// measures from the old position.
					break;
				}

				// Squared values are compared: 0.2 * 0.2 = 0.04, so moving less than 0.2 m since
				// the previous tick runs LodgeAction.
				if(dist < 0.2f * 0.2f)
				{
					ActivateWaitAI(0.2f);

					LodgeAction();
				}
				else if(m_MoveCount < 3)
				{
					ActivateMoveAI(new Vector3(-1.0f, 0, 0), GetMyPosition(), 0.6f);

					m_MoveCount++;

					if(rand < 25)
					{
						if(m_SpeechFrag == false)
						{
							SpeechAction();
						}
					}
				}
				else
				{
					ActivateWaitAI(1f);

					m_MoveCount = 0;
				}

				m_lastPos = CachedTransform.position;

			break;

			default:
			break;
		}
	}

	public void SpeechAction()
	{
		int rand = Random.Range(0, 100);

		if(GetHpRate() > 50)
		{
			if(rand < 50)
			{
				ShowSpeechBalloon(39001022);
			}
			else
			{
				ShowSpeechBalloon(39001023);
			}
		}
		else
		{
			if(rand < 50)
			{
				ShowSpeechBalloon(39001024);
			}
			else
			{
				ShowSpeechBalloon(39001025);
			}
		}

		// The flag is only ever set to true, so the NpcAction path speaks through here at most
		// once.
		m_SpeechFrag = true;
	}

	public void LodgeAction()
	{
		int rand = Random.Range(0, 100);

		if(!PositionCorrection)
		{
			ActivateMoveAI(new Vector3(-2.0f, 0, 0), GetMyPosition(), 1f);

			PositionCorrection = true;
		}
		else
		{
			ActivateWaitAI(1.5f);

			PositionCorrection = false;
		}
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		int rand = Random.Range(0, 100);

		// rand runs from 0 to 99, so each hit has a 35% chance to set the flag, which then stays
		// set until NpcAction uses it.
		if(m_DamageHitFrag == false && rand < 35)
		{
			m_DamageHitFrag = true;
		}
	}

	// set
	private void SetActState(int state)
	{
		m_actState = state;
		SetPrivateParam(ActStateIndex, m_actState);
	}
}
