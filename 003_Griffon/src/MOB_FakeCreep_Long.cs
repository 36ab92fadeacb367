/// <summary>
/// Same creep with wider ranges: it attacks under 3.5 and approaches under 5.0.
/// </summary>
public class MOB_FakeCreep_Long : MOB_FakeCreep
{
	public MOB_FakeCreep_Long()
	{
		m_attackRange = 3.5f;
		m_ApproachRange = 5.0f;
	}
}
