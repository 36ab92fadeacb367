/// <summary>
/// Commander variant that turns on the random speech balloons.
/// </summary>
public class MOB_S_Commander_B : MOB_S_Commander_A
{
	#region initialization
	public MOB_S_Commander_B()
	{
		m_Attackdistance=3.0f;
		m_SpeeachFrag=true;
		m_LongdistanceFrag=false;		
	}

	#endregion initialization
}
