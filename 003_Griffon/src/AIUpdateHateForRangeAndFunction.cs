using System;

/// <summary>
/// Hate for the enemies in the sensing box, each by the amount the AI's function gives for it.
/// </summary>
public class AIUpdateHateForRangeAndFunction : AIUpdateHateForRange
{
	private Func<BattleData, int> addHate;

	public AIUpdateHateForRangeAndFunction(AIBase aiCore) : base(aiCore)
	{
	}

	public void Init(float updateTime, Func<BattleData, int> addHate, float rangeFront, float rangeBack, float rangeWidth)
	{
		Init(updateTime, 0, rangeFront, rangeBack, rangeWidth);
		this.addHate = addHate;
	}

	protected override int GetHate(BattleData target)
	{
		return addHate(target);
	}
}
