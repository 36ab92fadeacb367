/// <summary>
/// Scombatants variant with a leader name set and a state-change chance starting at 0, raised only
/// by hits.
/// </summary>
public class MOB_Scombatants_C : MOB_Scombatants_A
{
	#region initialization
	public MOB_Scombatants_C()
	{
		m_Attackdistance=3.0f;
		m_SpeeachFrag=false;
		m_LongdistanceFrag=false;
		m_LeaderAIname="MOB_Scombatants_A";
		m_StatechangeProbability = 0;
	}
	#endregion initialization

}
