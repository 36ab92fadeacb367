using Solleren.Griffon.Network;
using GriffonData;
using Griffon.Models;

/// <summary>
/// Sets up the player for the debug scenes: a character of the given name, gender, job and level
/// becomes the user's selected character, which the offline battle turns into its player.
/// </summary>
public static class DebugSetup
{
	/// <summary>The debug character's id (chosen here; the player's own record uses object id 1 too).</summary>
	private const int DebugCharacterId = 1;

	public static void MakePlayer(string name, GENDER gender, JOB job, int level)
	{
		CharacterInfo info = new CharacterInfo();
		info.Id = DebugCharacterId;
		info.Name = name;
		info.Gender = (int)gender;
		info.JobCode = (int)job;
		info.Level = level;

		UserInfoModel.Get().UpdateCharacterInfo(info);
		UserInfoModel.Get().SelectActiveCharacter(info.Id);
	}

	/// <summary>Makes the player and sets the quest the battle scene plays.</summary>
	public static void SceneSetup(string name, GENDER gender, JOB job, int level, QuestIdentifier questId)
	{
		MakePlayer(name, gender, job, level);
		UserInfoModel.Get().WebRoomInfo.MasterQuestId = questId;
	}
}
