/*
 * Moves an NPC through a scripted walk pattern whose phase is stored in private parameter slot 1,
 * so the value is read back on Start. In state 0 it waits 4 s and moves to state 1. In state 1 it
 * walks left in three short steps and then pauses, with occasional HP-dependent speech. A damage
 * flag set by OnDamage makes it step right instead, and NpcAction consumes that flag. A
 * near-standstill since the last step hands control to LodgeAction, which alternates a longer left
 * move with a 1.5 s pause.
 */
using UnityEngine;
using System;
using GriffonData;

public class NPC_300000001 : AIBase
{
	public NPC_300000001 ()
	{
	}

	const int ActStateIndex	= 1;			// 行動状態のインデックス
	
	// AI制御用データ
	int m_MoveCount = 0;		// 移動回数
	/// <summary>
	/// Starts at -1 until Start loads it; NpcAction matches only 0 and 1, so any other value issues
	/// no action.
	/// </summary>
	int m_actState = -1;		// 行動状態
	
	bool m_DamageHitFrag=false;
	/// <summary>
	/// Toggled by every LodgeAction call, so that calls alternate between the move and the pause.
	/// </summary>
	bool PositionCorrection;
	
	bool m_SpeechFrag = false;
	
	Vector3 m_lastPos;
	
    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsNearestPlayer;

        AddNpcUpdateHateForRange(0.5f, 1);

		// 初期状態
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

	public void NpcAction() //ハンマーさんは、歩く＆とどまりを行います。
	{
		int rand_num = UnityEngine.Random.Range(0,100);
		// Distance squared from the position stored on the previous step; under 0.04 means under
		// 0.2 units moved.
		float unit_sqrMagnitude = (m_lastPos - CachedTransform.position).sqrMagnitude;
		
		switch (m_actState)
		{
		    case 0:
		        ActivateWaitAI(4f);
				SetActState(1);
			break;
			
		    case 1:
				if(m_DamageHitFrag == true)
				{
					// 右方向に移動する
					ActivateMoveAI(new Vector3(2, 0, 0), GetMyPosition(), 1f);
					m_DamageHitFrag=false;
					// Values 0 to 24 out of 0 to 99 give a 25% chance of the hit line.
					if (rand_num <25)
					{
						ShowSpeechBalloon(39001012);
					}
				}
		        else
				{
					if( unit_sqrMagnitude < 0.04f)
					{
						ActivateWaitAI(0.2f);
						// LodgeAction issues its own move or wait right after this 0.2 s wait in
						// the same call.
						LodgeAction();
					}
					else
					{
						if(m_MoveCount < 3)
						{
							// 左方向に移動する
							ActivateMoveAI(new Vector3(-1, 0, 0),GetMyPosition(),0.6f);
							// After three left steps, the else branch pauses 1 s and resets the
							// count, so the cycle repeats.
							m_MoveCount++;
							if (rand_num <25 && m_SpeechFrag == false)
							{
								SpeechAction();
								m_SpeechFrag = true;
							}
						}
						else
						{
							// 待機する
							ActivateWaitAI(1f);
							m_MoveCount = 0;
							
						}
					}
					// Updated only on the non-damage path, so a damage step leaves the previous
					// position for the next stuck check.
					m_lastPos = CachedTransform.position;
				}
		        break;
		}
	}
	
	public void SpeechAction()
	{
		int rand_num = UnityEngine.Random.Range(0,100);
		
		// Above 70 uses the first pair, above 40 up to 70 the second, and 40 or less the third,
		// each picked 50/50.
		if(GetHpRate() > 70)
		{
			if (rand_num < 50)
			{
				ShowSpeechBalloon(39001000);
			}	
			else
			{
				ShowSpeechBalloon(39001009);
			}	
		}
		else if(GetHpRate() > 40)
		{
			if (rand_num < 50)
			{
				ShowSpeechBalloon(39001010);
			}
			else
			{
				ShowSpeechBalloon(39001005);
			}
		}
		else
		{
			if (rand_num < 50)
			{
				ShowSpeechBalloon(39001007);
			}
			else
			{
				ShowSpeechBalloon(39001011);
			}
		}
		
		m_SpeechFrag = false;
	}
	
	public void LodgeAction() //ハンマーさんが、たまる動きを行います。
	{
		int rand_num = UnityEngine.Random.Range(0,100);
		
		if(PositionCorrection == false)
		{
			if (rand_num < 50)
			{
				ActivateMoveAI(new Vector3(-2, 0, 0),GetMyPosition(),1f);
			}
			else if(rand_num < 75)
			{
				ActivateMoveAI(new Vector3(-2, 0, 0),GetMyPosition(),1f);
			}
			else
			{
				ActivateMoveAI(new Vector3(-2, 0, 0),GetMyPosition(),1f);
			}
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
        int rand_num = UnityEngine.Random.Range(0,100);
		// A 35% chance per hit (0 to 34 of 0 to 99) arms the flag; hits while it is set change
		// nothing.
		if(m_DamageHitFrag==false)
		{
			if (rand_num <35)
        	{
        		m_DamageHitFrag = true;
			}
		}
    }
	
    /// <summary>
    /// 指定インデックスのPrivateパラメータを設定する。
    /// </summary>
    /// <param name="state">行動状態値</param>
	void SetActState(int state)
	{
		m_actState = state;
		// Writes the private parameter too, so a later Start reads the same state back.
		SetPrivateParam(ActStateIndex , m_actState);		
	}
}
