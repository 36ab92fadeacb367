/// <summary>
/// Same settings as MOB_Lcombatants_A except that m_SpeeachFrag is on.
/// </summary>
public class MOB_Lcombatants_B : MOB_Scombatants_A
{
	public MOB_Lcombatants_B()
	{
		m_Attackdistance = 4.0f ;
		m_SpeeachFrag = true ;
		m_LongdistanceFrag = true ;
		m_LeaderAIname = "NoName" ;
		m_StatechangeProbability = 5 ;
	}
}
