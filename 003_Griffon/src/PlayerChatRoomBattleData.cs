/*
 * Sets up a player character for a chat room from the member info: job from avatar slot 3, name,
 * team, fixed body sizes, and chat idle and move actions.
 */
using GriffonData;
using Solleren.Griffon.Network;

public class PlayerChatRoomBattleData : BattleData
{
	private const int PlayerWeight = 4;

	public PlayerChatRoomBattleData()
	{
	}


	public void Initialize(ChatRoomMemberInfo playerInfo)
	{
		Job = (JOB)playerInfo.Avatar[3];
		JobData jobData = JobTableHelper.GetJobData(Job.Value);
		if (jobData == null)
		{
			Logger.Error("JobData Not found : " + (int)Job.Value);
		}
		Name = playerInfo.Name;
		JobCategory = Job.Value.JobCategory();
		// Falls back to a move speed of 3 when the job row is missing.
		MoveSpeed = ((jobData != null) ? jobData.MoveSpeed : 3f);
		privateFlag.idle = ACTION_ID.CHAT_IDLE;
		privateFlag.move = ACTION_ID.CHAT_MOVE;
		// Reads back through privateFlag, which now yields CHAT_IDLE and CHAT_MOVE.
		IdleActionID = (uint)privateFlag.idle;
		MoveActionID = (uint)privateFlag.move;
		ObjectType = ObjectType.Player;
		TeamId = playerInfo.BaseInfo.teamid;
		Height = 1.6f;
		UIHeight = 1.6f;
		PlayerID = playerInfo.ObjectID;
		BodyRadius = 0.5f;
		FxScale = 1f;
		Weight = PlayerWeight;
	}


	/// <summary>
	/// Loads only the standard motions, then forces the current one to be applied.
	/// </summary>
	public override void LoadAllMotion()
	{
		ActionCtrl.LoadStandardMotion();
		ActionCtrl.ForceReflectNowMotion();
	}
}
