/*
 * Base request keyed only by event ID. Every ID getter returns 0 or Default, and each subclass
 * overrides the getter for its own key, so a comparison with a different subclass sees that
 * default.
 */
using GriffonData;

public class UINavigationRequest
{
	public NavigationEventID navigationEventID;

	public virtual bool IsSameRequest(UINavigationRequest req)
	{
		return navigationEventID == req.navigationEventID;
	}

	public virtual int GetItemID()
	{
		return 0;
	}

	public virtual int GetStackItemID()
	{
		return 0;
	}

	public virtual QuestIdentifier GetQuestID()
	{
		return QuestIdentifier.Default;
	}

	public virtual QuestAreaIdentifier GetAreaID()
	{
		return QuestAreaIdentifier.Default;
	}

	public virtual uint GetSkillID()
	{
		return 0u;
	}

	public virtual int GetAchievementID()
	{
		return 0;
	}
}
