/// <summary>
/// Same as the A variant but with m_SpeeachFrag on; attack distance stays 4.0.
/// </summary>
public class MOB_L_Commander_B : MOB_S_Commander_A {
	public MOB_L_Commander_B()
	{
		m_Attackdistance = 4.0f ;
		m_SpeeachFrag = true ;
		m_LongdistanceFrag = true ;
	}
}
