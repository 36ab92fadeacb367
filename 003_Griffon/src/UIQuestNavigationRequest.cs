using GriffonData;

/// <summary>
/// Keys a request by quest. It is the same as another request when the event IDs match and
/// GetQuestID equals questID.
/// </summary>
public class UIQuestNavigationRequest : UINavigationRequest
{
	public QuestIdentifier questID;

	public override bool IsSameRequest(UINavigationRequest req)
	{
		if (!base.IsSameRequest(req))
		{
			return false;
		}
		return questID == req.GetQuestID();
	}

	public override QuestIdentifier GetQuestID()
	{
		return questID;
	}
}
