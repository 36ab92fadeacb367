/*
 * Gates its child by the AI's own HP, with hysteresis: attacking stops at 30% of MaxHp or less and
 * resumes only at 80% or more.
 */
using BehaviourTreeAI;
using UnityEngine;

public class AttackHPDecorator : DecoratorNode
{
	private AIBase m_objAI;
	private bool m_canAttack = true;

	public AttackHPDecorator(BehaviourTreeAI.BaseNode executeNode, AIBase ai) : base(executeNode) 
	{
		m_objAI = ai;
	}
	
	protected override bool CanExecute() 
	{
		BattleData myBattleData = m_objAI.battleData;
		if(m_canAttack)
		{
			// With MaxHp 100, attacking stops at NowHp 30 and comes back at 80. The int cast
			// truncates, so MaxHp 33 gives a threshold of 9.
			if(myBattleData.NowHp <= (int)(0.3f * myBattleData.MaxHp))
			{
				m_canAttack = false;
			}
		}
		else
		{
			if(myBattleData.NowHp >= (int)(0.8f * myBattleData.MaxHp))
			{
				m_canAttack = true;
			}
		}
		return m_canAttack;
	}
}
