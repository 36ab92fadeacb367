/*
 * Runs a follower monster that makes a single close attack until its leader orders it into a timed
 * skill sequence. SetLeaderOrder registers OnChildActiveAction with the leader "MOB_208120005",
 * and order 0 moves m_actState to 1. Both state values are kept in private param slots 1 and 2,
 * which Start reads back.
 */
using UnityEngine;
using GriffonData;

public class MOB_210020006 : AIBase
{
	const int	ActStateIndex	= 1;
	const int	ActStateIndex2	= 2;

	bool	m_waitRequest	= false;
	int		m_actState		= 0;
	int		m_actState2		= 0;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(0.5f ,1);

		m_actState = GetPrivateParam(ActStateIndex); //アクションの初期化
		m_actState2 = GetPrivateParam(ActStateIndex2); //アクションの初期化

		SetLeaderOrder("MOB_208120005" , OnChildActiveAction );
	}

	protected override void OnChildActiveAction(int no)
	{
		// Order numbers other than 0 are ignored.
		if(no == 0)
		{
			SetActState(1);
		}
	}

	protected override void EnemyAttack()
	{
		if(m_waitRequest)//WaitAIをEnemyAttack中に使用しないように
		{
			ActivateWaitAI(2.5f);
			m_waitRequest = false;
			return;
		}

		// Holds this object's own position from GetMyPosition.
		Vector3 playerPos = GetMyPosition();

		switch(m_actState)
		{
			//基本移動
			case 0:
				// Within 2.8 m SLOT_02 fires and the next call waits 2.5 s; otherwise the monster
				// re-checks after 0.5 s.
				if(TargetDistance < 2.8f)
				{
					ActivateSkillAttackAI( AISKILL.SLOT_02 );
					m_waitRequest = true;
				}
				else
				{
					ActivateWaitAI(0.5f);
				}
				break;
			//スキル攻撃決定
			case 1:
				// The sub-state advances once per call: a 1 s wait, then SLOT_05, then it stays at
				// 2 and repeats the state-0 attack logic. Nothing here resets it or m_actState.
				switch(m_actState2)
				{
					case 0:
						ActivateWaitAI(1f);
						SetActState2(1);
						break;
					case 1:
						if(playerPos.x <= 0f)
						{
							ActivateSkillAttackAI( AISKILL.SLOT_05 );
						}
						else
						{
							ActivateSkillAttackAI( AISKILL.SLOT_05 );
						}
						SetActState2(2);
						break;
					case 2:
						if(TargetDistance < 2.8f)
						{
							ActivateSkillAttackAI( AISKILL.SLOT_02 );
							m_waitRequest = true;
						}
						else
						{
							ActivateWaitAI(0.5f);
						}
						break;
				}
				break;
		}
	}

	void SetActState(int state)
	{
		m_actState = state;
		SetPrivateParam( ActStateIndex , m_actState );
	}
	void SetActState2(int state)
	{
		m_actState2 = state;
		SetPrivateParam( ActStateIndex2 , m_actState2 );
	}

	#region WaitAI
	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.8f));
	}
	#endregion

	#region InvincibleState
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// Each hit adds a flat 1 hate.
		AddHate(attackerUID, 1);
	}
	#endregion
}
