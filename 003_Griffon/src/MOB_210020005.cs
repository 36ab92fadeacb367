/*
 * The same escape-timed melee monster, but it escapes after 120 seconds.
 */
using UnityEngine;
using GriffonData;

public class MOB_210020005 : MOB_210020002
{
	public MOB_210020005():base()
	{
		m_escapeTime = 120f;
	}
}
