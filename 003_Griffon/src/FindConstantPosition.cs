/*
 * A position finder that returns the fixed position given at construction.
 */
using UnityEngine;

public class FindConstantPosition : FindPositionBase
{
	private Vector3 m_pos = Vector3.zero;
	
	public FindConstantPosition(Vector3 pos)
	{
		m_pos = pos;
	}
	
	public override Vector3 GetPosition()
	{
		return m_pos;
	}
}
