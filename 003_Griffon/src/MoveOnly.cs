/**
 * 移動のみのAI
 */
public class MoveOnly : AIBase
{
	public MoveOnly()
	{
	}

	public override void Start()
	{
		base.Start();
		// Targets the nearest player.
		ChoiceTargetFunction = IsNearestPlayer;
	}

	protected override void OnActiveActionEnd()
	{
		// Range(0,3) returns 0, 1 or 2, so a distance check happens one time in three. Only a
		// target closer than 1 unit causes a 0.2 wait. Every other path approaches with the same
		// arguments, and Range(0.2f,0.2f) always returns 0.2.
		if(  UnityEngine.Random.Range(0,3 ) == 0 )
		{
			if( TargetDistance < 1 )
			{
				ActivateWaitAI( 0.2f );
			}
			else if( TargetDistance > 40 )
			{
				ActivateApproachAI( 0.1f, UnityEngine.Random.Range( 0.2f, 0.2f ) );
			}
			else if( TargetDistance > 1 )
			{
				ActivateApproachAI( 0.1f, UnityEngine.Random.Range( 0.2f, 0.2f ) );
			}
			else
			{
				ActivateApproachAI( 0.1f, UnityEngine.Random.Range( 0.2f, 0.2f ) );
			}
		}
		else
		{
			ActivateApproachAI( 0.1f, UnityEngine.Random.Range( 0.2f, 0.2f ) );
		}
	}
}
