/// <summary>
/// Hate for the enemies in the mob's sensing box (front and back along its facing, width across).
/// With AIBase.HATE_UPDATE_ONLY_HIT_IF_EXIST_HATE_TARGET as the amount, only an enemy that already
/// holds hate gets more (1 each time), so the range keeps hate alive but starts none.
/// </summary>
public class AIUpdateHateForRange : AIUpdateHateBase
{
	private int addParam;
	private AISquareFieldSensor sensor;

	public AIUpdateHateForRange(AIBase aiCore) : base(aiCore)
	{
	}

	public void Init(float updateTime, int addParam, float rangeFront, float rangeBack, float rangeWidth)
	{
		SetUpdateTime(updateTime);
		this.addParam = addParam;
		sensor = new AISquareFieldSensor(AICore.battleData, rangeFront, rangeBack, rangeWidth);
	}

	protected override void OnReset()
	{
		sensor.OnReset();
	}

	protected override bool IsTarget(BattleData target)
	{
		return BattleData.IsEnemy(AICore.battleData, target) && sensor.IsTargetObject(target);
	}

	protected override int GetHate(BattleData target)
	{
		if (addParam == AIBase.HATE_UPDATE_ONLY_HIT_IF_EXIST_HATE_TARGET)
		{
			return AICore.HeatList.Exists(x => x.objectid == target.ObjectID && x.GetTotalHate() != 0) ? 1 : 0;
		}
		return addParam;
	}
}
