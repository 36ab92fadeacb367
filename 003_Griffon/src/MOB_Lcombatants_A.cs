/// <summary>
/// Configures MOB_Scombatants_A with attack distance 4.0, m_LongdistanceFrag on, leader name
/// "NoName" and probability 5.
/// </summary>
public class MOB_Lcombatants_A : MOB_Scombatants_A {
	public MOB_Lcombatants_A()
    {
			m_Attackdistance = 4.0f ;
			m_SpeeachFrag = false ;
			m_LongdistanceFrag = true ;
			m_LeaderAIname = "NoName" ;
			m_StatechangeProbability = 5 ;
    }
}
