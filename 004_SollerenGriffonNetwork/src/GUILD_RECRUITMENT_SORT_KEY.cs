namespace Solleren.Griffon.Network
{
	public enum GUILD_RECRUITMENT_SORT_KEY
	{
		/// <summary>
		/// Starts at 1; 0 is not a valid sort key.
		/// </summary>
		UPDATED_AT_DESC = 1,
		POPULATION_DESC,
		CONTRIBUTION_ASC,
		// The recruitment list's own sort keys (total power, average level), sent as these codes.
		TOTAL_POWER = 2,
		AVERAGE_LEVEL = 3,
	}
}
