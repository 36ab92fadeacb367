namespace Solleren.Griffon.Network
{
	public enum ENQUETE_TIME_ZONE
	{
		/// <summary>
		/// NOT_SELECT is 0, the default for an unanswered question.
		/// </summary>
		NOT_SELECT,
		MORNING,
		AFTERNOON,
		MIDNIGHT,
	}
}
