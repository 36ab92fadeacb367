namespace Solleren.Griffon.Network
{
	public enum GUILD_RECRUITMENT_SORT_KEY
	{
		/// <summary>
		/// Starts at 1; 0 is not a valid sort key.
		/// </summary>
		UPDATED_AT_DESC = 1,
		POPULATION_DESC,
		CONTRIBUTION_ASC
	}
}
