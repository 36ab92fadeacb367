/// <summary>
/// Sets a sweep from 45 to 125, starting at 90, before base.OnStart runs; the other values match
/// the sibling views.
/// </summary>
public class MOB_210120000_Left_view : AIRotateBase_view
{
	protected override void OnStart()
	{
		RotationTime = 10f;
		RotationTimeInArea = 14f;
		RotateStartAngle = 45f;
		RotateEndAngle = 125f;
		RotateClockwise = true;
		SensorDistance = 7f;
		LineOfSightAngle = 20f;
		StartRotationAngle = 90f;
		Rotation_Index = 1;
		TargetObjectID_Index = 2;
		base.OnStart();
	}
}
