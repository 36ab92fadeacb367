/*
 * Scans the character manager's list for living mobs of a given team. If a comparison function is
 * set, a candidate replaces the current pick whenever compareFunc(candidate, current) returns
 * true. Without one, the first match in iteration order wins. Returns null if nothing matches.
 */
using System;
using Game.Manager;
using Solleren.Griffon;

public class FindEnemyMob : FindObjectBase
{
	private int m_teamID;
	private Func<BattleData, BattleData, bool> m_compareFunc;
	
	public FindEnemyMob(AIBase ai, int teamID) : this(ai, teamID, null)
	{
	}
	
	public FindEnemyMob(AIBase ai, int teamID, Func<BattleData, BattleData, bool> compareFunc)
	{
		m_teamID = teamID;
		m_compareFunc = compareFunc;
	}
	
	public override BattleData FindObject()
	{
		BattleData result =  null;
		var charaList = ManagerBase<CharaManager>.GetInstance().CharacterList;
		foreach(var pair in charaList)
		{
			BattleData charaBattleData = pair.Value;
			if(null == charaBattleData) continue;
			if(charaBattleData.TeamId != m_teamID) continue;
			if(!charaBattleData.IsMob) continue;
			if(charaBattleData.IsDead) continue;
					
			if(null == result)
			{
				result = charaBattleData;
			}
			else if(null != m_compareFunc && m_compareFunc(charaBattleData, result))
			{
				result = charaBattleData;
			}
		}
		
		return result;
	}
}
