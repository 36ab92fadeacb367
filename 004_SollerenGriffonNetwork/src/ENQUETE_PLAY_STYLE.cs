namespace Solleren.Griffon.Network
{
	public enum ENQUETE_PLAY_STYLE
	{
		/// <summary>
		/// style_1 is 0, the default for an unanswered question.
		/// </summary>
		style_1,
		style_2,
		style_3,
		style_4,
	}
}
