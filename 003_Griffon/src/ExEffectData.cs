/// <summary>
/// Effects named in code rather than by a data table's id (EffectRootController.CreateEffect takes
/// the id).
/// </summary>
public static class ExEffectData
{
	public static class Kind
	{
		// The label effect of a cleared quest (QuestDetailed). The id is chosen here, in a range
		// that no other effect id uses.
		public const int EFFECTCOMMON_001_QUESTLABEL = 90000001;
	}
}
