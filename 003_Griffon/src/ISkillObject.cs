/// <summary>
/// Skill object identified by a uint ID, with separate vanish and delete notifications.
/// </summary>
public interface ISkillObject
{
	uint skillObjectID { get; }
	void OnVanish();
	void OnDelete();
}
