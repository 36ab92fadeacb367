using Solleren.Griffon.Network;

/// <summary>
/// Hate for the enemies of one job category, wherever they are.
/// </summary>
public class AIUpdateHateForJobCategory : AIUpdateHateBase
{
	private int addParam;
	private JOB_CATEGORY jobCategory;

	public AIUpdateHateForJobCategory(AIBase aiCore) : base(aiCore)
	{
	}

	public void Init(float updateTime, int addParam, JOB_CATEGORY jobCategory)
	{
		SetUpdateTime(updateTime);
		this.addParam = addParam;
		this.jobCategory = jobCategory;
	}

	protected override bool IsTarget(BattleData target)
	{
		return BattleData.IsEnemy(AICore.battleData, target) && target.JobCategory == jobCategory;
	}

	protected override int GetHate(BattleData target)
	{
		return addParam;
	}
}
