using Griffon.mission_protocol;

/// <summary>
/// Hate for the objects of one object type (e.g. the rest point a mob goes for), wherever they are.
/// </summary>
public class AIUpdateHateForObjectType : AIUpdateHateBase
{
	private int addParam;
	private enum_objecttype objectType;

	public AIUpdateHateForObjectType(AIBase aiCore) : base(aiCore)
	{
	}

	public void Init(float updateTime, int addParam, enum_objecttype objectType)
	{
		SetUpdateTime(updateTime);
		this.addParam = addParam;
		this.objectType = objectType;
	}

	protected override bool IsTarget(BattleData target)
	{
		return target.TargetMarker == objectType;
	}

	protected override int GetHate(BattleData target)
	{
		return addParam;
	}
}
