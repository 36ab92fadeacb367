/// <summary>
/// Indexes into a player's avatar_struct.avatar: PlayerInformationExtensions writes the job at 3
/// (after face, hairstyle and hair colour), and the standby screens read it from there.
/// </summary>
public enum avatar_info_type
{
	JOB = 3,
}
