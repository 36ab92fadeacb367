/// <summary>
/// Hate for the enemies in the sensing box that are weakened (condition WEAKEN).
/// </summary>
public class AIUpdateHateForRangeInWeakness : AIUpdateHateForRange
{
	public AIUpdateHateForRangeInWeakness(AIBase aiCore) : base(aiCore)
	{
	}

	protected override bool IsTarget(BattleData target)
	{
		return base.IsTarget(target) && target.ConditionCtrl != null && target.ConditionCtrl.IsActive(ConditionAction.WEAKEN);
	}
}
