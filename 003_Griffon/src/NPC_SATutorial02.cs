/*
 * Scripts the ally that follows NPC_SATutorial01. Start registers that class as leader, and each
 * order number received in OnChildActiveAction sets m_actState to that number plus one.
 * EnemyAttack waits one second in every state except 1, where it uses skill slot 1.
 */
using UnityEngine;

/// <summary>
/// チュートリアル：AI
/// 味方団員(role)
/// </summary>
public class NPC_SATutorial02 : AIBase
{
	bool m_Speechfrag = false;
	int m_actState;
	int m_actCount;
	int ActStateIndex = 0;
	bool ParentFrag;

    public override void Start()
    {
        base.Start();
		StartImpl();
		// ParentFrag keeps the result of the registration. When it is false, OnActiveActionEnd
		// only stands by and shows a plain text balloon.
		ParentFrag = SetLeaderOrder("NPC_SATutorial01" , OnChildActiveAction);
    }

	protected virtual void StartImpl()
	{
        //ヘイト決定関数をセット。
        ChoiceTargetFunction = IsHatePeak;

        //一番ヘイトの高いプレイヤー対象から定期的にキャラクター間の距離に応じてヘイトが加算 //0.5秒間隔で0m～3mの間で１
        AddUpdateHateForRange(0.5f, 1);

        //初期ステートは、0で
        m_actState = GetPrivateParam(ActStateIndex);
	}

    protected override void OnActiveActionEnd()
    {
		if(ParentFrag)
		{
			EnemyAttack();
		}
		else 
		{
			EnemyStandby();
			ShowSpeechBalloon("not Pareents");
		}
    }

	/// <summary>
	/// Orders outside 0 to 3 leave the state unchanged.
	/// </summary>
	protected override void OnChildActiveAction(int no)
	{
		switch (no )
		{
		case 0:
			SetActState(1);
			break;

		case 1:
			SetActState(2);
			break;

		case 2:
			SetActState(3);
			break;

		case 3:
			SetActState(4);
			break;
		}
	}

    protected override void EnemyAttack()
    {
		switch (m_actState)
		{
			case 0:
				ActivateWaitAI(1f);
				break;
			
			case 1:
				ActivateSkillAttackAI(AISKILL.SLOT_01);
				break;
			
			case 2:
				ActivateWaitAI(1f);
				break;

			case 3:
				ActivateWaitAI(1f);
			break;

			case 4:
				ActivateWaitAI(1f);
				break;
		}
    }

    protected override void EnemyStandby()
    {
		ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
    }

	void SetActState(int state)
	{
		m_actState = state;
		SetPrivateParam(ActStateIndex, m_actState);

	}
}
