/// <summary>
/// Sets attack distance 4.0, with m_SpeeachFrag off and m_LongdistanceFrag on.
/// </summary>
public class MOB_L_Commander_A : MOB_S_Commander_A {
	public MOB_L_Commander_A()
    {
			m_Attackdistance = 4.0f ;
			m_SpeeachFrag = false ;
			m_LongdistanceFrag = true ;
    }
}
