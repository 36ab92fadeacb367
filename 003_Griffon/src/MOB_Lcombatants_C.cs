/// <summary>
/// Same settings as MOB_Lcombatants_A, but m_LeaderAIname names MOB_Lcombatants_A.
/// </summary>
public class MOB_Lcombatants_C : MOB_Scombatants_A
{
	public MOB_Lcombatants_C()
    {
			m_Attackdistance = 4.0f ;
			m_SpeeachFrag = false ;
			m_LongdistanceFrag = true ;
			m_LeaderAIname = "MOB_Lcombatants_A" ;
			m_StatechangeProbability = 5 ;
    }
}
