/*
 * The same escape-timed melee monster, but it escapes after 90 seconds.
 */
using UnityEngine;
using GriffonData;

public class MOB_210020004 : MOB_210020002
{
	public MOB_210020004():base()
	{
		m_escapeTime = 90f;
	}
}
