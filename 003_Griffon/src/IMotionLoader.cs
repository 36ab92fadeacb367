/*
 * Returns a Unity AnimationClip for a numeric motion ID.
 */
using UnityEngine;

public interface IMotionLoader
{
	AnimationClip LoadMotion(uint motionID);
}
