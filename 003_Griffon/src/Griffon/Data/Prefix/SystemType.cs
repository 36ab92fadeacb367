namespace Griffon.Data.Prefix
{
	/// <summary>
	/// Prefix groups of the system kind, cast to PREFIX_GROUP by their callers. CHARA (the deck
	/// traits ActionPartyManager sums) appears nowhere else; its value is chosen here, above every
	/// PREFIX_GROUP value, so it collides with none.
	/// </summary>
	public enum SystemType
	{
		CHARA = 200,
	}
}
