namespace Solleren.Griffon.Network
{
	public enum ENQUETE_TIME_ZONE
	{
		/// <summary>
		/// time_zone_1 is 0, the default for an unanswered question.
		/// </summary>
		time_zone_1,
		time_zone_2,
		time_zone_3,
		time_zone_4,
	}
}
