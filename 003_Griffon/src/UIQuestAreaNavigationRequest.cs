using GriffonData;

/// <summary>
/// areaID starts as Default. Another request is the same when the event IDs match and its GetAreaID
/// equals areaID.
/// </summary>
public class UIQuestAreaNavigationRequest : UINavigationRequest
{
	public QuestAreaIdentifier areaID = QuestAreaIdentifier.Default;

	public override bool IsSameRequest(UINavigationRequest req)
	{
		if (!base.IsSameRequest(req))
		{
			return false;
		}
		return areaID == req.GetAreaID();
	}

	public override QuestAreaIdentifier GetAreaID()
	{
		return areaID;
	}
}
