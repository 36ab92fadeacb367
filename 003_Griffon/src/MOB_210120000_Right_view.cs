/// <summary>
/// Sets a sweep from 235 to 315, starting at 270, before base.OnStart runs; the other values match
/// the sibling views.
/// </summary>
public class MOB_210120000_Right_view : AIRotateBase_view
{
	protected override void OnStart()
	{
		RotationTime = 10f;
		RotationTimeInArea = 14f;
		RotateStartAngle = 235f;
		RotateEndAngle = 315f;
		RotateClockwise = true;
		SensorDistance = 7f;
		LineOfSightAngle = 20f;
		StartRotationAngle = 270f;
		Rotation_Index = 1;
		TargetObjectID_Index = 2;
		base.OnStart();
	}
}
