/// <summary>
/// Sets a sweep from -45 to 45, starting at 0, so the values are in place when base.OnStart runs.
/// </summary>
public class MOB_210120000_Down_view : AIRotateBase_view
{
	protected override void OnStart()
	{
		RotationTime = 10f;
		RotationTimeInArea = 14f;
		RotateStartAngle = -45f;
		RotateEndAngle = 45f;
		RotateClockwise = true;
		SensorDistance = 7f;
		LineOfSightAngle = 20f;
		StartRotationAngle = 0f;
		Rotation_Index = 1;
		TargetObjectID_Index = 2;
		base.OnStart();
	}
}
