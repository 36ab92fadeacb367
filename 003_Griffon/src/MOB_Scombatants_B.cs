/// <summary>
/// Scombatants variant that turns on the random speech balloons; its other tuning matches the base
/// class.
/// </summary>
public class MOB_Scombatants_B : MOB_Scombatants_A
{
	#region initialization
	public MOB_Scombatants_B()
	{
		m_Attackdistance=3.0f;
		m_SpeeachFrag=true;
		m_LongdistanceFrag=false;
		m_LeaderAIname="NoName";
		m_StatechangeProbability = 5;
	}

	#endregion initialization
}
