namespace Solleren.Griffon.Network
{
	/// <summary>
	/// NOT_SELECT is 0, the default for an unanswered question.
	/// </summary>
	public enum ENQUETE_AGE
	{
		NOT_SELECT,
		UNDER_14,
		UNDER_19,
		UNDER_24,
		UNDER_30,
		OVER_30,
	}
}
