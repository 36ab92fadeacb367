/*
 * Background music numbers, out of declaration order; Shop and Gacha are both 4, so they compare
 * equal.
 */
namespace Sound
{
	/// <summary>
	/// BGM番号
	/// </summary>
	public enum BGM {
		Title = 1,
		World = 2,
		Home = 51,
		Shop = 4,
		Gacha = 4,
		QuestSuccess = 21,
		QuestFailure = 22,
		BeforePvp = 20,
		PvpWin = 23,
		PvpLose = 24
	}
}
