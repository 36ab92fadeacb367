/*
 * The same escape-timed melee monster, but it escapes after 60 seconds.
 */
using UnityEngine;

public class MOB_210020003 : MOB_210020002
{
	public MOB_210020003():base()
	{
		m_escapeTime = 60f;
	}
}
