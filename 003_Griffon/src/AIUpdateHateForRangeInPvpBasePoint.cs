/// <summary>
/// The range hate of a PvP base point (a fort): the enemies in its sensing box.
/// </summary>
public class AIUpdateHateForRangeInPvpBasePoint : AIUpdateHateForRange
{
	public AIUpdateHateForRangeInPvpBasePoint(AIBase aiCore) : base(aiCore)
	{
	}
}
