/// <summary>
/// Sets a sweep from 125 to 235, starting at 180, before base.OnStart runs; the other values match
/// the sibling views.
/// </summary>
public class MOB_210120000_Up_view : AIRotateBase_view
{
	protected override void OnStart()
	{
		RotationTime = 10f;
		RotationTimeInArea = 14f;
		RotateStartAngle = 125f;
		RotateEndAngle = 235f;
		RotateClockwise = true;
		SensorDistance = 7f;
		LineOfSightAngle = 20f;
		StartRotationAngle = 180f;
		Rotation_Index = 1;
		TargetObjectID_Index = 2;
		base.OnStart();
	}
}
