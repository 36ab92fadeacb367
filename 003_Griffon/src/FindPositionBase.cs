/*
 * Marks "no position" with a vector whose components are all positive infinity. Validity is tested
 * on x alone.
 */
using UnityEngine;

public abstract class FindPositionBase
{
	private const float INVALID_POS = float.PositiveInfinity;
	public abstract Vector3 GetPosition();
	
	public static bool IsPositionValid(Vector3 pos)
	{
		// Any finite x counts as valid, whatever y and z hold.
		return pos.x < INVALID_POS;
	}
	
	public static Vector3 CreateInvalidPos()
	{
		Vector3 invalidPos = Vector3.zero;
		invalidPos.x = INVALID_POS;
		invalidPos.y = INVALID_POS;
		invalidPos.z = INVALID_POS;
		return invalidPos;
	}
}
