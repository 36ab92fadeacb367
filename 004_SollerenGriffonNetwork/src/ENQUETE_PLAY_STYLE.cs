namespace Solleren.Griffon.Network
{
	public enum ENQUETE_PLAY_STYLE
	{
		/// <summary>
		/// NOT_SELECT is 0, the default for an unanswered question.
		/// </summary>
		NOT_SELECT,
		MATTARI,
		WAIWAI,
		GATTSULY,
	}
}
