/*
 * Runs the MOB_200110000 behaviour with its own four minion names and five fall-down SLOT_06 uses,
 * and picks the next minion to visit at random instead of in a fixed cycle.
 */
using UnityEngine;

//=============================================================================
/**
 *	MOB200110001(ミラに支配された者(ドッペルゲンガー高校))
 */
//-----------------------------------------------------------------------------
public class MOB_200110001 : MOB_200110000
{
	public override void Start()
	{
		StartImpl(AINames, 5);
	}

	//==========================================================================
	/**
	 */
	//--------------------------------------------------------------------------
	protected override void OnReceiveMinionReport(AIBase reporter, int reportID)
	{
		OnReceiveMinionReportImpl(reporter, reportID, AINames);
	}
	
	//==========================================================================
	/**	攻撃	
	 */
	//--------------------------------------------------------------------------
	protected override void EnemyAttack()
	{
		// Each argument is an independent Probability(50) pick that never repeats the current tree
		// state: from 0 it goes to 1 or 2, from 1 to 2 or 0, and otherwise to 0 or 1.
		EnemyAttackImpl(Probability(50) ? 1 : 2, Probability(50) ? 2 : 0, Probability(50) ? 0 : 1, AINames);		
	}
	
	string[] 				 AINames = new string[] {"MOB_250019011", "MOB_250010011", "MOB_250010012", "MOB_250010013"};
}
