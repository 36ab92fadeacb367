using GriffonData;

/// <summary>A mob's or NPC's model: the all-in-one model of its type, category and variation.</summary>
public class MobModel : AllInOneModel
{
	public MobModel(MOB_DATA mobData)
		: base((int)mobData.modelType, (int)mobData.modelCategory, (int)mobData.variation)
	{
	}

	public MobModel(uint type, uint category, uint variation)
		: base((int)type, (int)category, (int)variation)
	{
	}
}
