/// <summary>
/// Keys a request by an achievement master ID. Two requests are the same only when their event IDs
/// match and the other request's GetAchievementID equals masterID.
/// </summary>
public class UIAchievementNavigationRequest : UINavigationRequest
{
	public int masterID;

	public override bool IsSameRequest(UINavigationRequest req)
	{
		if (!base.IsSameRequest(req))
		{
			return false;
		}
		return masterID == req.GetAchievementID();
	}

	public override int GetAchievementID()
	{
		return masterID;
	}
}
