/*
 * Base for finders that return a BattleData. GetPosition turns the result into its position, or
 * into the all-infinity invalid position when nothing is found. FindInBetween casts a ray segment
 * between two points.
 */
using UnityEngine;
using System;

public abstract class FindObjectBase : FindPositionBase
{
	public abstract BattleData FindObject();
	
	public override Vector3 GetPosition()
	{
		BattleData result = FindObject();
		Vector3 resultPos = (null != result) ? result.CachedTransform.position : CreateInvalidPos();
		return resultPos;
	}
	
	public static BattleData FindInBetween(BattleData source, Vector3 targetPos, uint requiredObjectType, Func<BattleData, bool> objConditionFunc)
	{
		Vector3 direction = targetPos - source.CachedTransform.position;
		
		// The length is taken before normalizing, so the ray covers exactly the source-to-target
		// span. A target at the source gives length 0.
		float limitLength = direction.magnitude;
		direction.Normalize();
		Ray ray = new Ray(source.CachedTransform.position, direction);
		BattleData foundObj = AIBase.GetNearestObject(source, requiredObjectType, ray, limitLength, objConditionFunc);
		
		return foundObj;
	}
}
