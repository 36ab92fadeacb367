/// <summary>
/// The range hate of a PvP lane soldier (CreepAIBase): the enemies in its sensing box.
/// </summary>
public class AIUpdateHateForRangeInPvpCreep : AIUpdateHateForRange
{
	public AIUpdateHateForRangeInPvpCreep(AIBase aiCore) : base(aiCore)
	{
	}
}
